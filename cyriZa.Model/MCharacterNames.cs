namespace cyriZa.Model
{
    /// <summary>
    /// Holds only Luid and Lnames; MCharacterName carries the same Lnames next to an int named
    /// LnameUid.
    /// </summary>
    public class MCharacterNames
    {
        public int Luid { get; set; }
        public string Lnames { get; set; }
    }
}
