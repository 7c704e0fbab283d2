namespace CampaignEditor.Applications
{
    /// <summary>
    /// コンバージョン トラッカーのサービス
    /// </summary>
    public interface IConversionTrackerService
    {
        /// <summary>
        /// sitelink用のコンバージョントラッカー取得
        /// </summary>
        /// <returns></returns>
        bool HasConversionTracker();
    }
}
