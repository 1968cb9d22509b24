using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Linq;
using System.Runtime.InteropServices;
using System.Text;
using System.Threading.Tasks;
using System.Windows.Forms;

namespace BriroVia.ProcessOperator
{
    /// <summary>
    /// Starts programs and sends key strokes for the operations.
    /// </summary>
    public partial class Client
    {
        public delegate void POHandler(object sender, ErrorArgs e);
        public event POHandler OnError;

        [DllImport("user32.dll")]
        private static extern bool SetForegroundWindow(IntPtr hWnd);

        public Client()
        {
        }

        /// <summary>
        /// Starts the program and does not wait for it.
        /// </summary>
        public async Task ExecuteProgramSimple(string path, string args)
        {
            try
            {
                await Task.Run(() => Process.Start(new ProcessStartInfo(path, args) { UseShellExecute = false })).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCode.ExecuteFileError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }

        /// <summary>
        /// Titles of the processes' main windows, empty ones left out.
        /// </summary>
        public async Task<List<string>> GetWindowTitleList()
        {
            try
            {
                return await Task.Run(() => Process.GetProcesses().Select(p => p.MainWindowTitle).Where(t => !string.IsNullOrEmpty(t)).ToList()).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCode.GenericError, Message = e.Message, StackTrace = e.StackTrace });
                return new List<string>();
            }
        }

        /// <summary>
        /// Brings the Animaze window to the front and presses the key there.
        /// </summary>
        public async Task SendKeyForAnimazeDesktop(char key, OptionalKeys mods)
        {
            try
            {
                await Task.Run(() =>
                {
                    var animaze = Process.GetProcesses().FirstOrDefault(p => p.ProcessName.StartsWith("Animaze") && p.MainWindowHandle != IntPtr.Zero);
                    if (animaze == null) throw new InvalidOperationException("Animaze window not found.");
                    SetForegroundWindow(animaze.MainWindowHandle);
                    SendKeys.SendWait(ToSendKeys(char.ToLowerInvariant(key).ToString(), mods));
                }).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCode.SendKeyError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }

        /// <summary>
        /// Presses the keys in the foreground window.
        /// </summary>
        public async Task SendKeyStroke(PomKeys keys)
        {
            try
            {
                await Task.Run(() => SendKeys.SendWait(string.Concat(keys.MainKey.Split(' ').Select(k => ToSendKeys(k, keys.OptionalKeys))))).ConfigureAwait(false);
            }
            catch (Exception e)
            {
                OnError?.Invoke(this, new ErrorArgs() { Code = ErrorCode.SendKeyError, Message = e.Message, StackTrace = e.StackTrace });
            }
        }

        /// <summary>
        /// One key in SendKeys syntax with its modifiers: ("a", Ctrl|Shift) gives "+^a", "ENTER"
        /// gives "{ENTER}". None and 0 both mean no modifier.
        /// </summary>
        private static string ToSendKeys(string key, OptionalKeys mods)
        {
            return (mods.HasFlag(OptionalKeys.Shift) ? "+" : "")
                + (mods.HasFlag(OptionalKeys.Ctrl) ? "^" : "")
                + (mods.HasFlag(OptionalKeys.Alt) ? "%" : "")
                + (key.Length == 1 ? key : "{" + key + "}");
        }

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
