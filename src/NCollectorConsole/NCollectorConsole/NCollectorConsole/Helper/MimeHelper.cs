/*
 * Fills a map from a space-separated text file, keying each line's first word to its last; later
 * duplicate keys overwrite earlier ones.
 */
namespace NCollector.Helper
{
    public static class MimeHelper
    {
        private static readonly Dictionary<string, string> _mimeTypes = [];

        public static void Init(string file) => File.ReadLines(file).Select(line => line.Split(' ')).ToList().ForEach(parts => _mimeTypes[parts[0]] = parts[^1]);
    }
}
