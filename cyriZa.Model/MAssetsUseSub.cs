namespace cyriZa.Model
{
    /// <summary>
    /// Same three fields as MAssetsBorrowSub, declared in a different order.
    /// </summary>
    public class MAssetsUseSub
    {
        public int Lsuid { get; set; }
        public string Lepc { get; set; }
        public int LAuid { get; set; }
    }
}
