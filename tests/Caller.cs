/*
 * Builds what the services under test depend on: one Unity container with the test's own
 * ICampaignEditor, ICodeMasterService, IEntityStore and IEntityRepositories instances plus the
 * default types, published through the CommonServiceLocator. Tests set values on Editor and read
 * the call count on CodeMaster. AccountWork is a service of the test's own whose methods carry
 * Read and Write attributes, so the proxy tests can watch data contexts open and end.
 */
using System;
using System.Collections.Generic;
using System.Threading;
using CampaignEditor.Applications;
using CampaignEditor.Data;
using CampaignEditor.Data.Repositories;
using CampaignEditor.Models;
using CampaignEditor.Models.Services;
using CommonServiceLocator;
using Unity;
using Unity.ServiceLocation;
using Xunit;

// ServiceLocator, DataContextManager.Single and the proxy's thread list are static.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace CampaignEditor.Tests
{
    /// <summary>
    /// The calling program's part: its own registrations, the default types and the locator.
    /// </summary>
    public class Caller
    {
        public Editor Editor { get; } = new Editor();

        public CodeMaster CodeMaster { get; } = new CodeMaster();

        /// <summary>
        /// xUnit creates a new test class instance for each test, so each test gets a fresh
        /// container. The locator provider is replaced each time and points at the newest
        /// container.
        /// </summary>
        public Caller()
        {
            var container = new UnityContainer();
            container.RegisterInstance<ICampaignEditor>(this.Editor);
            container.RegisterInstance<ICodeMasterService>(this.CodeMaster);
            container.RegisterInstance<IEntityStore>(new EntityStore());
            container.RegisterInstance<IEntityRepositories>(new EntityRepositories());
            UnityHelperForApplications.RegistDefaultTypes(container);
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));
        }
    }

    public class Editor : ICampaignEditor
    {
        /// <summary>
        /// The proxy tests expect this id to be used for a method with no accountId parameter, such
        /// as SaveCurrent.
        /// </summary>
        public long CurrentAccountId { get; set; }

        public bool HasTracker { get; set; }

        public Dictionary<string, string> Locations { get; } = new Dictionary<string, string>();

        public bool HasConversionTracker() => this.HasTracker;

        public Dictionary<string, string> GetGeographicLocation() => this.Locations;
    }

    public class CodeMaster : ICodeMasterService
    {
        /// <summary>
        /// Counts real lookups, so tests can prove that a null code was answered without a call.
        /// </summary>
        public int Calls { get; private set; }

        public string GetDisplayValue(string groupCd, int codeId)
        {
            this.Calls++;
            return groupCd + ":" + codeId;
        }
    }

    public class EntityStore : IEntityStore
    {
    }

    public class EntityRepositories : IEntityRepositories
    {
    }

    /// <summary>
    /// A service of the test's own, called through ApplicationServiceProxy.
    /// </summary>
    public class AccountWork : MarshalByRefObject
    {
        public static AccountWork Proxy()
        {
            // The proxy wraps a new plain instance. Only calls made through the returned
            // transparent proxy pass through ApplicationServiceProxy.
            return (AccountWork)new ApplicationServiceProxy<AccountWork>(new AccountWork()).GetTransparentProxy();
        }

        [Write(DataResource.Account)]
        public void Save(long accountId)
        {
        }

        [Write(DataResource.Account)]
        public void Fail(long accountId)
        {
            throw new InvalidOperationException("no room");
        }

        [Read(DataResource.Account)]
        public void Load(long accountId, CancellationToken token)
        {
        }

        [Write(DataResource.Account)]
        public void SaveCurrent()
        {
        }

        [Write(DataResource.Account)]
        public DataContextState SaveThrough(long accountId, AccountWork inner)
        {
            inner.Save(accountId);
            return DataContextManager.Single.GetContext(accountId).State;
        }

        public void PassOn(long accountId, AccountWork inner)
        {
            inner.Save(accountId);
        }
    }
}
