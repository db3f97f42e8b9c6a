/*
 * Prepares values for splicing into SQL text: Quote escapes string literals, and Ids reduces an id
 * list to digits and commas.
 */
using System.Linq;

namespace cyriZa.DLL
{
    /// <summary>
    /// SQL文本处理
    /// </summary>
    internal static class SqlText
    {
        /// <summary>
        /// 转义字符串值中的反斜杠和单引号
        /// </summary>
        /// <param name="value">值</param>
        /// <returns>转义后的文本</returns>
        public static string Quote(object value)
        {
            if (value == null)
                return null;
            // Backslashes are doubled, then single quotes are doubled. For example, O'Brien
            // becomes O''Brien and a\b becomes a\\b. A null input returns null.
            return value.ToString().Replace("\\", "\\\\").Replace("'", "''");
        }
        /// <summary>
        /// 只保留ID列表中的数字和逗号
        /// </summary>
        /// <param name="ids">ID集合</param>
        /// <returns>过滤后的ID集合</returns>
        public static string Ids(string ids)
        {
            if (ids == null)
                return null;
            // Every other character is dropped. For example, "1, 2;3" becomes "1,23", and text
            // with no digits becomes an empty string.
            return new string(ids.Where(ch => (ch >= '0' && ch <= '9') || ch == ',').ToArray());
        }
    }
}
