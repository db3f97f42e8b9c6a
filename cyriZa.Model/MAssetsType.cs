/*
 * Mutable holder for one asset category; Lluid sits beside Luid as a second int, and every other
 * property except LStatus is free text.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 资产分类
   /// </summary>
   public  class MAssetsType
    {
        public int Luid { get; set; }
        public int Lluid { get; set; }
        public string Lname { get; set; }
        public string Ljczl { get; set; }
        public string LUnit { get; set; }
        public string Lzj { get; set; }
        public string Lxz { get; set; }
        public string LRemark { get; set; }
        public int LStatus { get; set; }
    }
}
