/*
 * Holds one network reader setting; Lport is a string, while Ltype and Ltypes are ints that read 0
 * until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 网口读写器设置
    /// </summary>
    public class MReaders
    {
        public string Lip { get; set; }
        public string Lport { get; set; }
        public int Ltype { get; set; }
        public int Ltypes { get; set; }
        public string Lxlh { get; set; }

        public string Lwz { get; set; }
    }
}
