/*
 * Holds the six permission flags of MRoses with the menu text Lnames in place of Lcuid; each flag
 * is false until set.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 角色的菜单权限（含菜单名称）
    /// </summary>
    public class MCharacterName
    {
        public int LnameUid { get; set; }
        public string Lnames { get; set; }

        public bool Lqx_in { get; set; }
        public bool Lqx_up { get; set; }
        public bool Lqx_de { get; set; }
        public bool Lqx_cx { get; set; }
        public bool Lqx_sh { get; set; }
        public bool Lqx_fsh { get; set; }
    }
}
