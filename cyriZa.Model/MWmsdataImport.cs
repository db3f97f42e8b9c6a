namespace cyriZa.Model
{
    /// <summary>
    /// A name and value pair, both plain strings with no typing.
    /// </summary>
    public class MWmsdataImport
    {
       public string Lname { get; set; }
        public string Lval { get; set; }
    }
}
