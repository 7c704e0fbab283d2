/*
 * Drives AccountWork through ApplicationServiceProxy and reads back, through
 * DataContextManager.Single, the state each call left in its account's data context. Write methods
 * are expected to commit, or roll back when they throw, and Read methods to close. A method
 * without an account id uses the editor's account, a nested call shares the outer context, and a
 * new cancellation token gets a new context.
 */
using System;
using System.Threading;
using CampaignEditor.Data;
using Xunit;

namespace CampaignEditor.Tests
{
    public class ApplicationServiceProxyTests
    {
        private readonly Caller _caller = new Caller();

        /// <summary>
        /// Each test uses its own account id because DataContextManager.Single is static and keeps
        /// its contexts between tests.
        /// </summary>
        private static DataContextState StateOf(long accountId)
        {
            return DataContextManager.Single.GetContext(accountId).State;
        }

        [Fact]
        public void WriteCommitsAndFailureRollsBack()
        {
            var work = AccountWork.Proxy();

            work.Save(101);
            Assert.Equal(DataContextState.Committed, StateOf(101));

            var error = Assert.Throws<InvalidOperationException>(() => work.Fail(101));
            Assert.Equal("no room", error.Message);
            Assert.Equal(DataContextState.RolledBack, StateOf(101));
        }

        [Fact]
        public void ReadCloses()
        {
            AccountWork.Proxy().Load(102, CancellationToken.None);

            Assert.Equal(DataContextState.Closed, StateOf(102));
        }

        [Fact]
        public void WithoutAccountIdTheEditorsAccountIsUsed()
        {
            this._caller.Editor.CurrentAccountId = 103;

            AccountWork.Proxy().SaveCurrent();

            Assert.Equal(DataContextState.Committed, StateOf(103));
        }

        [Fact]
        public void NestedCallWorksInTheOuterContextAndOnlyTheOuterEndsIt()
        {
            var inner = AccountWork.Proxy();

            // SaveThrough returns the state it sees after inner.Save returns, so Open shows that
            // the inner call left the outer context running.
            var stateInside = AccountWork.Proxy().SaveThrough(104, inner);

            Assert.Equal(DataContextState.Open, stateInside);
            Assert.Equal(DataContextState.Committed, StateOf(104));

            // PassOn has neither a Read nor a Write attribute, and the test expects inner.Save to
            // commit on its own.
            AccountWork.Proxy().PassOn(106, inner);
            Assert.Equal(DataContextState.Committed, StateOf(106));
        }

        [Fact]
        public void NewCancellationTokenGivesANewContext()
        {
            var work = AccountWork.Proxy();
            work.Load(105, CancellationToken.None);
            var first = DataContextManager.Single.GetContext(105);

            work.Load(105, CancellationToken.None);
            Assert.Same(first, DataContextManager.Single.GetContext(105));

            work.Load(105, new CancellationTokenSource().Token);
            Assert.NotSame(first, DataContextManager.Single.GetContext(105));
        }
    }
}
