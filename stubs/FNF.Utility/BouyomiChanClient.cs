// A small replacement for BouyomiChan's client library FNF.Utility (not served by the package
// registry): the members the program calls, talking to BouyomiChan over its TCP command port
// (127.0.0.1:50001), one connection per command, little endian.
using System;
using System.IO;
using System.Net.Sockets;
using System.Text;

namespace FNF.Utility
{
    /// <summary>
    /// BouyomiChan's voices by number; Default (0) is the voice chosen in BouyomiChan.
    /// </summary>
    public enum VoiceType
    {
        Default, Female1, Female2, Male1, Male2, Imd1, Robot1, Machine1, Machine2
    }

    public class ErrorArgs
    {
        public string Message { get; set; }
        public string StackTrace { get; set; }
    }

    public class BouyomiChanClient : IDisposable
    {
        public delegate void BouyomiErrorHandler(object sender, ErrorArgs e);
        public event BouyomiErrorHandler OnBouyomiError;

        private const short CommandTalk = 0x0001;
        private const short CommandPause = 0x0010;
        private const short CommandResume = 0x0020;
        private const short CommandGetPause = 0x0110;

        private const string Host = "127.0.0.1";
        private const int Port = 50001;

        /// <summary>
        /// Queues text to be read; -1 for speed, tone or volume keeps BouyomiChan's own setting.
        /// </summary>
        public void AddTalkTask(string text, int speed, int tone, int volume, VoiceType type)
        {
            byte[] msg = Encoding.UTF8.GetBytes(text);
            Command(w =>
            {
                w.Write(CommandTalk);
                w.Write((short)speed);
                w.Write((short)tone);
                w.Write((short)volume);
                w.Write((short)type);
                w.Write((byte)0);
                w.Write(msg.Length);
                w.Write(msg);
            }, null);
        }

        /// <summary>
        /// Reading asks BouyomiChan whether it is paused; setting pauses or resumes its reading.
        /// </summary>
        public bool Pause
        {
            get
            {
                int paused = 0;
                Command(w => w.Write(CommandGetPause), r => paused = r.ReadByte());
                return paused == 1;
            }
            set
            {
                Command(w => w.Write(value ? CommandPause : CommandResume), null);
            }
        }

        private void Command(Action<BinaryWriter> write, Action<Stream> read)
        {
            try
            {
                using (var client = new TcpClient(Host, Port))
                using (var ns = client.GetStream())
                {
                    var w = new BinaryWriter(ns);
                    write(w);
                    w.Flush();
                    read?.Invoke(ns);
                }
            }
            catch (Exception e)
            {
                OnBouyomiError?.Invoke(this, new ErrorArgs { Message = e.Message, StackTrace = e.StackTrace });
            }
        }

        public void Dispose() { }
    }
}
