/*
 * Flat holder repeating the MAssetsService header properties, the LAuid, Lepc, LGHDate and
 * LJYStatus of MAssetsServiceSub, and asset properties, so one object carries a joined row.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产维修单视图（单据、明细及资产信息）
    /// </summary>
    public class MAssetsServiceView
    {
        public int  Luid { get; set; }
        public int LAuid { get; set; }
        public string LNo { get; set; }
        public string LWUser { get; set; }
        public string LWDate { get; set; }
        public string LWRea { get; set; }
        public string LGHDate { get; set; }

        public string Lepc { get; set; }
        public string LWno { get; set; }
        public string Lclass { get; set; }

        public int LClsTypeId { get; set; }
        public string LClsTypeName { get; set; }
        public string Lname { get; set; }
        public string Ltype { get; set; }
        public string LGdate { get; set; }
        public string LUse { get; set; }
        /// <summary>
        /// Two separate int statuses sit side by side, LStatus and LJYStatus; both read 0 until
        /// set.
        /// </summary>
        public int LStatus { get; set; }
        public int LJYStatus { get; set; }
        public string LReamrk { get; set; }
        public string Luser { get; set; }
        public string LDate { get; set; }
    }
}
