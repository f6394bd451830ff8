using System.IO;

namespace Sumo
{
    public static class Directory
    {
        public static string[] GetFiles(string path, string searchPattern, SearchOption searchOption)
        {
            return System.IO.Directory.GetFiles(path, searchPattern, searchOption);
        }

        public static bool Exists(string path)
        {
            return System.IO.Directory.Exists(path);
        }
    }
}
