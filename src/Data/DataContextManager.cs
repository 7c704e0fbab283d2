/*
 * Keeps two maps, thread id to account id and account id to data context, so code running on a
 * thread can find its account's context through Current. ApplicationServiceProxy calls SetCurrent
 * at the start of an outermost annotated call and RemoveCurrent at its end; between those calls,
 * Current on that thread returns the account's context. A thread with no mapping gets one shared
 * no-account context, which is created lazily. Account contexts stay registered after
 * RemoveCurrent and are reused, and a context is replaced only when a later SetCurrent brings a
 * different cancellation token.
 */
using System;
using System.Collections.Concurrent;
using System.Threading;
using CampaignEditor.Threading;
using Unity.Interception.Utilities;

namespace CampaignEditor.Data
{
    public class DataContextManager : IDataContextManager
    {
        public static DataContextManager Single { get; } = new DataContextManager();
        
        private readonly ConcurrentDictionary<int, long> _threadsAccount = new ConcurrentDictionary<int, long>();
        private readonly ConcurrentDictionary<long, IDataContext> _accountsContexts = new ConcurrentDictionary<long, IDataContext>();
        private IDataContext NoAccountContext;

        /// <summary>
        /// 現在のスレッドで操作されているデータコンテキストを取得します。
        /// </summary>
        internal IDataContext Current {
            get { return GetByManagedThraedId(Thread.CurrentThread.ManagedThreadId); }
        }

        public IDataContext GetByManagedThraedId(int managedThreadId) {
            long account;
            if (_threadsAccount.TryGetValue(managedThreadId, out account)) {
                return GetContext(account);
            }
            if (NoAccountContext == null) {
                // If two threads race here, CompareExchange publishes only the first instance, and
                // every later caller gets that same object.
                Interlocked.CompareExchange(ref NoAccountContext, new DataContext(CancellationToken.None), null);
            }
            return NoAccountContext;
        }

        /// <summary>
        /// 指定したアカウントのデータコンテキストを取得します。
        /// 未登録のコンテキストを参照しようとすると、例外を発生させます。
        /// アノテーションによりスレッドにデータコンテキストが登録されていない可能性があります。
        /// 
        /// accountId == null の場合、新しいデータコンテキストを返却します。
        /// </summary>
        /// <param name="accountId"></param>
        /// <returns></returns>
        public IDataContext GetContext(long? accountId) {
            // A null id yields a fresh context that is stored nowhere, so the caller owns it.
            if (accountId == null)
                return new DataContext(CancellationToken.None);
            
            IDataContext context;

            if(_accountsContexts.TryGetValue(accountId.Value, out context)) {
                return context;
            }
            throw new InvalidOperationException("DataContextがセットされていません。サービスにデータアクセス属性が設定されていない可能性があります。");
        }

        /// <summary>
        /// 現在のスレッドで操作するデータコンテキストを変更します。
        /// ProxyからCurrentプロパティを通じて参照してください。
        /// </summary>
        /// <param name="accountId">設定するデータコンテキストのアカウントID</param>
        /// <param name="cancellationToken">設定するデータコンテキストのキャンセルトークン</param>
        internal void SetCurrent(long? accountId,CancellationToken cancellationToken) {
            if (accountId == null) {
                return;
            }

            _threadsAccount.AddOrUpdate(Thread.CurrentThread.ManagedThreadId, id => accountId.Value, (id, oldValue) => accountId.Value);
            // Example: a first SetCurrent(5, A) creates a context with token A and the check
            // passes; a later SetCurrent(5, B) finds that context, the check fails, and a new
            // context with token B replaces it for account 5.
            if (!_accountsContexts.GetOrAdd(accountId.Value, _ => new DataContext(accountId.Value, cancellationToken)).IsSameCancellationToken(cancellationToken)) {
                var newCtx = new DataContext(accountId.Value, cancellationToken);
                _accountsContexts.AddOrUpdate(accountId.Value, _ => newCtx, (id, oldValue) => newCtx);
            }
        }

        /// <summary>
        /// このスレッドに登録されている、操作対象のデータコンテキストの情報をクリアします。
        /// </summary>
        internal void RemoveCurrent() {
            // Only the thread's mapping is dropped; the account's context stays registered for the
            // next call on that account.
            _threadsAccount.TryRemove(Thread.CurrentThread.ManagedThreadId, out _);
        }

        public void DisposeAll() {
            _accountsContexts.Values.ForEach(ctx => ctx?.Dispose());
            NoAccountContext?.Dispose();
        }
    }
}
