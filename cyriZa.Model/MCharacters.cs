/*
 * Mutable holder for one role; LEnabled reads false and LDescription null until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 角色
    /// </summary>
    public class MCharacters
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public bool LEnabled { get; set; }
        public string LDescription { get; set; }
    }
}
