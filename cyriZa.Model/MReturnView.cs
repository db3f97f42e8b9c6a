/*
 * Flat holder joining MReturn form values, the LAuid, Lepc, LYSuser, LYDep and LYFuser of
 * MReturnSub, and asset properties into one object.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产归还单视图（单据、明细及资产信息）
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
        /// <summary>
        /// LDepID is an int that reads 0 when unset.
        /// </summary>
        public int LDepID { get; set; }
        public string LClsTypeName { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public string LUse { get; set; }
        public int LStatus { get; set; }
        public string LRemark { get; set; }
        /// <summary>
        /// Named Luser here but LUser in MReturn; since C# names are case-sensitive, a name-based
        /// copy treats them as different properties.
        /// </summary>
        public string Luser { get; set; }
        public string LDate { get; set; }

        public string LYSuser { get; set; }
        public string LYDep { get; set; }
        public string LYFuser { get; set; }
    }
}
