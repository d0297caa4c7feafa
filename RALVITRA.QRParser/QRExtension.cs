/*
 * Adds a string extension that forces text to exactly the given width.
 */
namespace RALVITRA.QRParser
{
    public static class QRExtension
    {
        public static string PadRightExact(this string str, int totalWidth, char paddingChar = ' ')
        {
            if (str == null || totalWidth < 0) { return str; }
            // Longer input is cut and shorter input padded: "abcdef" at width 4 gives "abcd", and
            // "ab" gives "ab" plus two spaces.
            if (str.Length > totalWidth) { return str.Substring(0, totalWidth); }
            return str.PadRight(totalWidth, paddingChar);
        }
    }
}
