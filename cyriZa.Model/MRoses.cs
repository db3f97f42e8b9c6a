/*
 * Holds the ints Lcuid and LnameUid with six bool permission flags; a new instance grants nothing,
 * since every flag starts false.
 */
namespace cyriZa.Model
{
    /// <summary>
    /// 角色权限
    /// </summary>
    public class MRoses
    {
        public int Lcuid { get; set; }
        public int LnameUid { get; set; }
        public bool Lqx_in { get; set; }
        public bool Lqx_up { get; set; }
        public bool Lqx_de { get; set; }
        public bool Lqx_cx { get; set; }
        public bool Lqx_sh { get; set; }
        public bool Lqx_fsh { get; set; }
    }
}
