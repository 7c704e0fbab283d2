/*
 * Registers the application-level mappings in a Unity container and builds the proxied entity
 * service. RegistDefaultTypes binds one shared DataContextManager, per-resolution providers and
 * thread holders, and an IEntityService made by YceServiceProxyFactory. That factory looks up its
 * dependencies through ServiceLocator, so the locator must be usable before IEntityService is
 * first resolved.
 */
using System;
using System.Linq;
using Unity;
using CampaignEditor.Models;
using CampaignEditor.Models.Services;
using System.Runtime.Remoting.Proxies;
using System.Runtime.Remoting.Messaging;
using CampaignEditor.Applications;
using CampaignEditor.Data;
using CampaignEditor.Threading;
using Unity.Injection;
using Unity.Lifetime;

namespace CampaignEditor
{
    /// <summary>
    /// Unityコンテナを操作するためのヘルパーメソッドを提供します。
    /// </summary>
    public static class UnityHelperForApplications
    {
        /// <summary>
        /// Applicationレベルのデフォルトの型とマッピングを登録する。
        /// </summary>
        /// <param name="container"></param>
        public static void RegistDefaultTypes(IUnityContainer container) {
            // データコンテキスト管理
            container.RegisterInstance<IDataContextManager>(DataContextManager.Single);
            // コンテキストプロバイダとスレッド管理クラスは解決ごとに生成
            container.RegisterType<IThreadHolder, ThreadHolder>(new TransientLifetimeManager());
            // Both interfaces map to ThreadsDataContextProvider, but because the lifetime is
            // transient, resolving each one gives a separate instance rather than one shared
            // object.
            container.RegisterType<IDataContextProvider, ThreadsDataContextProvider>(new TransientLifetimeManager());
            container.RegisterType<IProcessingAccount, ThreadsDataContextProvider>(new TransientLifetimeManager());

            container.RegisterType<IEntityServiceFactory, EntityServiceProxyFactory>(new TransientLifetimeManager());
            // The factory runs on every resolution, so each IEntityService is a new proxy over a
            // new EntityService.
            container.RegisterType<IEntityService>(new TransientLifetimeManager(), new InjectionFactory(x => YceServiceProxyFactory.CreateEntityService()));

            // No lifetime manager is given, so Unity's default transient lifetime applies to these
            // four mappings.
            container.RegisterType<IKeywordInfoService, KeywordInfoService>();
            container.RegisterType<IGeographicService, GeographicService>();
            container.RegisterType<IStandardBiddingService, StandardBiddingService>();
            container.RegisterType<IConversionTrackerService, ConversionTrackerService>();
        }
    }

    /// <summary>
    /// エンティティサービスのプロキシのインスタンスを作成するユーティリティクラスです。
    /// </summary>
    public class YceServiceProxyFactory
    {
        public static IEntityService CreateEntityService()
        {
            // The target is passed in, so the proxy never resolves EntityService itself; calls on
            // the transparent proxy go through ApplicationServiceProxy.Invoke.
            return(IEntityService)new ApplicationServiceProxy<EntityService>(
                    new EntityService(CommonServiceLocator.ServiceLocator.Current.GetInstance<IEntityServiceFactory>(),
                    CommonServiceLocator.ServiceLocator.Current.GetInstance<IEntityStore>()
                    )).GetTransparentProxy();
        }
    }
}
