using System.Text.RegularExpressions;

namespace Sumo
{
    public static class RegEx
    {
        public static MatchCollection GetMatches(string input, string pattern, RegexOptions options)
        {
            return Regex.Matches(input, pattern, options);
        }
    }
}
