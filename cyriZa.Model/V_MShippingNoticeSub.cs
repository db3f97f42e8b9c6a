namespace cyriZa.Model
{
    /// <summary>
    /// Carries Lqty and LYqty as in MShippingNoticeSub, with DQDate kept as text.
    /// </summary>
    public class V_MShippingNoticeSub
    {
        public int LAuid { get; set; }
        public string Lno { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string Pname { get; set; }
        public string DQDate { set; get; }
        public int Lqty { get; set; }
        public int LYqty { get; set; }
    }
}
