using System.Collections.Generic;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// 地域特定サービス
    /// </summary>
    public interface IGeographicService
    {
        /// <summary>
        /// 地域の一覧を取得します。
        /// </summary>
        /// <returns></returns>
        Dictionary<string, string> GetGeographicLocation();
    }
}
