/*
 * Detail row holder; LSuid is capitalised unlike the Lsuid of the other detail classes.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 盘点单明细
   /// </summary>
   public class MInventorySub
    {
        public int LSuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public int LStatus { get; set; }
    }
}
