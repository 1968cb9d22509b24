using System;
using System.Diagnostics;
using System.Text;
using System.Threading.Tasks;

namespace BriroVia.ProcessOperator
{
    /// <summary>
    /// Starts programs and sends key strokes for the operations.
    /// </summary>
    public partial class Client
    {
        public string S64Encode(string text)
        {
            return Convert.ToBase64String(Encoding.UTF8.GetBytes(text ?? ""));
        }

        /// <summary>
        /// Runs the program, waits for it to end and returns what it wrote to its standard output.
        /// </summary>
        public async Task<string> ExecuteProgramWithGettingSTDOUT(string path, string args)
        {
            var psi = new ProcessStartInfo(path, args)
            {
                UseShellExecute = false,
                RedirectStandardOutput = true,
                CreateNoWindow = true,
                StandardOutputEncoding = Encoding.UTF8,
            };
            using var p = Process.Start(psi);
            string output = await p.StandardOutput.ReadToEndAsync().ConfigureAwait(false);
            await Task.Run(() => p.WaitForExit()).ConfigureAwait(false);
            return output;
        }
    }
}
