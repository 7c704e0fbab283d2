/*
 * Checks the ApplicationService accessors once Caller has registered its own instances and the
 * default types. It covers the concrete types served, that entity services come back as
 * transparent proxies, that values set on Caller's Editor reach the geographic and tracker
 * services, and how code-master display values handle a null code.
 */
using System.Linq;
using System.Runtime.Remoting;
using CampaignEditor.Applications;
using CampaignEditor.Data;
using CampaignEditor.Models.Services;
using CommonServiceLocator;
using Xunit;

namespace CampaignEditor.Tests
{
    public class ApplicationServiceTests
    {
        private readonly Caller _caller = new Caller();

        [Fact]
        public void DefaultTypesAreServedThroughTheAccessors()
        {
            Assert.IsType<KeywordInfoService>(ApplicationService.KeywordInfoService);
            Assert.IsType<GeographicService>(ApplicationService.Geographic);
            Assert.IsType<StandardBiddingService>(ApplicationService.StandardBidding);
            Assert.IsType<ConversionTrackerService>(ApplicationService.ConversionTracker);
            Assert.Same(DataContextManager.Single, ServiceLocator.Current.GetInstance<IDataContextManager>());
            Assert.True(RemotingServices.IsTransparentProxy(ApplicationService.Entity));
        }

        [Fact]
        public void EveryFactoryMethodGivesAProxyOfItsInterface()
        {
            var factory = ServiceLocator.Current.GetInstance<IEntityServiceFactory>();
            var methods = typeof(IEntityServiceFactory).GetMethods();
            // The interface must declare exactly 32 methods. Invoke passes null arguments, so each
            // of them must take no parameters.
            Assert.Equal(32, methods.Length);
            foreach (var method in methods) {
                var service = method.Invoke(factory, null);
                Assert.True(service != null, method.Name);
                Assert.True(RemotingServices.IsTransparentProxy(service), method.Name);
                Assert.IsAssignableFrom(method.ReturnType, service);
            }
        }

        [Fact]
        public void EditorValuesComeThrough()
        {
            // Editor returns this same dictionary, so entries added here show up in the geographic
            // service's result.
            this._caller.Editor.Locations.Add("13", "東京都");
            this._caller.Editor.HasTracker = true;

            Assert.Equal("東京都", ApplicationService.Geographic.GetGeographicLocation().Single().Value);
            Assert.True(ApplicationService.ConversionTracker.HasConversionTracker());
        }

        [Fact]
        public void DisplayValueOfANullCodeIsThePlaceholder()
        {
            Assert.Equal("", ApplicationService.CodeMaster.GetDisplayValue("Status", null));
            Assert.Equal("-", ApplicationService.CodeMaster.GetDisplayValue("Status", null, "-"));
            // Both null lookups end in the placeholder, which is the empty string by default, and
            // neither calls Caller's CodeMaster.
            Assert.Equal(0, this._caller.CodeMaster.Calls);

            // With a code present, CodeMaster builds groupCd + ":" + codeId, so Status and 3 give
            // Status:3.
            Assert.Equal("Status:3", ApplicationService.CodeMaster.GetDisplayValue("Status", (int?)3));
        }
    }
}
