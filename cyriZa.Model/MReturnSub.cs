namespace cyriZa.Model
{
    /// <summary>
    /// Adds three text fields per row: LYSuser, LYDep and LYFuser.
    /// </summary>
    public class MReturnSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
        public string LYSuser { get; set; }
        public string LYDep { get; set; }
        public string LYFuser { get; set; }

    }
}
