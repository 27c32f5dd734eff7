// Stand-in for the MimeMapping package (not served here): the MIME type of a file by its
// extension, from the system's table /etc/mime.types (Debian's media-types).
using System;
using System.Collections.Generic;
using System.IO;

namespace MimeMapping
{
    public static class MimeUtility
    {
        private const string UnknownMimeType = "application/octet-stream";

        private static readonly Lazy<Dictionary<string, string>> TypesByExtension = new Lazy<Dictionary<string, string>>(() =>
        {
            var types = new Dictionary<string, string>(StringComparer.OrdinalIgnoreCase);
            // The table is the system's, so results follow that file's contents and a missing file
            // throws on first use. The MimeMapping package carries its own built-in table instead.
            foreach (var line in File.ReadAllLines("/etc/mime.types"))
            {
                var fields = line.Split(new[] { ' ', '\t' }, StringSplitOptions.RemoveEmptyEntries);
                if (fields.Length < 2 || fields[0].StartsWith("#"))
                    continue;
                for (int i = 1; i < fields.Length; i++)
                    if (!types.ContainsKey(fields[i]))
                        types[fields[i]] = fields[0];
            }
            return types;
        });

        public static string GetMimeMapping(string file)
        {
            var extension = Path.GetExtension(file).TrimStart('.');
            return TypesByExtension.Value.TryGetValue(extension, out var type) ? type : UnknownMimeType;
        }
    }
}
