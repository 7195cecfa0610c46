namespace Tools
{
    public static class FilePathHelper
    {
        /// <summary>The path without the file's extension: "ui/a.b/c.png" gives "ui/a.b/c".</summary>
        public static string RemoveExName(string path)
        {
            int dot = path.LastIndexOf('.');
            return dot > LastSeparator(path) ? path.Substring(0, dot) : path;
        }

        /// <summary>The file name with its extension: "Windows/ui/a.ab" gives "a.ab".</summary>
        public static string GetFileName(string relPath)
        {
            return relPath.Substring(LastSeparator(relPath) + 1);
        }

        private static int LastSeparator(string path)
        {
            return path.LastIndexOfAny(new[] { '/', '\\' });
        }
    }
}
