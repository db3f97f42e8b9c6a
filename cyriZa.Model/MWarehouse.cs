/*
 * Mutable holder for one warehouse; Lmj, LHJCount, LEmployee and LAssets are strings, while Luid
 * and LCuid are ints and LEnabled is false until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 仓库
    /// </summary>
    public class MWarehouse
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public string Lprincipal { get; set; }
        public string Lmj { get; set; }
        public string LHJCount { get; set; }
        public string LEmployee { get; set; }
        public string LAssets { get; set; }
        public int LCuid { get; set; }
        public string Lremark { get; set; }
        public bool LEnabled { get; set; }
    }
}
