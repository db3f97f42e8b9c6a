namespace cyriZa.Model
{
  /// <summary>
  /// Per-row record that adds LYSuser to the usual LAuid and Lepc.
  /// </summary>
  public class MChangeSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string LYSuser { get; set; }
    }
}
