using System;
using System.Diagnostics;
using System.Runtime.Remoting.Messaging;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// サービス呼び出しのログを System.Diagnostics.Trace に出力します。
    /// </summary>
    public class LogService
    {
        /// <summary>
        /// プロセスで一つのインスタンスを返します。
        /// </summary>
        public static LogService Instance { get; } = new LogService();

        /// <summary>
        /// サービスの呼び出しを情報として出力します。
        /// </summary>
        /// <param name="callMessage"></param>
        public void InfoServiceCall(IMethodCallMessage callMessage)
        {
            Trace.TraceInformation("{0}.{1}", callMessage.MethodBase.DeclaringType?.FullName, callMessage.MethodName);
        }

        /// <summary>
        /// サービスの呼び出しで発生した例外をエラーとして出力します。
        /// </summary>
        /// <param name="callMessage"></param>
        /// <param name="ex"></param>
        public void ErrorServiceCall(IMethodCallMessage callMessage, Exception ex)
        {
            // MethodBase.Invoke wraps the service's own exception.
            var error = ex.InnerException ?? ex;
            Trace.TraceError("{0}.{1}: {2}", callMessage.MethodBase.DeclaringType?.FullName, callMessage.MethodName, error);
        }
    }
}
