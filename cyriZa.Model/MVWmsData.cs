/*
 * Flat holder for one asset row joined with Cname, Wname, Pname, Pno and SupName text; it has no
 * setter logic, so computed-looking values such as days and DQDate hold only what is assigned.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产信息视图
    /// </summary>
    public class MVWmsData
    {
        public int Luid { set; get; }
        public string Lno { set; get; }
        public string Lclass { set; get; }
        public string Lname { set; get; }
        public string Ltype { set; get; }
        public int Lqty { set; get; }
        public string LGdate { set; get; }
        public string LRKDate { set; get; }
        public string Cname { set; get; }
        public string Wname { set; get; }
        public string Pname { set; get; }
        public string Pno { set; get; }
        /// <summary>
        /// LAmount is a double, so sums can carry binary rounding, e.g. 0.1 plus 0.2 gives
        /// 0.30000000000000004.
        /// </summary>
        public double LAmount { set; get; }
        public string LAcquisition { set; get; }
        public string LHaoHm { set; get; }
        public string LUse { set; get; }
        public string SupName { set; get; }
        public string LXLH { set; get; }
        public string LBXDate { set; get; }

        public int LStatus { set; get; }
        public string LRemark { set; get; }
        public string LNewUser { set; get; }
        public string LNewDate { set; get; }

        /// <summary>
        /// 使用状态
        /// </summary>
        public int LSYStatus { set; get; }
        public int LMonths { set; get; }
        /// <summary>
        /// days and LMonths are ints and DQDate is text; this class does not derive any of them
        /// from another.
        /// </summary>
        public int days { set; get; }
        public string DQDate { set; get; }
    }
}
