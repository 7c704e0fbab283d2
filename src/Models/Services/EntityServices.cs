/*
 * Defines a shared base for entity services that keeps the editor and repository passed at
 * construction, plus a long series of interface and class pairs built on it. Each class takes
 * exactly those two dependencies and only forwards them to the base, so none adds behaviour or
 * state of its own. Because the base derives from MarshalByRefObject, these services can be
 * wrapped by a remoting transparent proxy; Main prints whether the campaign service made by the
 * factory is one.
 */
using System;
using CampaignEditor.Data.Repositories;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// Entity系のサービスの基底クラスです。エディターとリポジトリを保持します。
    /// </summary>
    public abstract class EntityServiceBase : MarshalByRefObject
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="editor"></param>
        /// <param name="repository"></param>
        protected EntityServiceBase(ICampaignEditor editor, IEntityRepositories repository)
        {
            // Both arguments are stored without a null check, so a null editor or repository is
            // kept and only surfaces when a subclass reads it.
            this.Editor = editor;
            // The properties are get-only, so this pair is fixed for the service's lifetime;
            // subclasses read them as Editor and Repository but cannot replace them.
            this.Repository = repository;
        }

        /// <summary>
        /// エディター
        /// </summary>
        protected ICampaignEditor Editor { get; }

        /// <summary>
        /// リポジトリ
        /// </summary>
        protected IEntityRepositories Repository { get; }
    }

    /// <summary>
    /// アカウントサービス
    /// </summary>
    public interface IAccountService { }

    /// <summary>
    /// Returned as IAccountService by IEntityServiceFactory.CreateAccountService; the constructor
    /// only hands both dependencies to EntityServiceBase.
    /// </summary>
    public class AccountService : EntityServiceBase, IAccountService
    {
        public AccountService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// サイトリンクサービス
    /// </summary>
    public interface ISharedQuickLinkService { }

    /// <summary>
    /// A different type from FeedItemQuickLinkService, which has its own interface and factory
    /// method even though both summaries describe a site-link service.
    /// </summary>
    public class SharedQuickLinkService : EntityServiceBase, ISharedQuickLinkService
    {
        public SharedQuickLinkService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 電話番号サービス
    /// </summary>
    public interface ISharedPhoneNumberService { }

    /// <summary>
    /// Counterpart of FeedItemPhoneNumberService; the two are distinct types, made by
    /// CreateSharedPhoneNumberService and CreateFeedItemPhoneNumberService respectively.
    /// </summary>
    public class SharedPhoneNumberService : EntityServiceBase, ISharedPhoneNumberService
    {
        public SharedPhoneNumberService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// コールアウトサービス
    /// </summary>
    public interface ISharedCalloutService { }

    /// <summary>
    /// Shared-side callout type; FeedItemCalloutService is the feed-item side, and neither holds
    /// anything but the base's editor and repository.
    /// </summary>
    public class SharedCalloutService : EntityServiceBase, ISharedCalloutService
    {
        public SharedCalloutService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// ストラクチャー スニペットサービス
    /// </summary>
    public interface ISharedStructuredSnippetService { }

    /// <summary>
    /// Pairs with FeedItemStructuredSnippetService the same way the other Shared and FeedItem types
    /// pair, with a separate factory method for each.
    /// </summary>
    public class SharedStructuredSnippetService : EntityServiceBase, ISharedStructuredSnippetService
    {
        public SharedStructuredSnippetService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// フィード サービス
    /// </summary>
    public interface ISharedPageFeedService { }

    /// <summary>
    /// Despite the similar wording, a different type from PageFeedTargetService, which the factory
    /// creates through CreatePageFeedTargetService.
    /// </summary>
    public class SharedPageFeedService : EntityServiceBase, ISharedPageFeedService
    {
        public SharedPageFeedService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// ラベル サービス
    /// </summary>
    public interface ISharedLabelService { }

    /// <summary>
    /// By their summaries, label-to-object links belong to LabelAssociationsService, a separate
    /// type with its own factory method.
    /// </summary>
    public class SharedLabelService : EntityServiceBase, ISharedLabelService
    {
        public SharedLabelService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// リターゲティング サービス
    /// </summary>
    public interface IRetargetingListService { }

    /// <summary>
    /// Its associations counterpart is RetargetingListAssociationsService; the two share nothing
    /// beyond the common base.
    /// </summary>
    public class RetargetingListService : EntityServiceBase, IRetargetingListService
    {
        public RetargetingListService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 入札戦略 サービス
    /// </summary>
    public interface IBiddingStrategyService { }

    /// <summary>
    /// Made by CreateBiddingStrategyService; it has no type relation to StandardBiddingService in
    /// the Applications namespace, which has no base class.
    /// </summary>
    public class BiddingStrategyService : EntityServiceBase, IBiddingStrategyService
    {
        public BiddingStrategyService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// フィード フォルダー
    /// </summary>
    public interface IFeedFolderService { }

    /// <summary>
    /// The only constructor needs both the editor and the repository, so any code that builds this
    /// type, whether a container or the factory, must supply them.
    /// </summary>
    public class FeedFolderService : EntityServiceBase, IFeedFolderService
    {
        public FeedFolderService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// フィード アイテム カスタマイザー
    /// </summary>
    public interface IFeedItemAdCustomizerService { }

    /// <summary>
    /// Exposed by the factory as IFeedItemAdCustomizerService through
    /// CreateFeedItemAdCustomizerService.
    /// </summary>
    public class FeedItemAdCustomizerService : EntityServiceBase, IFeedItemAdCustomizerService
    {
        public FeedItemAdCustomizerService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// アカウント共有設定 サービス
    /// </summary>
    public interface IAccountSharedService { }

    /// <summary>
    /// Account-level shared settings; CampaignSharedSetService is the campaign-level counterpart
    /// and a separate type.
    /// </summary>
    public class AccountSharedService : EntityServiceBase, IAccountSharedService
    {
        public AccountSharedService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 共有条件 サービス
    /// </summary>
    public interface ISharedCriterionService { }

    /// <summary>
    /// Shared criteria type; CampaignCriterionService and AdGroupCriterionService are the campaign
    /// and ad group criterion types, each with its own factory method.
    /// </summary>
    public class SharedCriterionService : EntityServiceBase, ISharedCriterionService
    {
        public SharedCriterionService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// キャンペーン サービス
    /// </summary>
    public interface ICampaignService { }

    /// <summary>
    /// Main prints whether CreateCampaignService returns a transparent proxy for this interface.
    /// </summary>
    public class CampaignService : EntityServiceBase, ICampaignService
    {
        public CampaignService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 広告グループ サービス
    /// </summary>
    public interface IAdGroupService { }

    /// <summary>
    /// Ad group type; ads inside an ad group have the separate AdGroupAdService.
    /// </summary>
    public class AdGroupService : EntityServiceBase, IAdGroupService
    {
        public AdGroupService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// キャンペーン関連のステータス一覧 サービス
    /// </summary>
    public interface ICampaignEntitiesStatusService { }

    /// <summary>
    /// Campaign-level status list; AdGroupEntitiesStatusService is the ad group counterpart.
    /// </summary>
    public class CampaignEntitiesStatusService : EntityServiceBase, ICampaignEntitiesStatusService
    {
        public CampaignEntitiesStatusService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// キャンペーン条件 サービス
    /// </summary>
    public interface ICampaignCriterionService { }

    /// <summary>
    /// Made by CreateCampaignCriterionService; its constructor signature matches CampaignService's,
    /// so both can be built from the same pair of dependencies.
    /// </summary>
    public class CampaignCriterionService : EntityServiceBase, ICampaignCriterionService
    {
        public CampaignCriterionService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// サイトリンク サービス
    /// </summary>
    public interface IFeedItemQuickLinkService { }

    /// <summary>
    /// Feed-item side of site links; SharedQuickLinkService is the shared side.
    /// </summary>
    public class FeedItemQuickLinkService : EntityServiceBase, IFeedItemQuickLinkService
    {
        public FeedItemQuickLinkService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 電話番号 サービス
    /// </summary>
    public interface IFeedItemPhoneNumberService { }

    /// <summary>
    /// Feed-item phone number type, made by CreateFeedItemPhoneNumberService.
    /// </summary>
    public class FeedItemPhoneNumberService : EntityServiceBase, IFeedItemPhoneNumberService
    {
        public FeedItemPhoneNumberService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// コールアウト サービス
    /// </summary>
    public interface IFeedItemCalloutService { }

    /// <summary>
    /// Feed-item callout type, made by CreateFeedItemCalloutService.
    /// </summary>
    public class FeedItemCalloutService : EntityServiceBase, IFeedItemCalloutService
    {
        public FeedItemCalloutService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// ストラクチャー スニペット サービス
    /// </summary>
    public interface IFeedItemStructuredSnippetService { }

    /// <summary>
    /// Feed-item structured snippet type, made by CreateFeedItemStructuredSnippetService.
    /// </summary>
    public class FeedItemStructuredSnippetService : EntityServiceBase, IFeedItemStructuredSnippetService
    {
        public FeedItemStructuredSnippetService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 地域 サービス
    /// </summary>
    public interface IGeoTargetService { }

    /// <summary>
    /// This type declares no methods; the region list Main prints is read through
    /// ApplicationService.Geographic instead.
    /// </summary>
    public class GeoTargetService : EntityServiceBase, IGeoTargetService
    {
        public GeoTargetService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 曜日と時刻 サービス
    /// </summary>
    public interface IDayOfTheWeekTimeZoneService { }

    /// <summary>
    /// Day-of-week and time schedule type, made by CreateDayOfTheWeekTimeZoneService.
    /// </summary>
    public class DayOfTheWeekTimeZoneService : EntityServiceBase, IDayOfTheWeekTimeZoneService
    {
        public DayOfTheWeekTimeZoneService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 詳細ページ URL サービス
    /// </summary>
    public interface IPageFeedTargetService { }

    /// <summary>
    /// Detail page URL type; SharedPageFeedService is the differently named feed type.
    /// </summary>
    public class PageFeedTargetService : EntityServiceBase, IPageFeedTargetService
    {
        public PageFeedTargetService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// キャンペーン共有設定 サービス
    /// </summary>
    public interface ICampaignSharedSetService { }

    /// <summary>
    /// Campaign-level shared set type, made by CreateCampaignSharedSetService.
    /// </summary>
    public class CampaignSharedSetService : EntityServiceBase, ICampaignSharedSetService
    {
        public CampaignSharedSetService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 広告
    /// </summary>
    public interface IAdGroupAdService { }

    /// <summary>
    /// Ad type; unlike most of its siblings, its summary and factory comment carry no service
    /// suffix.
    /// </summary>
    public class AdGroupAdService : EntityServiceBase, IAdGroupAdService
    {
        public AdGroupAdService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 広告グループ条件 サービス
    /// </summary>
    public interface IAdGroupCriterionService { }

    /// <summary>
    /// Ad group criterion type, made by CreateAdGroupCriterionService.
    /// </summary>
    public class AdGroupCriterionService : EntityServiceBase, IAdGroupCriterionService
    {
        public AdGroupCriterionService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// ラベル とオブジェクトの対応づけ サービス
    /// </summary>
    public interface ILabelAssociationsService { }

    /// <summary>
    /// Label-to-object association type, made by CreateLabelAssociationsService.
    /// </summary>
    public class LabelAssociationsService : EntityServiceBase, ILabelAssociationsService
    {
        public LabelAssociationsService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// エラー情報
    /// </summary>
    public interface IErrorInformationService { }

    /// <summary>
    /// Holds no error data itself, only the editor and repository from the base.
    /// </summary>
    public class ErrorInformationService : EntityServiceBase, IErrorInformationService
    {
        public ErrorInformationService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// フィードの関連付け サービス
    /// </summary>
    public interface IFeedAssociationsService { }

    /// <summary>
    /// Feed association type, made by CreateFeedAssociationsService; it has no type relation to the
    /// feed folder or feed item services.
    /// </summary>
    public class FeedAssociationsService : EntityServiceBase, IFeedAssociationsService
    {
        public FeedAssociationsService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// 広告グループ関連のステータス一覧
    /// </summary>
    public interface IAdGroupEntitiesStatusService { }

    /// <summary>
    /// Ad group status list type, made by CreateAdGroupEntitiesStatusService.
    /// </summary>
    public class AdGroupEntitiesStatusService : EntityServiceBase, IAdGroupEntitiesStatusService
    {
        public AdGroupEntitiesStatusService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }

    /// <summary>
    /// リターゲティング Lists とオブジェクトの対応づけ サービス
    /// </summary>
    public interface IRetargetingListAssociationsService { }

    /// <summary>
    /// Retargeting list association type, made by the factory's last method,
    /// CreateRetargetingListAssociationsService.
    /// </summary>
    public class RetargetingListAssociationsService : EntityServiceBase, IRetargetingListAssociationsService
    {
        public RetargetingListAssociationsService(ICampaignEditor editor, IEntityRepositories repository) : base(editor, repository) { }
    }
}
