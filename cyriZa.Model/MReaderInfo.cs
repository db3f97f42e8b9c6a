/*
 * Pairs an int Handle with the text Lxlh; Handle reads 0 until set.
 */
namespace cyriZa.Model
{
   /// <summary>
   /// 已连接的读写器（句柄及序列号）
   /// </summary>
   public class MReaderInfo
    {
        public int Handle { get; set; }

        public string Lxlh { get; set; }
    }
}
