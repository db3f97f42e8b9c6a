/*
 * Flat holder for one tag row joined with asset text; Cname, Wname and Pno sit beside SupName, and
 * only LAuid and LStatus are ints, reading 0 until set.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 资产标签明细视图
   /// </summary>
   public class MStockView
    {
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public string Cname { get; set; }
        public string Wname { get; set; }
        public string Pno { get; set; }
        public string LUse { get; set; }
        public string SupName { get; set; }
        /// <summary>
        /// LDateTime is a string, so no date format is checked.
        /// </summary>
        public string LDateTime { get; set; }
        public string LRType { get; set; }
        public int LStatus { get; set; }
    }
}
