/*
 * Mutable holder for one cargo area; Lmj and Lrn are strings rather than numbers, and LEnabled is
 * false until set.
 */
namespace cyriZa.Model
{
  /// <summary>
  /// 货区
  /// </summary>
  public  class MCargoarea
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public string Lprincipal { get; set; }
        public string Lmj { get; set; }
        public string Lrn { get; set; }
        public string Laddress { get; set; }
        public string Lreamrk { get; set; }
        public bool LEnabled { get; set; }
    }
}
