/*
 * Provides six fixed CodeMasterItem templates for text inserted into ads, whose names match the
 * six KeywordSelection values; each is created once, when the class is first used.
 */
namespace CampaignEditor.Code.CodeMaster.SponsoredSearch.Common
{
    /// <summary>
    /// 広告文に挿入するキーワードのテンプレートです。
    /// &lt;Today&gt; と &lt;Today2&gt; は挿入時に現在日時に置き換えられます。
    /// </summary>
    public static class KeywordSelectionInfo
    {
        public static readonly CodeMasterItem InsertKeyword = new CodeMasterItem("{KeyWord:キーワード}");
        /// <summary>
        /// This countdown template and the one for Ras differ only in the placeholder,
        /// &lt;Today&gt; versus &lt;Today2&gt;.
        /// </summary>
        public static readonly CodeMasterItem InsertCountdown = new CodeMasterItem("{=COUNTDOWN(\"<Today>\",\"ja\")}");
        public static readonly CodeMasterItem InsertAdModel = new CodeMasterItem("{=データ名.属性名}");
        public static readonly CodeMasterItem InsertIf = new CodeMasterItem("{=IF(device=mobile,テキスト):デフォルトテキスト}");
        public static readonly CodeMasterItem InsertCountdownForRas = new CodeMasterItem("{=COUNTDOWN(\"<Today2>\",\"ja\")}");
        public static readonly CodeMasterItem InsertLocation = new CodeMasterItem("{LOCATION(City)}");
    }
}
