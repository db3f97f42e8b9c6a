/*
 * Plain data holder for a warehouse row with its cargo-area id and name. All eleven properties are
 * public read-write, so WarehouseBase can map each one to a same-named column, with Luid as the
 * key.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 仓库（含所属货区名称）
    /// </summary>
    public class MCargoareaWarehouse
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public string Lprincipal { get; set; }
        public string Lmj { get; set; }
        public string LHJCount { get; set; }
        public string LEmployee { get; set; }
        public string LAssets { get; set; }
        public int LCuid { get; set; }
        public string LCname { get; set; }
        public string Lremark { get; set; }
        public bool LEnabled { get; set; }
    }
}
