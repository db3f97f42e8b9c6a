namespace cyriZa.Model
{
    /// <summary>
    /// Holds two int ids and six Lqx_ flags; the flags are all false until set.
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
