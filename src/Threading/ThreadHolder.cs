using CampaignEditor.Data;

namespace CampaignEditor.Threading
{
    /// <summary>
    /// スレッド管理
    /// </summary>
    public interface IThreadHolder
    {
    }

    /// <summary>
    /// スレッド管理
    /// </summary>
    public class ThreadHolder : IThreadHolder
    {
    }

    /// <summary>
    /// 処理中のアカウント
    /// </summary>
    public interface IProcessingAccount
    {
    }

    /// <summary>
    /// スレッドごとのデータコンテキストの提供元
    /// </summary>
    public class ThreadsDataContextProvider : IDataContextProvider, IProcessingAccount
    {
    }
}
