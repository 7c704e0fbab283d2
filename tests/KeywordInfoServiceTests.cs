/*
 * Checks the keyword entries that ApplicationService.KeywordInfoService selects, both one at a
 * time and from a list.
 */
using System.Collections.Generic;
using System.Linq;
using CampaignEditor.Code.SponsoredSearch.Common;
using Xunit;

namespace CampaignEditor.Tests
{
    public class KeywordInfoServiceTests
    {
        private readonly Caller _caller = new Caller();

        [Fact]
        public void TemplatesGetTheDateFilled()
        {
            var service = ApplicationService.KeywordInfoService;

            // Countdown templates must come back with a date and time filled in, with slashes for
            // Countdown and hyphens for CountdownForRas. Location has no date in it.
            Assert.Matches(@"^\{=COUNTDOWN\(""\d{4}/\d\d/\d\d \d\d:\d\d:\d\d"",""ja""\)\}$", service.SelectKeyword(KeywordSelection.Countdown).Keyword);
            Assert.Matches(@"^\{=COUNTDOWN\(""\d{4}-\d\d-\d\d \d\d:\d\d:\d\d"",""ja""\)\}$", service.SelectKeyword(KeywordSelection.CountdownForRas).Keyword);
            Assert.Equal("{LOCATION(City)}", service.SelectKeyword(KeywordSelection.Location).Keyword);
        }

        [Fact]
        public void ListSelectsItsTypesAndNoneGivesAll()
        {
            var service = ApplicationService.KeywordInfoService;

            var selected = service.SelectKeyword(new List<KeywordSelection> { KeywordSelection.If, KeywordSelection.Keyword });
            // The result follows the service's own order, not the request's: If was asked for
            // first yet comes after Keyword. A null list and an empty list each give all 6
            // entries.
            Assert.Equal(new[] { KeywordSelection.Keyword, KeywordSelection.If }, selected.Select(info => info.KeywordType).ToArray());
            Assert.Equal(6, service.SelectKeyword((IList<KeywordSelection>)null).Count());
            Assert.Equal(6, service.SelectKeyword(new List<KeywordSelection>()).Count());
        }
    }
}
