namespace CampaignEditor.Data
{
    /// <summary>
    /// アカウントごとのデータコンテキストを管理します。
    /// </summary>
    public interface IDataContextManager
    {
        /// <summary>
        /// 指定したスレッドで操作されているデータコンテキストを取得します。
        /// </summary>
        IDataContext GetByManagedThraedId(int managedThreadId);

        /// <summary>
        /// 指定したアカウントのデータコンテキストを取得します。
        /// </summary>
        IDataContext GetContext(long? accountId);

        /// <summary>
        /// すべてのデータコンテキストを破棄します。
        /// </summary>
        void DisposeAll();
    }

    /// <summary>
    /// データコンテキストの提供元
    /// </summary>
    public interface IDataContextProvider
    {
    }
}
