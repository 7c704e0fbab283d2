namespace CampaignEditor.Applications
{
    /// <summary>
    /// エラー管理
    /// </summary>
    public interface IErrorManageService
    {
        /// <summary>
        /// ペーストエラーだけクリアする
        /// </summary>
        void ClearPasteError();
    }
}
