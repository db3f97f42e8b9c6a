/*
 * Pairs an EPC string with the Lxlh of the reader that reported it.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 读到的标签缓存（EPC及读写器序列号）
    /// </summary>
    public class MTIDCache
    {
        public string EPC { get; set; }
        public string Lxlh { get; set; }
    }
}
