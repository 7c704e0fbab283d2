/*
 * Gives static access to the application's shared services: each property asks
 * ServiceLocator.Current for its interface on every read and keeps nothing itself. Whether a read
 * returns one shared instance or a new one depends only on how that type was registered. Because
 * nothing is cached here, ServiceLocator.Current must be set before any property is first read.
 * ApplicationServiceProxy reads Editor.CurrentAccountId from here when a service method has no
 * accountId parameter, and ConversionTrackerService forwards its check to Editor.
 */
using System.Linq.Expressions;
using CampaignEditor.Models;
using CampaignEditor.Models.Services;
using CampaignEditor.Applications;
using CommonServiceLocator;
using YahooCampaignEditor;

namespace CampaignEditor
{
    /// <summary>
    /// アプリケーション用の共通インスタンスアクセサを提供します。
    /// </summary>
    public static class ApplicationService
    {
        /// <summary>
        /// 設定Propertyを返します。
        /// </summary>
        public static ICampaignEditorProperty Property {
            get { return ServiceLocator.Current.GetInstance<ICampaignEditorProperty>(); }
        }

        /// <summary>
        ///上限値パラメータを返す。
        /// </summary>
        public static ISsCampaignEditorParameter Param {
            get { return ServiceLocator.Current.GetInstance<ISsCampaignEditorParameter>(); }
        }

        /// <summary>
        ///  URL管理オブジェクトを返す。
        /// </summary>
        public static IUrlManager Url {
            get { return ServiceLocator.Current.GetInstance<IUrlManager>(); }
        }



        /// <summary>
        ///Lynks操作の可否の判定に利用するパラメータを返す。
        /// </summary>
        public static LynksParameter CurrentLynksParameter {
            // Resolved anew on each read like the rest; keeping the result in a local holds one
            // instance across several checks if its registration is transient.
            get { return ServiceLocator.Current.GetInstance<LynksParameter>(); }
        }

        #region サービスの参照
        /// <summary>
        /// 認証サービスを返す。
        /// </summary>
        public static IAuthService Auth {
            get { return ServiceLocator.Current.GetInstance<IAuthService>(); }
        }

        /// <summary>
        /// キャンペーンエディタオブジェクトを返す。
        /// </summary>
        public static ICampaignEditor Editor {
            get {
                // ApplicationServiceProxy reads CurrentAccountId from this on each intercepted
                // call that has no accountId parameter, so the editor must resolve before any
                // annotated service runs.
                return ServiceLocator.Current.GetInstance<ICampaignEditor>();
            }
        }

        /// <summary>
        /// コードマスターサービスを返す。
        /// </summary>
        public static ICodeMasterService CodeMaster {
            get { return ServiceLocator.Current.GetInstance<ICodeMasterService>(); }
        }

        /// <summary>
        /// メッセージ通知サービスを返す。
        /// </summary>
        public static IMessageBoxService MessageBox {
            get { return ServiceLocator.Current.GetInstance<IMessageBoxService>(); }
        }

        /// <summary>
        /// エンティティサービスを返す。
        /// </summary>
        public static IEntityService Entity {
            // When resolved from a container set up by RegistDefaultTypes, each read runs
            // YceServiceProxyFactory.CreateEntityService, so two reads return two separate
            // proxies, each over its own EntityService.
            get { return ServiceLocator.Current.GetInstance<IEntityService>(); }
        }

        /// <summary>
        /// キーワード情報サービスを返す。
        /// </summary>
        public static IKeywordInfoService KeywordInfoService
        {
            // RegistDefaultTypes maps this without a lifetime manager, which Unity treats as
            // transient, so each read constructs a new KeywordInfoService.
            get { return ServiceLocator.Current.GetInstance<IKeywordInfoService>(); }
        }

        /// <summary>
        /// バルク編集サービスを返します。
        /// </summary>
        public static IEditService EditService {
            get {
                
                return ServiceLocator.Current.GetInstance<IEditService>();
            }
        }

        /// <summary>
        /// 地域特定サービスを返します。
        /// </summary>
        public static IGeographicService Geographic
        {
            get { return ServiceLocator.Current.GetInstance<IGeographicService>(); }
        }

        /// <summary>
        /// SwitchComponentサービスを返します。
        /// </summary>
        public static ISwitchComponentService SwitchComponent
        {
            get { return ServiceLocator.Current.GetInstance<ISwitchComponentService>(); }
        }

        /// <summary>
        /// StandardBiddingサービスを返します。
        /// </summary>
        public static IStandardBiddingService StandardBidding
        {
            get { return ServiceLocator.Current.GetInstance<IStandardBiddingService>(); }
        }


        /// <summary>
        /// IConversionTrackerService サービスを返します。
        /// </summary>
        public static IConversionTrackerService ConversionTracker
        {
            // RegistDefaultTypes maps this to ConversionTrackerService, which only forwards to
            // Editor, so Editor must resolve too.
            get { return ServiceLocator.Current.GetInstance<IConversionTrackerService>(); }
        }


        #endregion 
    }
}
