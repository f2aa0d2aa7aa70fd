/*
 * Chooses the encoding to read a text file with: a byte-order mark decides first, then a strict
 * UTF-8 decode of all the bytes, with defaultEncoding as the fallback.
 */
using System.IO;
using System.Text;

namespace LiLA
{
    internal static class TextFileEncodingDetector
    {
        /// <summary>
        /// The encoding named by the file's byte-order mark; without one UTF-8 when the bytes are
        /// valid UTF-8, else defaultEncoding.
        /// </summary>
        internal static Encoding DetectTextFileEncoding(string path, Encoding defaultEncoding)
        {
            var bytes = File.ReadAllBytes(path);
            // UTF-32 is tried before UTF-16 because its little-endian mark FF FE 00 00 begins with
            // the UTF-16 little-endian mark FF FE.
            foreach (var enc in new Encoding[] { Encoding.UTF8, Encoding.UTF32, Encoding.Unicode, Encoding.BigEndianUnicode })
            {
                var bom = enc.GetPreamble();
                if (bytes.Length >= bom.Length && StartsWith(bytes, bom))
                    return enc;
            }
            try
            {
                // Throws on the first invalid byte sequence; an empty file matches no mark and
                // passes here, so it yields UTF-8.
                new UTF8Encoding(false, true).GetString(bytes);
                return Encoding.UTF8;
            }
            catch (DecoderFallbackException)
            {
                return defaultEncoding;
            }
        }

        private static bool StartsWith(byte[] bytes, byte[] prefix)
        {
            for (int i = 0; i < prefix.Length; i++)
                if (bytes[i] != prefix[i])
                    return false;
            return true;
        }
    }
}
