/*
 * Hands out the application's entity services, each wrapped in an ApplicationServiceProxy. The
 * constructor stores one editor and one repository set, and every Create method passes that same
 * pair into a newly built service. It then wraps that service in a proxy typed on its own concrete
 * class and returns GetTransparentProxy cast to the service interface. Nothing is cached: each
 * call yields a new service and a new proxy, so state held inside a service is not shared between
 * calls.
 */
using CampaignEditor.Models;
using CampaignEditor.Models.Services;
using CampaignEditor.Data.Repositories;

namespace CampaignEditor.Applications
{
    /// <summary>
    /// Entity系のサービスのファクトリ
    /// </summary>
    public class EntityServiceProxyFactory : IEntityServiceFactory
    {
        /// <summary>
        /// エディター
        /// </summary>
        private ICampaignEditor _editor;

        /// <summary>
        /// リポジトリ
        /// </summary>
        private IEntityRepositories _repository;

        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="repository"></param>
        public EntityServiceProxyFactory(ICampaignEditor editor, IEntityRepositories repository)
        {
            // Both fields are stored without a null check, so a null editor or repository set
            // passes unchanged into every service built later.
            this._repository = repository;
            // Neither field is reassigned after construction, so every service this factory
            // creates works against the same editor and repository objects.
            this._editor = editor;
        }

        /// <summary>
        /// アカウントサービス
        /// </summary>
        /// <returns></returns>
        public IAccountService CreateAccountService()
        {
            // Two successive calls return two distinct proxies over two distinct AccountService
            // objects, both bound to the same editor and repositories.
            return new ApplicationServiceProxy<AccountService>(new AccountService(this._editor, this._repository)).GetTransparentProxy() as IAccountService;
        }

        /// <summary>
        /// サイトリンクサービス
        /// </summary>
        /// <returns></returns>
        public ISharedQuickLinkService CreateSharedQuickLinkService()
        {
            // The proxy's type argument is the concrete SharedQuickLinkService, while the caller
            // sees only ISharedQuickLinkService through the as-cast.
            return new ApplicationServiceProxy<SharedQuickLinkService>(new SharedQuickLinkService(this._editor, this._repository)).GetTransparentProxy() as ISharedQuickLinkService;
        }

        /// <summary>
        /// 電話番号サービス
        /// </summary>
        /// <returns></returns>
        public ISharedPhoneNumberService CreateSharedPhoneNumberService()
        {
            // The as-cast does not throw; if the transparent proxy does not implement
            // ISharedPhoneNumberService, the caller receives null.
            return new ApplicationServiceProxy<SharedPhoneNumberService>(new SharedPhoneNumberService(this._editor, this._repository)).GetTransparentProxy() as ISharedPhoneNumberService;
        }

        /// <summary>
        /// コールアウトサービス
        /// </summary>
        /// <returns></returns>
        public ISharedCalloutService CreateSharedCalloutService()
        {
            // SharedCalloutService gets the editor and repositories at construction, so it sees
            // whatever state they hold when its methods run.
            return new ApplicationServiceProxy<SharedCalloutService>(new SharedCalloutService(this._editor, this._repository)).GetTransparentProxy() as ISharedCalloutService;
        }

        /// <summary>
        /// ストラクチャー スニペットサービス
        /// </summary>
        /// <returns></returns>
        public ISharedStructuredSnippetService CreateSharedStructuredSnippetService()
        {
            // The factory always passes exactly the editor and repositories, so a change to this
            // service's constructor signature must be matched here.
            return new ApplicationServiceProxy<SharedStructuredSnippetService>(new SharedStructuredSnippetService(this._editor, this._repository)).GetTransparentProxy() as ISharedStructuredSnippetService;
        }

        /// <summary>
        /// フィード サービス
        /// </summary>
        /// <returns></returns>
        public ISharedPageFeedService CreateSharedPageFeedService()
        {
            // The factory keeps no reference to the SharedPageFeedService; it is reachable only
            // through the returned proxy.
            return new ApplicationServiceProxy<SharedPageFeedService>(new SharedPageFeedService(this._editor, this._repository)).GetTransparentProxy() as ISharedPageFeedService;
        }

        /// <summary>
        /// ラベル サービス
        /// </summary>
        /// <returns></returns>
        public ISharedLabelService CreateSharedLabelService()
        {
            // A fresh SharedLabelService per call means any state kept inside it lasts only as
            // long as the caller holds this proxy.
            return new ApplicationServiceProxy<SharedLabelService>(new SharedLabelService(this._editor, this._repository)).GetTransparentProxy() as ISharedLabelService;
        }

        /// <summary>
        /// リターゲティング サービス
        /// </summary>
        /// <returns></returns>
        public IRetargetingListService CreateRetargetingListService()
        {
            // RetargetingListService follows the same steps: build it, wrap it in a proxy of the
            // same type, unwrap the transparent proxy and cast it.
            return new ApplicationServiceProxy<RetargetingListService>(new RetargetingListService(this._editor, this._repository)).GetTransparentProxy() as IRetargetingListService;
        }

        /// <summary>
        /// 入札戦略 サービス
        /// </summary>
        /// <returns></returns>
        public IBiddingStrategyService CreateBiddingStrategyService()
        {
            // The service is constructed before its proxy, so an exception from the
            // BiddingStrategyService constructor surfaces here and no proxy is made.
            return new ApplicationServiceProxy<BiddingStrategyService>(new BiddingStrategyService(this._editor, this._repository)).GetTransparentProxy() as IBiddingStrategyService;
        }

        /// <summary>
        /// フィード フォルダー
        /// </summary>
        /// <returns></returns>
        public IFeedFolderService CreateFeedFolderService()
        {
            // FeedFolderService works against the same repository set object as every other
            // service this factory builds.
            return new ApplicationServiceProxy<FeedFolderService>(new FeedFolderService(this._editor, this._repository)).GetTransparentProxy() as IFeedFolderService;
        }

        /// <summary>
        /// フィード アイテム カスタマイザー
        /// </summary>
        /// <returns></returns>
        public IFeedItemAdCustomizerService CreateFeedItemAdCustomizerService()
        {
            // The generic argument and the constructed type must stay identical
            // (FeedItemAdCustomizerService) when this line is edited.
            return new ApplicationServiceProxy<FeedItemAdCustomizerService>(new FeedItemAdCustomizerService(this._editor, this._repository)).GetTransparentProxy() as IFeedItemAdCustomizerService;
        }

        /// <summary>
        /// アカウント共有設定 サービス
        /// </summary>
        /// <returns></returns>
        public IAccountSharedService CreateAccountSharedService()
        {
            // AccountSharedService is handed back only through its proxy's interface view, never
            // as the concrete object.
            return new ApplicationServiceProxy<AccountSharedService>(new AccountSharedService(this._editor, this._repository)).GetTransparentProxy() as IAccountSharedService;
        }

        /// <summary>
        /// 共有条件 サービス
        /// </summary>
        /// <returns></returns>
        public ISharedCriterionService CreateSharedCriterionService()
        {
            // Calls on the returned ISharedCriterionService go to the proxy object, which wraps
            // the SharedCriterionService created on this line.
            return new ApplicationServiceProxy<SharedCriterionService>(new SharedCriterionService(this._editor, this._repository)).GetTransparentProxy() as ISharedCriterionService;
        }

        /// <summary>
        /// キャンペーン サービス
        /// </summary>
        /// <returns></returns>
        public ICampaignService CreateCampaignService()
        {
            // Each CampaignService obtained here is independent, so callers that need one instance
            // across operations must keep the returned proxy.
            return new ApplicationServiceProxy<CampaignService>(new CampaignService(this._editor, this._repository)).GetTransparentProxy() as ICampaignService;
        }

        /// <summary>
        /// 広告グループ サービス
        /// </summary>
        /// <returns></returns>
        public IAdGroupService CreateAdGroupService()
        {
            // AdGroupService is built the same way as CampaignService, taking the editor first and
            // the repositories second.
            return new ApplicationServiceProxy<AdGroupService>(new AdGroupService(this._editor, this._repository)).GetTransparentProxy() as IAdGroupService;
        }

        /// <summary>
        /// キャンペーン関連のステータス一覧 サービス
        /// </summary>
        /// <returns></returns>
        public ICampaignEntitiesStatusService CreateCampaignEntitiesStatusService()
        {
            // CampaignEntitiesStatusService is created anew on every call, with the same argument
            // order as every other service here.
            return new ApplicationServiceProxy<CampaignEntitiesStatusService>(new CampaignEntitiesStatusService(this._editor, this._repository)).GetTransparentProxy() as ICampaignEntitiesStatusService;
        }

        /// <summary>
        /// キャンペーン条件 サービス
        /// </summary>
        public ICampaignCriterionService CreateCampaignCriterionService()
        {
            // Returns an ICampaignCriterionService view of a new proxied CampaignCriterionService,
            // or null if the proxy lacks that interface.
            return new ApplicationServiceProxy<CampaignCriterionService>(new CampaignCriterionService(this._editor, this._repository)).GetTransparentProxy() as ICampaignCriterionService;
        }

        /// <summary>
        /// サイトリンク サービス
        /// </summary>
        public IFeedItemQuickLinkService CreateFeedItemQuickLinkService()
        {
            // FeedItemQuickLinkService is a separate class from SharedQuickLinkService, and each
            // factory method builds only its own type.
            return new ApplicationServiceProxy<FeedItemQuickLinkService>(new FeedItemQuickLinkService(this._editor, this._repository)).GetTransparentProxy() as IFeedItemQuickLinkService;
        }

        /// <summary>
        /// 電話番号 サービス
        /// </summary>
        /// <returns></returns>
        public IFeedItemPhoneNumberService CreateFeedItemPhoneNumberService()
        {
            // FeedItemPhoneNumberService and SharedPhoneNumberService come from separate methods
            // and never share an instance.
            return new ApplicationServiceProxy<FeedItemPhoneNumberService>(new FeedItemPhoneNumberService(this._editor, this._repository)).GetTransparentProxy() as IFeedItemPhoneNumberService;
        }

        /// <summary>
        /// コールアウト サービス
        /// </summary>
        /// <returns></returns>
        public IFeedItemCalloutService CreateFeedItemCalloutService()
        {
            // The wrapper object itself is not returned; only what GetTransparentProxy produces
            // reaches the caller.
            return new ApplicationServiceProxy<FeedItemCalloutService>(new FeedItemCalloutService(this._editor, this._repository)).GetTransparentProxy() as IFeedItemCalloutService;
        }

        /// <summary>
        /// ストラクチャー スニペット サービス
        /// </summary>
        /// <returns></returns>
        public IFeedItemStructuredSnippetService CreateFeedItemStructuredSnippetService()
        {
            // A new FeedItemStructuredSnippetService is built and its proxied interface view
            // returned; nothing is registered on the factory.
            return new ApplicationServiceProxy<FeedItemStructuredSnippetService>(new FeedItemStructuredSnippetService(this._editor, this._repository)).GetTransparentProxy() as IFeedItemStructuredSnippetService;
        }

        /// <summary>
        /// 地域 サービス
        /// </summary>
        /// <returns></returns>
        public IGeoTargetService CreateGeoTargetService()
        {
            // GeoTargetService receives the editor and repositories held since construction.
            return new ApplicationServiceProxy<GeoTargetService>(new GeoTargetService(this._editor, this._repository)).GetTransparentProxy() as IGeoTargetService;
        }

        /// <summary>
        /// 曜日と時刻 サービス
        /// </summary>
        /// <returns></returns>
        public IDayOfTheWeekTimeZoneService CreateDayOfTheWeekTimeZoneService()
        {
            // The proxy is typed on DayOfTheWeekTimeZoneService, so it holds the concrete class
            // while the caller sees only the interface.
            return new ApplicationServiceProxy<DayOfTheWeekTimeZoneService>(new DayOfTheWeekTimeZoneService(this._editor, this._repository)).GetTransparentProxy() as IDayOfTheWeekTimeZoneService;
        }

        /// <summary>
        /// 詳細ページ URL サービス
        /// </summary>
        /// <returns></returns>
        public IPageFeedTargetService CreatePageFeedTargetService()
        {
            // PageFeedTargetService is built per call and exposed only as IPageFeedTargetService.
            return new ApplicationServiceProxy<PageFeedTargetService>(new PageFeedTargetService(this._editor, this._repository)).GetTransparentProxy() as IPageFeedTargetService;
        }

        /// <summary>
        /// キャンペーン共有設定 サービス
        /// </summary>
        /// <returns></returns>
        public ICampaignSharedSetService CreateCampaignSharedSetService()
        {
            // Each call gives CampaignSharedSetService its own proxy; proxies from earlier calls
            // keep working against the same editor and repositories.
            return new ApplicationServiceProxy<CampaignSharedSetService>(new CampaignSharedSetService(this._editor, this._repository)).GetTransparentProxy() as ICampaignSharedSetService;
        }

        /// <summary>
        /// 広告
        /// </summary>
        /// <returns></returns>
        public IAdGroupAdService CreateAdGroupAdService()
        {
            // AdGroupAdService is constructed and proxied here, and the caller receives the
            // transparent proxy cast to IAdGroupAdService.
            return new ApplicationServiceProxy<AdGroupAdService>(new AdGroupAdService(this._editor, this._repository)).GetTransparentProxy() as IAdGroupAdService;
        }

        /// <summary>
        /// 広告グループ条件 サービス
        /// </summary>
        /// <returns></returns>
        public IAdGroupCriterionService CreateAdGroupCriterionService()
        {
            // This AdGroupCriterionService is independent of any AdGroupService proxy this factory
            // produced.
            return new ApplicationServiceProxy<AdGroupCriterionService>(new AdGroupCriterionService(this._editor, this._repository)).GetTransparentProxy() as IAdGroupCriterionService;
        }

        /// <summary>
        /// ラベル とオブジェクトの対応づけ サービス
        /// </summary>
        /// <returns></returns>
        public ILabelAssociationsService CreateLabelAssociationsService()
        {
            // LabelAssociationsService is distinct from SharedLabelService, and each is built only
            // by its own method.
            return new ApplicationServiceProxy<LabelAssociationsService>(new LabelAssociationsService(this._editor, this._repository)).GetTransparentProxy() as ILabelAssociationsService;
        }

        /// <summary>
        /// エラー情報
        /// </summary>
        /// <returns></returns>
        public IErrorInformationService CreateErrorInformationService()
        {
            // ErrorInformationService is also routed through ApplicationServiceProxy, so its calls
            // take the same proxy path as the entity services.
            return new ApplicationServiceProxy<ErrorInformationService>(new ErrorInformationService(this._editor, this._repository)).GetTransparentProxy() as IErrorInformationService;
        }

        /// <summary>
        /// フィードの関連付け サービス
        /// </summary>
        /// <returns></returns>
        public IFeedAssociationsService CreateFeedAssociationsService()
        {
            // FeedAssociationsService receives the shared pair and is returned as
            // IFeedAssociationsService through its proxy.
            return new ApplicationServiceProxy<FeedAssociationsService>(new FeedAssociationsService(this._editor, this._repository)).GetTransparentProxy() as IFeedAssociationsService;
        }

        /// <summary>
        /// 広告グループ関連のステータス一覧
        /// </summary>
        /// <returns></returns>
        public IAdGroupEntitiesStatusService CreateAdGroupEntitiesStatusService()
        {
            // Like CampaignEntitiesStatusService, this makes a fresh instance per call, proxies it
            // and casts it to its interface.
            return new ApplicationServiceProxy<AdGroupEntitiesStatusService>(new AdGroupEntitiesStatusService(this._editor, this._repository)).GetTransparentProxy() as IAdGroupEntitiesStatusService;
        }

        /// <summary>
        /// リターゲティング Lists とオブジェクトの対応づけ サービス
        /// </summary>
        /// <returns></returns>
        public IRetargetingListAssociationsService CreateRetargetingListAssociationsService()
        {
            // The Create methods share only the two read-only fields, so they may be called in any
            // order and any number of times.
            return new ApplicationServiceProxy<RetargetingListAssociationsService>(new RetargetingListAssociationsService(this._editor, this._repository)).GetTransparentProxy() as IRetargetingListAssociationsService;
        }
    }
}
