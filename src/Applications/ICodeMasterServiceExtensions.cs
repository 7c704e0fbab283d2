/*
 * Adds overloads that map a nullable code id to its display text, with a fallback when no id is
 * given.
 */
using CampaignEditor.Models.Services;

namespace CampaignEditor.Applications
{
    public static class ICodeMasterServiceExtensions
    {
        public static string GetDisplayValue(this ICodeMasterService codeMaster, string groupCd, int? codeId)
        {
            return GetDisplayValue(codeMaster, groupCd, codeId, string.Empty);
        }

        public static string GetDisplayValue(this ICodeMasterService codeMaster, string groupCd, int? codeId, string nullValue)
        {
            // A null id never reaches the code master, and the shorter overload passes the empty
            // string as the fallback.
            if (!codeId.HasValue) return nullValue;
            return codeMaster.GetDisplayValue(groupCd, codeId.Value);
        }
    }
}
