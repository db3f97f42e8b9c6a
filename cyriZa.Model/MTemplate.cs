namespace cyriZa.Model
{
  /// <summary>
  /// Uses LName with a capital N, unlike Lname elsewhere.
  /// </summary>
  public  class MTemplate
    {
        public int Luid { get; set; }
        public string LName { get; set; }
    }
}
