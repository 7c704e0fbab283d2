/*
 * Holds one immutable display text, set once in the constructor and read through DisplayText.
 */
namespace CampaignEditor.Code.CodeMaster
{
    /// <summary>
    /// コードマスターの項目です。
    /// </summary>
    public class CodeMasterItem
    {
        public CodeMasterItem(string displayText)
        {
            this.DisplayText = displayText;
        }

        /// <summary>
        /// 表示テキスト
        /// </summary>
        public string DisplayText { get; }
    }
}
