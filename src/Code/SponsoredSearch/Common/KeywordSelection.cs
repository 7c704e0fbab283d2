/*
 * Names the six kinds of keyword that can be inserted into ad text.
 */
namespace CampaignEditor.Code.SponsoredSearch.Common
{
    /// <summary>
    /// 広告文に挿入するキーワードの種類
    /// </summary>
    public enum KeywordSelection
    {
        Keyword,
        Countdown,
        AdModel,
        If,
        CountdownForRas,
        Location
    }
}
