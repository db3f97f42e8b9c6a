namespace cyriZa.Model
{
    /// <summary>
    /// Borrow document record; LJYDate, LGHDate and LDate are strings, so no date format is checked
    /// here.
    /// </summary>
    public class MAssetsBorrow
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LJYUser { get; set; }
        public string LJYDate { get; set; }
        public string LJYRea { get; set; }
        public string LGHDate { get; set; }
        public string LReamrk { get; set; }
        public string Luser { get; set; }
        public string LDate { get; set; }
    }
}
