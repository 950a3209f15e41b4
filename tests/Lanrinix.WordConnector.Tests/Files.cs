using System;
using System.IO;

namespace Lanrinix.WordConnector.Tests
{
    /// <summary>Files that the tests write in a temporary folder.</summary>
    static class Files
    {
        static readonly string folder = Path.Combine(Path.GetTempPath(), "WordConnector Tests " + Guid.NewGuid().ToString("N"));

        /// <summary>A path in the folder, which is made on first use.</summary>
        public static string PathOf(string name)
        {
            Directory.CreateDirectory(folder);
            return Path.Combine(folder, name);
        }

        /// <summary>A template in the stand-ins' text format, one line a paragraph.</summary>
        public static string Template(params string[] lines)
        {
            string path = PathOf(Guid.NewGuid().ToString("N") + ".txt");
            File.WriteAllText(path, string.Join("\n", lines) + "\n");
            return path;
        }
    }
}
