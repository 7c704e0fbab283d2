namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// コードマスターサービスです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface ICodeMasterService
    {
        /// <summary>
        /// コードの表示値を取得します。
        /// </summary>
        /// <param name="groupCd"></param>
        /// <param name="codeId"></param>
        /// <returns></returns>
        string GetDisplayValue(string groupCd, int codeId);
    }

    /// <summary>
    /// 認証サービスです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface IAuthService
    {
    }

    /// <summary>
    /// バルク編集サービスです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface IEditService
    {
    }

    /// <summary>
    /// SwitchComponentサービスです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface ISwitchComponentService
    {
    }
}
