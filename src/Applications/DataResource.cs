/*
 * Defines the resources a service method can touch, and two method-only attributes, Read and
 * Write, that list which of those resources the method reads or writes. Both constructors take a
 * params array, so one attribute can name several resources.
 */
using System;

namespace CampaignEditor.Applications
{
    /// <summary>
    /// サービスが読み書きするデータのリソース
    /// </summary>
    public enum DataResource
    {
        Account,
        CodeMaster
    }

    /// <summary>
    /// サービスのメソッドが読み込むリソースを指定します。
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class ReadAttribute : Attribute
    {
        public ReadAttribute(params DataResource[] resources)
        {
            // With no arguments the params array is empty, not null.
            this.Resources = resources;
        }

        /// <summary>
        /// 読み込むリソース
        /// </summary>
        public DataResource[] Resources { get; }
    }

    /// <summary>
    /// サービスのメソッドが書き込むリソースを指定します。
    /// </summary>
    [AttributeUsage(AttributeTargets.Method)]
    public class WriteAttribute : Attribute
    {
        public WriteAttribute(params DataResource[] resources)
        {
            this.Resources = resources;
        }

        /// <summary>
        /// 書き込むリソース
        /// </summary>
        public DataResource[] Resources { get; }
    }
}
