namespace cyriZa.Model
{
    /// <summary>
    /// Holds one Lepc with two int ids that read 0 when never assigned.
    /// </summary>
    public class MAssetsBorrowSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public string Lepc { get; set; }
    }
}
