/*
 * Detail row holder with the same six properties as MReturnSub; LYSuser, LYDep and LYFuser are
 * strings with no checks.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 资产报废单明细
   /// </summary>
   public class MScrappedSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string LYSuser { get; set; }
        public string LYDep { get; set; }
        public string LYFuser { get; set; }
    }
}
