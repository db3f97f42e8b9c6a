/*
 * Mutable holder for one borrowing form header with no constructor or checks; unset strings stay
 * null and Luid stays 0.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产借用单
    /// </summary>
    public class MAssetsBorrow
    {
        public int Luid { get; set; }
        public string LNo { get; set; }
        public string LJYUser { get; set; }
        /// <summary>
        /// LJYDate, LGHDate and LDate are strings; nothing here parses or orders them as dates.
        /// </summary>
        public string LJYDate { get; set; }
        public string LJYRea { get; set; }
        public string LGHDate { get; set; }
        public string LReamrk { get; set; }
        public string Luser { get; set; }
        public string LDate { get; set; }
    }
}
