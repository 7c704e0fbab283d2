using System;

namespace CampaignEditor.Models.Services
{
    /// <summary>
    /// エンティティサービス
    /// </summary>
    public interface IEntityService
    {
    }

    /// <summary>
    /// エンティティサービスです。プロキシを通じて呼び出されます。
    /// </summary>
    public class EntityService : MarshalByRefObject, IEntityService
    {
        /// <summary>
        /// コンストラクタ
        /// </summary>
        /// <param name="factory"></param>
        /// <param name="store"></param>
        public EntityService(IEntityServiceFactory factory, IEntityStore store)
        {
            this.Factory = factory;
            this.Store = store;
        }

        /// <summary>
        /// Entity系のサービスのファクトリ
        /// </summary>
        protected IEntityServiceFactory Factory { get; }

        /// <summary>
        /// エンティティの格納先
        /// </summary>
        protected IEntityStore Store { get; }
    }
}
