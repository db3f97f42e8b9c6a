/*
 * Detail row holder; unlike MAssetsBorrowSub it also carries LGHDate as text and LJYStatus as an
 * int that reads 0 until set.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 资产维修单明细
   /// </summary>
   public  class MAssetsServiceSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string LGHDate { get; set; }
        public int LJYStatus { get; set; }
    }
}
