/*
 * Pairs a name with an LwxID string and holds nothing else.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 微信ID
    /// </summary>
    public class Mwx
    {
        public string Lname { get; set; }
        public string LwxID { get; set; }
    }
}
