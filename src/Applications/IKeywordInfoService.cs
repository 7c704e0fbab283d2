using System.Collections.Generic;
using CampaignEditor.Code.SponsoredSearch.Common;
using CampaignEditor.Data;

namespace CampaignEditor.Applications
{
    /// <summary>
    /// キーワード情報サービス
    /// </summary>
    public interface IKeywordInfoService
    {
        /// <summary>
        /// キーワード選択
        /// </summary>
        /// <param name="selectType"></param>
        /// <returns></returns>
        KeywordInfo SelectKeyword(KeywordSelection selectType);

        /// <summary>
        /// キーワード選択
        /// </summary>
        /// <param name="selectTypes"></param>
        /// <returns></returns>
        IEnumerable<KeywordInfo> SelectKeyword(IList<KeywordSelection> selectTypes);

        /// <summary>
        /// キーワード選択
        /// </summary>
        /// <returns></returns>
        IEnumerable<KeywordInfo> SelectKeyword();
    }
}
