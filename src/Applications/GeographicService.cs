/*
 * Returns geographic locations as a string dictionary, taken from the editor that
 * ApplicationService holds statically.
 */
using System.Collections.Generic;
using CampaignEditor.Models.Services;

namespace CampaignEditor.Applications
{
    public class GeographicService : IGeographicService
    {
        public Dictionary<string, string> GetGeographicLocation()
        {
            return ApplicationService.Editor.GetGeographicLocation();
        }
    }
}
