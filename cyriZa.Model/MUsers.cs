/*
 * Mutable holder for one user; Lrose is an int, and LStatus is a bool here rather than the int
 * used by other classes, reading false until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 用户
    /// </summary>
    public class MUsers
    {
        public int Luid { get; set; }
        public string Ltid { get; set; }
        public string Lno { get; set; }
        public int Lrose { get; set; }
        public string Lname { get; set; }
        public string Lpwd { get; set; }
        public string Lwxid { get; set; }
        public string LRemark { get; set; }
        public bool LStatus { get; set; }
    }
}
