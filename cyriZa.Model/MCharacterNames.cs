/*
 * Pairs an int Luid with the menu text Lnames and holds nothing else.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 权限菜单名称
    /// </summary>
    public class MCharacterNames
    {
        public int Luid { get; set; }
        public string Lnames { get; set; }
    }
}
