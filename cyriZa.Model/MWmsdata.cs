/*
 * Mutable holder for one asset record; LClsTypeId and LClsTypeName are both kept, and dates such
 * as LGdate, LCdate and LBXDate are strings.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产信息
    /// </summary>
    public class MWmsdata
    {
        public int Luid { set; get; }
        public string Lno { set; get; }
        public string Lclass { set; get; }
        public string LClsTypeName { set; get; }
        public int LClsTypeId { set; get; }
        public string Lname { set; get; }
        public string Ltype { get; set; }
        public string LGdate { set; get; }
        /// <summary>
        /// 采购金额
        /// </summary>
        public double LAmount { set; get; }
        public string LAcquisition { set; get; }
        public string LHaoHm { set; get; }
        public int LMonths { set; get; }
        public string LUse { set; get; }
        /// <summary>
        /// Lqty, LMonths and LSID are ints that read 0 until set, so a 0 cannot be told apart from
        /// a missing value.
        /// </summary>
        public int Lqty { set; get; }
        public string LCdate { set; get; }
        public int LSID { set; get; }
        public string LHTNo { set; get; }
        public string LBXDate { set; get; }
        public string LXLH { set; get; }
        /// <summary>
        /// LPZ, LXLH and LHTNo are free text with no format checks.
        /// </summary>
        public string LPZ { set; get; }
        public string LRemark { set; get; }
        public string LNewUser { set; get; }
        public string LNewDate { set; get; }
    }
}
