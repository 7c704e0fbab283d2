/*
 * Holds fixed Japanese title and description pairs for five keyword insertion kinds: keyword,
 * countdown, customizer data, IF function and location. Because these are const fields, their
 * values are copied into calling assemblies at compile time, so changing one means rebuilding
 * those callers.
 */
namespace CampaignEditor.Models.Messages.SponsoredSearch
{
    /// <summary>
    /// スポンサードサーチの画面の文言です。
    /// </summary>
    public static class Message
    {
        public const string Content_Label_KeywordTitle = "キーワード挿入";
        public const string Content_Label_KeywordDescription = "検索キーワードを広告に挿入します。";
        public const string Content_Label_CountdownTitle = "カウントダウン";
        public const string Content_Label_CountdownDescription = "指定した日時までの残り時間を広告に表示します。";
        public const string Content_Label_AdModelTitle = "広告カスタマイザー";
        public const string Content_Label_AdModelDescription = "データの値を広告に挿入します。";
        public const string Content_Label_IfTitle = "IF関数";
        public const string Content_Label_IfDescription = "条件に合うときだけ指定したテキストを表示します。";
        public const string Content_Label_LocationTitle = "地域挿入";
        public const string Content_Label_LocationDescription = "ユーザーの地域名を広告に挿入します。";
    }
}
