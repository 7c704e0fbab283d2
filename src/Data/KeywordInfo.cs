using CampaignEditor.Code.SponsoredSearch.Common;

namespace CampaignEditor.Data
{
    /// <summary>
    /// キーワード情報
    /// </summary>
    public class KeywordInfo
    {
        /// <summary>
        /// キーワードの種類
        /// </summary>
        public KeywordSelection KeywordType { get; set; }

        /// <summary>
        /// タイトル
        /// </summary>
        public string Title { get; set; }

        /// <summary>
        /// 説明
        /// </summary>
        public string Caption { get; set; }

        /// <summary>
        /// キャレット位置
        /// </summary>
        public int Caret { get; set; }

        /// <summary>
        /// 挿入するキーワード
        /// </summary>
        public string Keyword { get; set; }
    }
}
