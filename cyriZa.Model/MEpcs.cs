/*
 * Holds one tag row; EPC and Lno are both strings, so no length or format is checked.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 资产标签
    /// </summary>
    public class MEpcs
    {
        public int Luid { set; get; }
        public string EPC { set; get; }
        public string Lno { set; get; }
        public string Lname { set; get; }
        public string Ltype { get; set; }
    }
}
