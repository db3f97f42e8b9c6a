namespace cyriZa.Model
{
    /// <summary>
    /// Lqty and LYqty are ints; unset values read as 0.
    /// </summary>
    public class MShippingNoticeSub
    {
        public int Lsuid { get; set; }
        public int LAuid { get; set; }
        public int Lqty { get; set; }
        public int LYqty { get; set; }
    }
}
