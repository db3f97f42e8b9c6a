/*
 * Flat holder for one tag joined with asset and use values; LSUser, LSYDepName and LFUser share
 * names with MStock, while LSName has no counterpart there.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产标签及使用信息
    /// </summary>
    public class MWmsdataUse
    {
        /// <summary>
        /// LAuid is the only int; every other property is a string.
        /// </summary>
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
