namespace cyriZa.Model
{
    /// <summary>
    /// Pairs item fields named as in MWmsdata with LSName, LSUser, LSYDepName and LFUser. LAuid is
    /// the only int.
    /// </summary>
    public class MWmsdataUse
    {
        public int LAuid { set; get; }
        public string Lepc { set; get; }
        public string Lno { set; get; }
        public string Lclass { set; get; }
        public string LClsTypeName { set; get; }
        public string Lname { set; get; }
        public string Ltype { set; get; }
        public string LGdate { set; get; }
        public string LUse { set; get; }

        public string LSName { set; get; }
        public string LSUser { set; get; }
        public string LSYDepName { set; get; }
        public string LFUser { set; get; }
    }
}
