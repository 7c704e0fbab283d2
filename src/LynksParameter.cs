namespace YahooCampaignEditor
{
    /// <summary>
    /// Lynks操作の可否の判定に利用するパラメータ
    /// </summary>
    public class LynksParameter
    {
    }
}
