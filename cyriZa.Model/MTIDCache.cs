namespace cyriZa.Model
{
    /// <summary>
    /// Pairs an EPC with Lxlh; the class itself enforces no uniqueness.
    /// </summary>
    public class MTIDCache
    {
        public string EPC { get; set; }
        public string Lxlh { get; set; }
    }
}
