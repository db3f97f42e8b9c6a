namespace cyriZa.Model
{
    /// <summary>
    /// Flat row of MReturn fields, MReturnSub's LAuid, Lepc and three LY fields, and item fields.
    /// Its LDepID is an int while LYDep is text; nothing here ties the two together.
    /// </summary>
    public class MReturnView
    {
        public int Luid { get; set; }
        public int LAuid { get; set; }
        public string LNo { get; set; }
        public string LTUser { get; set; }
        public string LTDate { get; set; }
        public string LReason { get; set; }


        public string Lepc { get; set; }
        public string LWno { get; set; }
        public string Lclass { get; set; }
        public int LDepID { get; set; }
        public string LClsTypeName { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public string LUse { get; set; }
        public int LStatus { get; set; }
        public string LRemark { get; set; }
        public string Luser { get; set; }
        public string LDate { get; set; }

        public string LYSuser { get; set; }
        public string LYDep { get; set; }
        public string LYFuser { get; set; }
    }
}
