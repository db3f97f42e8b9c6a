/*
 * Pairs an int Luid with the text LName and holds nothing else.
 */
namespace cyriZa.Model
{
  /// <summary>
  /// 打印模板
  /// </summary>
  public  class MTemplate
    {
        public int Luid { get; set; }
        public string LName { get; set; }
    }
}
