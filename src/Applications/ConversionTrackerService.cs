/*
 * Answers whether any conversion tracker exists by forwarding to ApplicationService.Editor,
 * keeping no state of its own.
 */
using CampaignEditor.Data;
using CampaignEditor.Models;
using CampaignEditor.Models.Services;

namespace CampaignEditor.Applications
{
    /// <summary>
    /// コンバージョンのトラッカーに関するサービスを提供します。
    /// </summary>
    public class ConversionTrackerService : IConversionTrackerService {     
	/// <summary>
        /// 計測タグが一つ以上存在するかどうかを判定します
        /// </summary>
        public bool HasConversionTracker() {
            return ApplicationService.Editor.HasConversionTracker();
        }
    }
}
