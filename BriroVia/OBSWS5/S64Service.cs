/*
 * Builds an authentication string from a password, a salt and a challenge. It hashes password plus
 * salt with SHA-256, Base64-encodes the hash, appends the challenge, then hashes and
 * Base64-encodes once more. Strings become bytes through the encoding named at construction.
 * SceneNameAndSceneItemId is an unrelated pair of strings.
 */
using System;
using System.Security.Cryptography;
using System.Text;

namespace BriroVia.OBSWS5
{
    internal class SceneNameAndSceneItemId
    {
        public string SceneName { get; set; }
        public string SceneItemId { get; set; }
    }

    internal class S64Service
    {
        private readonly System.Text.Encoding enc;
        private readonly System.Security.Cryptography.SHA256 sha256 =  new SHA256CryptoServiceProvider();

        /// <summary>
        /// Encoding.GetEncoding throws ArgumentException when the name matches no known encoding.
        /// </summary>
        public S64Service(string _enc)
        {
            enc = Encoding.GetEncoding(_enc);
        }

        public string GetAuthKey(string _rawPassword, string _salt, string _challenge)
        {
            var passwordAndSalt = _rawPassword + _salt;
            var secretAndChallenge = Encode(sha256.ComputeHash(GetBytes(passwordAndSalt))) + _challenge;
            return Encode(sha256.ComputeHash(GetBytes(secretAndChallenge)));
        }

        private byte[] GetBytes(string str)
        {
            return enc.GetBytes(str);
        }

        private string Encode(byte[] _bytes)
        {
            return Convert.ToBase64String(_bytes);
        }
    }
}
