namespace CampaignEditor.Applications
{
    /// <summary>
    /// StandardBiddingサービス
    /// </summary>
    public interface IStandardBiddingService
    {
    }

    /// <summary>
    /// StandardBiddingサービス
    /// </summary>
    public class StandardBiddingService : IStandardBiddingService
    {
    }
}
