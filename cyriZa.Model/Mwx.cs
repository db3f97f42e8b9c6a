namespace cyriZa.Model
{
    /// <summary>
    /// LwxID differs in case from Lwxid on MUsers.
    /// </summary>
    public class Mwx
    {
        public string Lname { get; set; }
        public string LwxID { get; set; }
    }
}
