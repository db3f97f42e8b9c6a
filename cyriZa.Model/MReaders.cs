namespace cyriZa.Model
{
    /// <summary>
    /// Lport is a string, so it must be parsed before it is used as a number.
    /// </summary>
    public class MReaders
    {
        public string Lip { get; set; }
        public string Lport { get; set; }
        public int Ltype { get; set; }
        public int Ltypes { get; set; }
        public string Lxlh { get; set; }

        public string Lwz { get; set; }
    }
}
