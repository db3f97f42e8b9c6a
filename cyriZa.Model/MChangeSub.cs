/*
 * Detail row holder; it adds LYSuser to the Lsuid, LAuid and Lepc trio.
 */
namespace cyriZa.Model
{
  /// <summary>
  /// 资产变更单明细
  /// </summary>
  public class MChangeSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string LYSuser { get; set; }
    }
}
