/*
 * Reads a whole file into memory and returns its Base64 text; a five-byte file gives eight
 * characters.
 */
using static System.Convert;
using System.IO;

namespace BriroVia.VTS
{
    static class S64Service
    {
        public static string ReadWithEncode(string filePath)
        {
            return ToBase64String(File.ReadAllBytes(filePath));
        }
    }
}
