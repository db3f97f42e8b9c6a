namespace cyriZa.Model
{
    /// <summary>
    /// LCOM and LfBaud are ints; LEnable stays false until set.
    /// </summary>
    public class MReadersCom
    {
        public int LCOM { get; set; }
        public int LfBaud { get; set; }
        public bool LEnable { get; set; }
    }
}
