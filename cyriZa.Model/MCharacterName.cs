namespace cyriZa.Model
{
    /// <summary>
    /// Combines LnameUid and Lnames with the same six Lqx_ flags found on MRoses.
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
