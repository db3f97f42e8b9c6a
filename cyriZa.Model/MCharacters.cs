namespace cyriZa.Model
{
    /// <summary>
    /// LEnabled is false for a new instance until explicitly set.
    /// </summary>
    public class MCharacters
    {
        public int Luid { get; set; }
        public string Lname { get; set; }
        public bool LEnabled { get; set; }
        public string LDescription { get; set; }
    }
}
