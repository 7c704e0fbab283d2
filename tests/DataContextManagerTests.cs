/*
 * Checks DataContextManager.Single in two cases: a null account is expected to get a distinct
 * context on each call, and an account that has no context throws.
 */
using System;
using CampaignEditor.Data;
using Xunit;

namespace CampaignEditor.Tests
{
    public class DataContextManagerTests
    {
        [Fact]
        public void NullAccountGivesANewContextEachTime()
        {
            Assert.NotSame(DataContextManager.Single.GetContext(null), DataContextManager.Single.GetContext(null));
        }

        [Fact]
        public void AccountNeverSetThrows()
        {
            Assert.Throws<InvalidOperationException>(() => DataContextManager.Single.GetContext(-5));
        }
    }
}
