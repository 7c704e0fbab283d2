/*
 * Checks DataResourceKey equality: account keys are equal under == only with the same id, resource
 * keys of the same resource are equal, and a resource key never equals an account key.
 */
using CampaignEditor.Applications;
using Xunit;

namespace CampaignEditor.Tests
{
    public class DataResourceKeyTests
    {
        [Fact]
        public void AccountKeysAreEqualOnlyWithTheSameId()
        {
            Assert.True(new DataResourceKey(7) == new DataResourceKey(7));
            Assert.False(new DataResourceKey(7) == new DataResourceKey(8));
            Assert.True(new DataResourceKey(DataResource.CodeMaster).Equals(new DataResourceKey(DataResource.CodeMaster)));
            Assert.NotEqual(new DataResourceKey(DataResource.CodeMaster), new DataResourceKey(-1));
        }
    }
}
