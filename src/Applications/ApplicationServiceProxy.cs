/*
 * Intercepts every call made through a transparent proxy over a MarshalByRefObject service. Each
 * call is wrapped in resource locking and a per-thread data context, both driven by the Read and
 * Write attributes on the called method. Invoke turns each attribute's DataResource values into
 * DataResourceKey objects and locks them in the shared ResourceLocker. For the outermost annotated
 * call on a thread, it also binds that thread to the account's context in DataContextManager. The
 * target method then runs by reflection, and on the way out the outermost call commits, rolls back
 * or closes the context before unmapping the thread and releasing the locks.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Reflection;
using System.Runtime.Remoting.Messaging;
using System.Runtime.Remoting.Proxies;
using System.Threading;
using CampaignEditor.Data;
using CampaignEditor.Models.Services;
using CommonServiceLocator;

namespace CampaignEditor.Applications
{
    /// <summary>
    /// アプリケーションレベルのデータアクセスのプロキシクラスです。
    /// リソースの取得、データの検索領域の設定などを行います。
    /// 抽象Proxyクラスからリフレクションでインスタンス化できないため、特定サービスごとにインスタンスの生成を行ってください。
    /// </summary>
    /// <typeparam name="TService"></typeparam>
    public class ApplicationServiceProxy<TService> : ApplicationServiceProxy where TService : MarshalByRefObject
    {
        /// <summary>
        /// Leaves the target unset; Invoke resolves it from ServiceLocator on the first call and
        /// reuses it afterwards.
        /// </summary>
        public ApplicationServiceProxy()
            : base(typeof(TService))
        {
        }

        /// <summary>
        /// プロキシが呼び出しをフィルタリングするように委譲するターゲットオブジェクトです。
        /// </summary>
        private TService _target;

        public ApplicationServiceProxy(TService target)
            : base(typeof(TService))
        {
            this._target = target;
        }

        /// <summary>
        /// Makes the membership check and the add on _managedThreadId one step for calls through
        /// this proxy instance.
        /// </summary>
        private readonly object _managedThreadIdLock = new object();

        /// <summary>
        /// プロキシ メソッドへの呼び出しは、 MessageData 型の msg パラメータとして渡されます。
        /// System.Runtime.Remoting.Proxies.RealProxy.Invoke(System.Runtime.Remoting.Messaging.IMessage)
        ///    メソッドは、自分のプロキシ インスタンス上で呼び出されるすべてのメソッドに代わって呼び出されます。
        /// returnMessage コールの戻り値、出力パラメーターおよび戻り値に対するリモート処理結果を上書きするのにも使います。
        /// </summary>
        /// <param name="msg">
        ///  MethodData オブジェクトを含む、プロキシに渡される MessageData オブジェクト
        /// </param>
        /// <returns>
        /// プロキシへの呼び出しによって返されたタイプの戻り値を含む ReturnMessage オブジェクト。
        ///  null は、戻り値がないことを示します。ReturnMessage には、戻り値およびすべての out パラメータが含まれます。
        /// </returns>
        public override IMessage Invoke(IMessage msg)
        {
            // リフレクションのPropertyをキャッシュしたかったが、MInvocationにメソッドを扱うMethodBaseが格納されるためできないので
            // その都度取得を行います。
            var callMessage = (IMethodCallMessage)msg;

            // キャンセルトークンを取得するロジック
            Func<CancellationToken?> findCancellationToken = () => {
                // キャンセルトークンのパラメータの位置を特定します。
                var index = callMessage.MethodBase.GetParameters()
                    .TakeWhile(p => p.ParameterType != typeof(CancellationToken))
                    .Count();
                // TakeWhile counts the parameters before the first CancellationToken, so with no
                // such parameter the count equals the parameter count. Example: Load(long
                // accountId, CancellationToken ct) gives index 1 and reads InArgs[1]; Load(long
                // accountId) also gives 1, which is past InArgs, so null is returned and
                // CancellationToken.None is used later.
                if (index >= callMessage.InArgs.Length) {
                    // NullなCancellationTokenは渡されない
                    return null;
                }
                return (CancellationToken?)callMessage.InArgs[index];
            };

            // アカウントIDを取得するロジック//

            Func<long> findAccountId = () => {
                // カレントアカウントがDataResourceから指定された場合は実際のアカウントIDを特定して保持する
                var index = callMessage.MethodBase.GetParameters()
                    .TakeWhile(p => p.Name.ToLower() != "accountid")
                    .Count();
                // The name match ignores case, so accountId and AccountID both count; with no such
                // parameter the editor's current account is used.
                if (index >= callMessage.InArgs.Length) {
                    // accountIdパラメータが渡されないサービスには現在のアカウントIDをセットする
                    return ApplicationService.Editor.CurrentAccountId;
                }
                return (long)callMessage.InArgs[index];
            };

            // Each constructor argument is read as an array of typed arguments, so an attribute
            // listing several resources yields one key per resource; Account becomes a key
            // carrying the resolved account id, and any other resource a key with AccountId -1.
            Func<CustomAttributeData, DataResourceKey[]> findResourceKeys = attr =>
                attr.ConstructorArguments.SelectMany(arg => (System.Collections.ObjectModel.ReadOnlyCollection<CustomAttributeTypedArgument>)arg.Value)
                    .Select(arg =>
                    {
                        var resource = (DataResource)arg.Value;
                        // DataResource.Accountの場合はAccountIDを含める
                        return resource != DataResource.Account ? new DataResourceKey(resource) : new DataResourceKey(findAccountId());
                    })
                    .ToArray();

            //読み込みリソース
            var readKeys = callMessage.MethodBase.CustomAttributes
                .Where(customAttributeData => (customAttributeData.AttributeType == typeof(ReadAttribute)))
                .SelectMany(findResourceKeys).ToArray();

            //書き込みリソース
            var writeKeys = callMessage.MethodBase.CustomAttributes
                .Where(customAttributeData => (customAttributeData.AttributeType == typeof(WriteAttribute)))
                .SelectMany(findResourceKeys).ToArray();

            // アノテーションが付与されていた場合のみのコード
            var noNeedAOP = readKeys.Length == 0 && writeKeys.Length == 0;
            // This is true when the thread is already inside an annotated proxied call. Only the
            // outermost annotated call sets up and tears down the data context, so nested calls
            // work in the same context and transaction.
            bool thisExecutableThread;
            lock (_managedThreadIdLock) {
                thisExecutableThread = _managedThreadId.Contains(Thread.CurrentThread.ManagedThreadId);
                if (!thisExecutableThread && !noNeedAOP) {
                    _managedThreadId.Add(Thread.CurrentThread.ManagedThreadId);
                }
            }
            // Unannotated methods skip locking and context binding but are still logged and
            // invoked. For annotated ones, SetCurrent gets the first Account key's id; with no
            // Account key it gets null and returns early, so Current later falls back to
            // DataContextManager's shared no-account context.
            if (!noNeedAOP) {
                // リソースの排他ロック
                _resourceLocker.Lock(readKeys, writeKeys);
                // 初めてこのころから処理がはじまったスレッドの場合のみ
                if (!thisExecutableThread) {
                    // 対象のアカウントのデータコンテキストを現在のデータコンテキストに指定
                    DataContextManager.Single.SetCurrent(readKeys.Concat(writeKeys).FirstOrDefault(key => key.Resource == DataResource.Account)?.AccountId, findCancellationToken() ?? CancellationToken.None);
                }
            }
            var hasError = false;
            try {

                // メソッド呼び出しをログに保存として書いとく
                LogService.Instance.InfoServiceCall(callMessage);
                // Only the parameterless constructor leaves _target null; the resolved instance is
                // kept for later calls.
                if (this._target == null) {
                    this._target = (TService)ServiceLocator.Current.GetInstance(typeof(TService));
                }
                // サービスメソッドを実行して値を返却する
                return new ReturnMessage(callMessage.MethodBase.Invoke(this._target, callMessage.Args), null,
                    0, callMessage.LogicalCallContext, callMessage);
            }
            catch (Exception ex) {
                LogService.Instance?.ErrorServiceCall(callMessage, ex);
                hasError = true;
                // MethodBase.Invoke wraps exceptions thrown by the target in
                // TargetInvocationException, so InnerException hands the target's own exception
                // back to the caller through the proxy.
                return new ReturnMessage(ex.InnerException, callMessage);
            }
            finally {
                // The choice between commit, rollback and close follows only the outermost call's
                // write keys and error flag; nested calls neither commit nor close.
                try {
                    // このスレッドで最初に呼び出された場合
                    if (!noNeedAOP && !thisExecutableThread) {
                        if (writeKeys.Length != 0) {
                            if (!hasError) {
                                DataContextManager.Single.Current.Commit();
                            }
                            else {
                                DataContextManager.Single.Current.Rollback();
                            }
                        }
                        else {
                            DataContextManager.Single.Current.Close();
                        }
                    }
                }
                finally {
                    // Being an inner finally, this still runs when Commit, Rollback or Close
                    // throws, so the mapping, locks and thread id get released.
                    if (!noNeedAOP) {
                        if (!thisExecutableThread) {
                            // The mapping is removed after commit or rollback, even when they
                            // throw, so the next outermost call on this thread chooses its
                            // account again.
                            DataContextManager.Single.RemoveCurrent();
                        }

                        // リソースの排他ロック解除
                        _resourceLocker.UnLock(readKeys, writeKeys);
                    }
                    // このスレッドで最初に呼び出された場合
                    if (!noNeedAOP && !thisExecutableThread) {
                        // The thread id is removed only by the call that added it, which is the
                        // outermost annotated one.
                        lock (_managedThreadIdLock) {
                            _managedThreadId.Remove(Thread.CurrentThread.ManagedThreadId);
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// アプリケーションレベルのデータアクセスのプロキシの抽象クラスです。
    /// </summary>
    public abstract class ApplicationServiceProxy : RealProxy
    {
        public ApplicationServiceProxy(Type type) : base(type) { }
        
        /// <summary>
        /// Static in the non-generic base so one list spans every ApplicationServiceProxy&lt;T&gt;;
        /// a static in the generic class would exist once per closed type, and a nested call into a
        /// different service would not see the outer call.
        /// </summary>
        protected static List<int> _managedThreadId = new List<int>();

        /// <summary>
        /// Shared by all proxy types, so calls through different services contend for the same
        /// resource keys.
        /// </summary>
        protected static ResourceLocker _resourceLocker = new ResourceLocker();
    }
}
