using System.Collections.Generic;

namespace CampaignEditor.Models
{
    /// <summary>
    /// キャンペーンエディタです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface ICampaignEditor
    {
        /// <summary>
        /// 現在操作しているアカウントのIDを取得します。
        /// </summary>
        long CurrentAccountId { get; }

        /// <summary>
        /// 計測タグが一つ以上存在するかどうかを判定します。
        /// </summary>
        bool HasConversionTracker();

        /// <summary>
        /// 地域の一覧を取得します。
        /// </summary>
        Dictionary<string, string> GetGeographicLocation();
    }

    /// <summary>
    /// 設定Propertyです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface ICampaignEditorProperty
    {
    }

    /// <summary>
    /// 上限値パラメータです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface ISsCampaignEditorParameter
    {
    }

    /// <summary>
    /// URL管理オブジェクトです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface IUrlManager
    {
    }

    /// <summary>
    /// エンティティの格納先です。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface IEntityStore
    {
    }
}
