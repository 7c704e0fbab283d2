/*
 * Runs a console demonstration of the library and prints each result. It registers the caller-side
 * implementations in a Unity container, points the CommonServiceLocator at that container, and
 * then calls services through the static ApplicationService entry points. It also prints whether
 * the entity service, and a campaign service made by the factory, come back as remoting
 * transparent proxies. Finally it wraps CampaignNotes in ApplicationServiceProxy and prints the
 * account's data-context State after a write, a read and a failing write, so the effect of the
 * Read and Write attributed calls on that context can be seen.
 */
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.Remoting;
using CampaignEditor.Applications;
using CampaignEditor.Code.SponsoredSearch.Common;
using CampaignEditor.Data;
using CampaignEditor.Data.Repositories;
using CampaignEditor.Models;
using CampaignEditor.Models.Services;
using CommonServiceLocator;
using Unity;
using Unity.ServiceLocation;

namespace CampaignEditor.Example
{
    /// <summary>
    /// ライブラリを利用するプログラムの役割を行い、各機能の結果を表示します。
    /// </summary>
    public static class Program
    {
        /// <summary>
        /// Shared by Editor.CurrentAccountId and by the notes calls, so the context read back
        /// through GetContext(AccountId) belongs to the same account the editor reports as current.
        /// </summary>
        internal const long AccountId = 1001;

        public static void Main()
        {
            // 利用側のプログラムが登録するもの
            var container = new UnityContainer();
            container.RegisterInstance<ICampaignEditor>(new Editor());
            container.RegisterInstance<ICodeMasterService>(new CodeMaster());
            container.RegisterInstance<IEntityStore>(new EntityStore());
            container.RegisterInstance<IEntityRepositories>(new EntityRepositories());
            // Receives the same container after the four caller instances are already in it, so
            // its default registrations sit alongside them.
            UnityHelperForApplications.RegistDefaultTypes(container);
            // Set before any lookup below; each ServiceLocator.Current access runs this lambda,
            // which builds a new UnityServiceLocator over the same container.
            ServiceLocator.SetLocatorProvider(() => new UnityServiceLocator(container));
            // Routes Trace output, such as the lines LogService writes, to the console so it
            // appears among the printed results.
            Trace.Listeners.Add(new ConsoleTraceListener());

            Console.WriteLine("Keyword templates:");
            // The no-argument overload is printed in full: kind, title and inserted text for each
            // returned item.
            foreach (var info in ApplicationService.KeywordInfoService.SelectKeyword()) {
                Console.WriteLine($"  {info.KeywordType}: {info.Title} {info.Keyword}");
            }
            // The overload taking a list of KeywordSelection values is called with Keyword and
            // Location, and only each returned item's Keyword text is printed.
            var selected = ApplicationService.KeywordInfoService.SelectKeyword(new List<KeywordSelection> { KeywordSelection.Keyword, KeywordSelection.Location });
            Console.WriteLine("Selected: " + string.Join(", ", selected.Select(info => info.Keyword)));

            // Each dictionary entry is printed as key=value and the entries are joined by commas.
            Console.WriteLine("Locations: " + string.Join(", ", ApplicationService.Geographic.GetGeographicLocation().Select(pair => $"{pair.Key}={pair.Value}")));
            Console.WriteLine("Has conversion tracker: " + ApplicationService.ConversionTracker.HasConversionTracker());
            // The (int?) cast picks the nullable overload; the registered CodeMaster formats a
            // code as group#id, so Status and 2 would give Status#2 if the call reaches it.
            Console.WriteLine("Display value of code 2: " + ApplicationService.CodeMaster.GetDisplayValue("Status", (int?)2));
            // A null code is passed together with a third argument, "(none)", to exercise the case
            // where there is no code.
            Console.WriteLine("Display value of null: " + ApplicationService.CodeMaster.GetDisplayValue("Status", null, "(none)"));

            // IsTransparentProxy is true only for a remoting proxy, not for a plain service
            // instance.
            Console.WriteLine("Entity is a proxy: " + RemotingServices.IsTransparentProxy(ApplicationService.Entity));
            var factory = ServiceLocator.Current.GetInstance<IEntityServiceFactory>();
            Console.WriteLine("Campaign service is a proxy: " + RemotingServices.IsTransparentProxy(factory.CreateCampaignService()));

            // The transparent proxy can be cast back to CampaignNotes because CampaignNotes
            // derives from MarshalByRefObject; every call on notes below goes through the proxy.
            var notes = (CampaignNotes)new ApplicationServiceProxy<CampaignNotes>(new CampaignNotes()).GetTransparentProxy();
            notes.Save(AccountId, "spring sale");
            // Reads the context for account 1001 to show its State right after the
            // Write-attributed Save.
            Console.WriteLine("After a write: " + DataContextManager.Single.GetContext(AccountId).State);
            Console.WriteLine("Notes: " + notes.Count(AccountId));
            Console.WriteLine("After a read: " + DataContextManager.Single.GetContext(AccountId).State);
            try {
                // Empty text makes Save throw ArgumentException, which the catch prints; the State
                // printed next shows the context after a failed write.
                notes.Save(AccountId, "");
            }
            catch (ArgumentException ex) {
                Console.WriteLine("Write failed: " + ex.Message);
            }
            Console.WriteLine("After a failed write: " + DataContextManager.Single.GetContext(AccountId).State);
        }
    }

    /// <summary>
    /// 例のサービス：アカウントのメモを保存します。
    /// </summary>
    public class CampaignNotes : MarshalByRefObject
    {
        /// <summary>
        /// Kept per instance and not split by accountId, so Count returns every note saved through
        /// this one object.
        /// </summary>
        private readonly List<string> _notes = new List<string>();

        /// <summary>
        /// Marks Save as a write of the Account resource.
        /// </summary>
        [Write(DataResource.Account)]
        public void Save(long accountId, string text)
        {
            // Null or empty text is rejected before the add, so a failed Save leaves the list
            // unchanged.
            if (string.IsNullOrEmpty(text)) {
                throw new ArgumentException("A note needs some text.");
            }
            this._notes.Add(text);
        }

        /// <summary>
        /// Marks Count as a read of the Account resource only.
        /// </summary>
        [Read(DataResource.Account)]
        public int Count(long accountId)
        {
            // Ignores accountId; after the one successful Save in Main it returns 1.
            return this._notes.Count;
        }
    }

    /// <summary>
    /// Caller-side ICampaignEditor with fixed answers: the current account is Program.AccountId, a
    /// conversion tracker always exists, and two locations are known.
    /// </summary>
    public class Editor : ICampaignEditor
    {
        public long CurrentAccountId => Program.AccountId;

        public bool HasConversionTracker() => true;

        public Dictionary<string, string> GetGeographicLocation()
        {
            // Keys are two-digit codes and values are display names; a new dictionary is built on
            // each call, so callers may change it freely.
            return new Dictionary<string, string> { { "13", "東京都" }, { "27", "大阪府" } };
        }
    }

    /// <summary>
    /// Builds a display value by joining the group code and the id with '#', for example Status and
    /// 2 give Status#2.
    /// </summary>
    public class CodeMaster : ICodeMasterService
    {
        public string GetDisplayValue(string groupCd, int codeId) => $"{groupCd}#{codeId}";
    }

    /// <summary>
    /// Empty implementation that exists only to satisfy its container registration in Main.
    /// </summary>
    public class EntityStore : IEntityStore
    {
    }

    /// <summary>
    /// Empty implementation that exists only to satisfy its container registration in Main.
    /// </summary>
    public class EntityRepositories : IEntityRepositories
    {
    }
}
