/*
 * Mutable holder for one stocktake form; the department is carried as both LDepId and LDepName,
 * and LPdate and LdateTime are plain strings.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 盘点单
    /// </summary>
    public class MInventory
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
        public string Ltype { get; set; }
        public string LPdate { get; set; }
        public int LDepId { get; set; }
        public string LDepName { get; set; }
        public string LRemark { get; set; }
        public string Luser { get; set; }
        public string LdateTime { get; set; }
    }
}
