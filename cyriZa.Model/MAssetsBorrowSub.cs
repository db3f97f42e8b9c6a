/*
 * Detail row holder; its LAuid and Lepc names reappear in MAssetsBorrowView.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产借用单明细
    /// </summary>
    public class MAssetsBorrowSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
    }
}
