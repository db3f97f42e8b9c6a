/*
 * Mutable holder for one supplier; every property but the int Luid is a string, so contact and
 * date values carry no format checks.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 供应商
    /// </summary>
    public class MSuppliers
    {
        public int Luid { get; set; }
        public string Lno { get; set; }
         public string Lname { get; set; }
        public string Lbuyer { get; set; }
        public string Lsource { get; set; }
        public string LContact { get; set; }
        public string LAddress{ get; set; }
        public string LRemark { get; set; }
        public string LNewUser { get; set; }
        public string LNewDate { get; set; }
    }
}
