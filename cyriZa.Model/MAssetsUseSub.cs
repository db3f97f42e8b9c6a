/*
 * Detail row holder; LAuid and Lepc reappear by name in MAssetsUseView.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产领用单明细
    /// </summary>
    public class MAssetsUseSub
    {
        public int Lsuid { get; set; }
        public string Lepc { get; set; }
        public int LAuid { get; set; }
    }
}
