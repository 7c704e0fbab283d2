// Stand-in for the ForEach extension of the Unity.Interception package, which the package
// registry does not serve. Only the member that this project calls is here.
using System;
using System.Collections.Generic;

namespace Unity.Interception.Utilities
{
    /// <summary>
    /// シーケンスの拡張メソッドを提供します。
    /// </summary>
    public static class EnumerableExtensions
    {
        /// <summary>
        /// シーケンスの各要素に対して指定した処理を実行します。
        /// </summary>
        public static void ForEach<T>(this IEnumerable<T> sequence, Action<T> action)
        {
            foreach (var item in sequence) {
                action(item);
            }
        }
    }
}
