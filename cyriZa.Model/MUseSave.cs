namespace cyriZa.Model
{
    /// <summary>
    /// Declared as MUseSave, not after its file name; pairs an EPC with LAuid.
    /// </summary>
    public class MUseSave
    {
        public string EPC { get; set; }
        public int LAuid { get; set; }
    }
}
