namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// Entity系のサービスのファクトリ
    /// </summary>
    public interface IEntityServiceFactory
    {
        /// <summary>
        /// アカウントサービス
        /// </summary>
        IAccountService CreateAccountService();

        /// <summary>
        /// サイトリンクサービス
        /// </summary>
        ISharedQuickLinkService CreateSharedQuickLinkService();

        /// <summary>
        /// 電話番号サービス
        /// </summary>
        ISharedPhoneNumberService CreateSharedPhoneNumberService();

        /// <summary>
        /// コールアウトサービス
        /// </summary>
        ISharedCalloutService CreateSharedCalloutService();

        /// <summary>
        /// ストラクチャー スニペットサービス
        /// </summary>
        ISharedStructuredSnippetService CreateSharedStructuredSnippetService();

        /// <summary>
        /// フィード サービス
        /// </summary>
        ISharedPageFeedService CreateSharedPageFeedService();

        /// <summary>
        /// ラベル サービス
        /// </summary>
        ISharedLabelService CreateSharedLabelService();

        /// <summary>
        /// リターゲティング サービス
        /// </summary>
        IRetargetingListService CreateRetargetingListService();

        /// <summary>
        /// 入札戦略 サービス
        /// </summary>
        IBiddingStrategyService CreateBiddingStrategyService();

        /// <summary>
        /// フィード フォルダー
        /// </summary>
        IFeedFolderService CreateFeedFolderService();

        /// <summary>
        /// フィード アイテム カスタマイザー
        /// </summary>
        IFeedItemAdCustomizerService CreateFeedItemAdCustomizerService();

        /// <summary>
        /// アカウント共有設定 サービス
        /// </summary>
        IAccountSharedService CreateAccountSharedService();

        /// <summary>
        /// 共有条件 サービス
        /// </summary>
        ISharedCriterionService CreateSharedCriterionService();

        /// <summary>
        /// キャンペーン サービス
        /// </summary>
        ICampaignService CreateCampaignService();

        /// <summary>
        /// 広告グループ サービス
        /// </summary>
        IAdGroupService CreateAdGroupService();

        /// <summary>
        /// キャンペーン関連のステータス一覧 サービス
        /// </summary>
        ICampaignEntitiesStatusService CreateCampaignEntitiesStatusService();

        /// <summary>
        /// キャンペーン条件 サービス
        /// </summary>
        ICampaignCriterionService CreateCampaignCriterionService();

        /// <summary>
        /// サイトリンク サービス
        /// </summary>
        IFeedItemQuickLinkService CreateFeedItemQuickLinkService();

        /// <summary>
        /// 電話番号 サービス
        /// </summary>
        IFeedItemPhoneNumberService CreateFeedItemPhoneNumberService();

        /// <summary>
        /// コールアウト サービス
        /// </summary>
        IFeedItemCalloutService CreateFeedItemCalloutService();

        /// <summary>
        /// ストラクチャー スニペット サービス
        /// </summary>
        IFeedItemStructuredSnippetService CreateFeedItemStructuredSnippetService();

        /// <summary>
        /// 地域 サービス
        /// </summary>
        IGeoTargetService CreateGeoTargetService();

        /// <summary>
        /// 曜日と時刻 サービス
        /// </summary>
        IDayOfTheWeekTimeZoneService CreateDayOfTheWeekTimeZoneService();

        /// <summary>
        /// 詳細ページ URL サービス
        /// </summary>
        IPageFeedTargetService CreatePageFeedTargetService();

        /// <summary>
        /// キャンペーン共有設定 サービス
        /// </summary>
        ICampaignSharedSetService CreateCampaignSharedSetService();

        /// <summary>
        /// 広告
        /// </summary>
        IAdGroupAdService CreateAdGroupAdService();

        /// <summary>
        /// 広告グループ条件 サービス
        /// </summary>
        IAdGroupCriterionService CreateAdGroupCriterionService();

        /// <summary>
        /// ラベル とオブジェクトの対応づけ サービス
        /// </summary>
        ILabelAssociationsService CreateLabelAssociationsService();

        /// <summary>
        /// エラー情報
        /// </summary>
        IErrorInformationService CreateErrorInformationService();

        /// <summary>
        /// フィードの関連付け サービス
        /// </summary>
        IFeedAssociationsService CreateFeedAssociationsService();

        /// <summary>
        /// 広告グループ関連のステータス一覧
        /// </summary>
        IAdGroupEntitiesStatusService CreateAdGroupEntitiesStatusService();

        /// <summary>
        /// リターゲティング Lists とオブジェクトの対応づけ サービス
        /// </summary>
        IRetargetingListAssociationsService CreateRetargetingListAssociationsService();
    }
}
