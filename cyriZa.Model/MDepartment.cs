/*
 * Mutable holder for one department; Lluid is a second int beside Luid, and LStatus is an int, not
 * a bool.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 部门
    /// </summary>
    public class MDepartment
    {
        public int Luid { set; get; }
        public int Lluid { set; get; }
        public string Lname { set; get; }
        public string LPrincipal { set; get; }
        public string LPhone { set; get; }
        public string LRemark { set; get; }
        public int LStatus { set; get; }

    }
}
