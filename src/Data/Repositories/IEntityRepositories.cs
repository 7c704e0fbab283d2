namespace CampaignEditor.Data.Repositories
{
    /// <summary>
    /// エンティティのリポジトリです。利用側のプログラムがコンテナに登録します。
    /// </summary>
    public interface IEntityRepositories
    {
    }
}
