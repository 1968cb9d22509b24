using BriroVia.VTS.Request;
using System;
using System.IO;
using System.Text.Json.Serialization;

namespace BriroVia.VTS
{
    /// <summary>
    /// VTube Studio Plugin Information.
    /// </summary>
    public class PluginInfo : AuthTokenData
    {
        /// <summary>
        /// Kept separate from AuthenticationToken, which the client fills and sends. This value is
        /// never serialized.
        /// </summary>
        [JsonIgnore] protected string _authToken = "";
        /// <summary>
        /// VTube Studio Authentication Token.
        /// </summary>
        [JsonIgnore] public string AuthToken { get { return _authToken; } set { _authToken = value; } }

        /// <summary>
        /// Load Plugin Icon From File.
        /// </summary>
        /// <param name="path">Target File Path.</param>
        public void LoadIconFromFile(string path)
        {
            try
            {
                // A missing file leaves the current icon unchanged and raises no error.
                if (File.Exists(path))
                {
                    _pluginIcon = S64Service.ReadWithEncode(path);
                }
            }
            catch (Exception)
            {
                throw;
            }
        }
    }
}
