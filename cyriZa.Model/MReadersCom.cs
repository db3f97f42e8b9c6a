/*
 * Holds one serial reader setting; LCOM and LfBaud are ints and LEnable a bool.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 串口读写器设置
    /// </summary>
    public class MReadersCom
    {
        public int LCOM { get; set; }
        public int LfBaud { get; set; }
        public bool LEnable { get; set; }
    }
}
