/*
 * Flat holder for one tag row; unlike MStockView it has Luid and Pname and lacks Cname, Wname,
 * Pno, LUse, LRType and LStatus.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 资产标签视图（盘点查看标签）
   /// </summary>
   public class MStockViewCK
    {
        public int Luid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public string Pname { get; set; }
        public string SupName { get; set; }
        public string LDateTime { get; set; }

    }
}
