/*
 * Tracks a unit of work only as a State value. Commit, Rollback, Close and Dispose each just set
 * the matching DataContextState with no check of the current state, so a later call overwrites an
 * earlier result. Persistence is left to the caller's repositories. A context may be tied to an
 * account or not, and it keeps the cancellation token it was created with so that
 * IsSameCancellationToken can compare against it.
 */
using System;
using System.Threading;

namespace CampaignEditor.Data
{
    /// <summary>
    /// データコンテキストの状態
    /// </summary>
    public enum DataContextState
    {
        Open,
        Committed,
        RolledBack,
        Closed,
        Disposed
    }

    /// <summary>
    /// 一番外側のサービス呼び出しの作業単位を表すデータコンテキストです。
    /// </summary>
    public interface IDataContext : IDisposable
    {
        /// <summary>
        /// 作業単位の状態を取得します。
        /// </summary>
        DataContextState State { get; }

        /// <summary>
        /// 指定したキャンセルトークンがこのコンテキストのものと同じかどうかを判定します。
        /// </summary>
        bool IsSameCancellationToken(CancellationToken cancellationToken);

        /// <summary>
        /// 作業をコミットします。
        /// </summary>
        void Commit();

        /// <summary>
        /// 作業をロールバックします。
        /// </summary>
        void Rollback();

        /// <summary>
        /// 読み込みのみの作業を閉じます。
        /// </summary>
        void Close();
    }

    /// <summary>
    /// データコンテキストです。永続化は利用側のリポジトリが行い、結果は State で参照します。
    /// </summary>
    public class DataContext : IDataContext
    {
        /// <summary>
        /// Compared by value: two tokens are equal when they come from the same source, and default
        /// tokens equal each other.
        /// </summary>
        private readonly CancellationToken _cancellationToken;

        /// <summary>
        /// アカウントに紐づかないデータコンテキストを生成します。
        /// </summary>
        public DataContext(CancellationToken cancellationToken)
        {
            this._cancellationToken = cancellationToken;
        }

        /// <summary>
        /// 指定したアカウントのデータコンテキストを生成します。
        /// </summary>
        public DataContext(long accountId, CancellationToken cancellationToken) : this(cancellationToken)
        {
            // The chained constructor stores the token first; AccountId stays null only when the
            // token-only constructor is used.
            this.AccountId = accountId;
        }

        /// <summary>
        /// アカウントID。アカウントに紐づかない場合は null。
        /// </summary>
        public long? AccountId { get; }

        /// <summary>
        /// Starts as Open, the enum's default value, because neither constructor assigns it.
        /// </summary>
        public DataContextState State { get; private set; }

        public bool IsSameCancellationToken(CancellationToken cancellationToken)
        {
            return this._cancellationToken == cancellationToken;
        }

        public void Commit()
        {
            this.State = DataContextState.Committed;
        }

        public void Rollback()
        {
            this.State = DataContextState.RolledBack;
        }

        public void Close()
        {
            this.State = DataContextState.Closed;
        }

        public void Dispose()
        {
            this.State = DataContextState.Disposed;
        }
    }
}
