/*
 * Keeps one reader-writer lock per DataResourceKey in a static dictionary, so every ResourceLocker
 * instance contends on the same keys. Lock takes all write locks first and then all read locks,
 * waiting without a timeout. UnLock releases them in that same order and expects the keys that
 * Lock was given.
 */
using System.Collections.Concurrent;
using System.Runtime.CompilerServices;
using System.Runtime.ConstrainedExecution;
using System.Threading;
namespace CampaignEditor.Applications
{
    /// <summary>
    /// 排他制御クラス
    /// </summary>
    public class ResourceLocker
    {
        /// <summary>
        /// このオブジェクトが保有するすべてのロック
        /// </summary>
        protected static ConcurrentDictionary<DataResourceKey, ReaderWriterLock> _locks = new ConcurrentDictionary<DataResourceKey, ReaderWriterLock>();

        /// <summary>
        /// 指定したキーのロックをすべて掛けます
        /// </summary>
        /// <param name="reads"></param>
        /// <param name="writes"></param>
        public void Lock(DataResourceKey[] reads, DataResourceKey[] writes)
        {
            // GetOrAdd builds its new lock before checking; when the key already exists that lock
            // is discarded and the stored one is used.
            foreach (DataResourceKey key in writes)
                _locks.GetOrAdd(key, new ReaderWriterLock()).AcquireWriterLock(Timeout.Infinite);
            foreach (DataResourceKey key in reads)
                _locks.GetOrAdd(key, new ReaderWriterLock()).AcquireReaderLock(Timeout.Infinite);
        }

        /// <summary>
        /// 指定したキーのロックをすべて解除します
        /// </summary>
        /// <param name="reads"></param>
        /// <param name="writes"></param>
        public void UnLock(DataResourceKey[] reads, DataResourceKey[] writes)
        {
            // The dictionary indexer throws KeyNotFoundException for a key that no Lock call ever
            // added.
            foreach (DataResourceKey key in writes)
                _locks[key].ReleaseWriterLock();
            foreach (DataResourceKey key in reads)
                _locks[key].ReleaseReaderLock();
        }
    }
}
