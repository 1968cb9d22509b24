/*
 * Produces the lowercase hexadecimal SHA-256 digest of a string's UTF-8 bytes.
 */
using System.Text;

namespace TE3BaseLibraries
{
    public static class HashUtil
    {
        public static string GetSha256Hex(string input)
        {
            //if string is empty, input empty character.
            if (string.IsNullOrEmpty(input))
                input = "";

            // Null has already been mapped to "", so null and empty input produce the same digest.
            var bytes = Encoding.UTF8.GetBytes(input);

            using (var sha = new System.Security.Cryptography.SHA256Managed())
            {
                var hash = sha.ComputeHash(bytes);
                StringBuilder sb = new StringBuilder(hash.Length * 2);
                foreach (byte b in hash)
                {
                    // "x2" writes two lowercase hex digits per byte, so the 32-byte hash becomes a
                    // 64-character string.
                    sb.Append(b.ToString("x2"));
                }
                return sb.ToString();
            }
        }

    }
}
