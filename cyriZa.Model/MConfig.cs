namespace cyriZa.Model
{
    /// <summary>
    /// LISReview defaults to false when a new MConfig is created.
    /// </summary>
    public class MConfig
    {
        public string LTitle { set; get; }
        public string LPrefix { set; get; }
        public bool LISReview { set; get; }
    }
}
