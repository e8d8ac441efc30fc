/*
 * Increments a numeric ID and keeps its width, so "0109" gives "0110", but "99" grows to "100".
 */
namespace Gleaner.Common
{
    public class Format
    {
        /// <summary>
        /// 下一个同长度的ID, "00" -> "01", "0109" -> "0110"
        /// </summary>
        public static string IncreaseID(string id)
        {
            return (long.Parse(id) + 1).ToString().PadLeft(id.Length, '0');
        }
    }
}
