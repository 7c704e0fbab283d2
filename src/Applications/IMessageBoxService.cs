using System.Windows.Forms;
namespace CampaignEditor.Applications
{
    /// <summary>
    /// メッセージ出力サービス
    /// </summary>
    public interface IMessageBoxService
    {
        /// <summary>
        /// メッセージを表示します
        /// </summary>
        /// <param name="codeId"></param>
        /// <param name="targetWindow"></param>
        /// <returns></returns>
        DialogResult Message(string codeId, IWin32Window targetWindow);

        /// <summary>
        /// メッセージを表示します
        /// </summary>
        /// <param name="groupCode"></param>
        /// <param name="codeId"></param>
        /// <param name="targetWindow"></param>
        /// <returns></returns>
        DialogResult Message(string groupCode, string codeId, IWin32Window targetWindow);

        /// <summary>
        /// メッセージを表示します
        /// </summary>
        /// <param name="groupCode"></param>
        /// <param name="codeId"></param>
        /// <param name="targetWindow"></param>
        /// <returns></returns>
        DialogResult Message(string groupCode, string codeId, IWin32Window targetWindow, MessageBoxButtons messageBoxButton, int defaultBtn);

        /// <summary>
        /// メッセージを表示します
        /// </summary>
        DialogResult Message(string groupCd, string codeId, string message, string title, IWin32Window targetWindow, MessageBoxButtons messageBoxButton, int defaultBtn);

        /// <summary>
        /// メッセージを表示します
        /// </summary>
        /// <param name="codeId"></param>
        /// <param name="targetWindow"></param>
        /// <param name="serviceCode"></param>
        /// <param name="operationCode"></param>
        /// <param name="errorCode"></param>
        /// <param name="messageBoxButton"></param>
        /// <returns></returns>
        DialogResult Message(string codeId, IWin32Window targetWindow, string serviceCode, string operationCode, string errorCode, MessageBoxButtons messageBoxButton);
    }
}
