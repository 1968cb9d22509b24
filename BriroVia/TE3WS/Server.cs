/*
 * Runs a WebSocket server on the loopback address that sends the TE3 command list and signals to
 * local clients and raises events for commands they send back. SetUp probes for a free port,
 * StartServer creates the Fleck server once and attaches handlers to each connection, and
 * PostStartCheck then tests the port over TCP and, if that fails, stops the server and calls SetUp
 * again from the next port. Connections whose origin passes IsLocalOrigin are kept in the shared
 * sockets collection, which the open and close handlers, BroadCast and StopServer all lock on.
 * Incoming frames that parse to a CommandNotifier with a command name raise OnCommandRecieved, and
 * every other frame is relayed to all admitted clients. Status changes go through SetStatus, and
 * exceptions are reported through OnError instead of being thrown to the caller.
 */
using Fleck;
using System;
using System.Collections.Generic;
using System.Diagnostics;
using System.Text.Encodings.Web;
using System.Text.Json;
using System.Text.Unicode;
using System.Threading.Tasks;


namespace BriroVia.TE3WS
{
    public class Server
    {
        /// <summary>
        /// Used only by Analyze, to read incoming frames into CommandNotifier.
        /// </summary>
        private static readonly JsonSerializerOptions jsDeOpt = new JsonSerializerOptions { Encoder = JavaScriptEncoder.UnsafeRelaxedJsonEscaping };
        private static readonly JsonSerializerOptions jsSeOpt = new JsonSerializerOptions
        {
            Encoder = JavaScriptEncoder.Create(UnicodeRanges.All)  // ← これが重要
        };

        /// <summary>
        /// Null while stopped. StartServer only builds a server when this is null, and StopServer
        /// disposes it and sets it back to null.
        /// </summary>
        WebSocketServer sv = null;
        /// <summary>
        /// Holds only connections admitted by the origin check, so broadcasts never reach rejected
        /// clients. Multi-step access is wrapped in lock(sockets).
        /// </summary>
        private readonly SynchronizedCollection<IWebSocketConnection> sockets
            = new SynchronizedCollection<IWebSocketConnection>();
        /// <summary>
        /// The default until SetUp stores the port it chose. PostStartCheck reads this value and
        /// raises it by one when the check fails.
        /// </summary>
        string port = "56543";

        /// <summary>
        /// システムエラー発生時に発行されるイベント
        /// </summary>
        public event TE3WSErrorHandler OnError;
        /// <summary>
        /// サーバー利用ポート変更時に発行されるイベント
        /// </summary>
        public event Action<string> OnPortChanged;
        /// <summary>
        /// ステータス更新時に発行されるイベント
        /// </summary>
        public event TEWSStatusUpdateHandler OnStatusUpdated;
        /// <summary>
        /// コマンド受信時に発行されるイベント
        /// </summary>
        public event TEWSCommandHandler OnCommandRecieved;

        /// <summary>
        /// たぬえ３に存在するすべてのコマンドのリスト。
        /// 値が代入されるとコマンドリストが更新されます。
        /// </summary>
        public List<string> TECommands
        {
            // The getter returns the live list, so items changed through it are not sent to
            // clients until the property is assigned again.
            get { return TECommandList; }
            // Assigning replaces the list and immediately pushes the new list to every connected
            // client.
            set { TECommandList = value; BroadCastCommandList(); }
        }

        /// <summary>
        /// Starts empty, so a client that connects before any assignment receives an empty command
        /// list.
        /// </summary>
        private List<string> TECommandList = new List<string>();

        CalbetiaServicesStatus InternalStatus;
        private void SetStatus(CalbetiaServicesStatus value)
        {
            // The value is stored and the event fires even when it is unchanged, so subscribers
            // can receive Online repeatedly, for example after every broadcast.
            InternalStatus = value;
            OnStatusUpdated?.Invoke(this, InternalStatus);
        }

        bool booted;
        /// <summary>
        /// サーバーが起動済みかどうか
        /// </summary>
        public bool Booted { get { return booted; } }

        /// <summary>
        /// コマンド送信サーバーを起動する
        /// </summary>
        /// <param name="basePort">起動初期試行ポート</param>
        public void SetUp(string basePort)
        {
            // Forgets any earlier connections without closing them.
            sockets.Clear();

            // まずは基準ポートから順に試す
            int baseVal = int.Parse(basePort);
            // Stays -1 while no candidate has worked. Example: with basePort "56543", ports 56543
            // through 56562 are tried in order, and the first one that can be bound wins. A
            // basePort that is not a number makes int.Parse throw before this point.
            int chosen = -1;
            for (int i = 0; i < 20; i++)
            {
                int cand = baseVal + i;
                if (CanListenExclusive(cand)) { chosen = cand; break; }
            }

            // それでも無ければランダムで試す
            if (chosen == -1)
            {
                // Random.Next excludes its upper bound, so candidates fall in 49152–65534, the
                // dynamic port range. There are 20 draws, and the same port can be drawn twice.
                var rnd = new Random();
                for (int t = 0; t < 20; t++)
                {
                    int cand = rnd.Next(49152, 65535);
                    if (CanListenExclusive(cand)) { chosen = cand; break; }
                }
            }

            // Both searches failed, so 40 candidates in total. The server is not started, the port
            // field keeps its old value and the status is not changed.
            if (chosen == -1)
            {
                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.FatalError,
                    Message = "No available port found to boot TE3 WebSocket Server. | たぬえさ3 WebSocketサーバー起動に必要なポートが空いていません。",
                    StackTrace = new StackTrace(true).ToString()
                });
                return;
            }

            // The probe listener has already been released, so the port was only known to be free
            // at probe time. PostStartCheck verifies it after start.
            port = chosen.ToString();
            StartServer();
        }

        private void StartServer()
        {
            try
            {
                // If a server already exists, nothing happens here, so a SetUp call without
                // StopServer changes the port field but not the port being listened on.
                if (sv == null) // 二重 Start 防止
                {
                    booted = true;
                    sv = new WebSocketServer($"ws://127.0.0.1:{port}/", true)
                    {
                        RestartAfterListenError = true
                    };

                    // Turns off Nagle's algorithm so that small frames are sent at once instead of
                    // being batched.
                    sv.ListenerSocket.NoDelay = true;
                    // This callback runs once for each new connection to attach its handlers. The
                    // handlers later run on Fleck's threads, not on the caller's thread.
                    sv.Start(s =>
                    {
                        try
                        {
                            s.OnOpen = () =>
                            {
                                try
                                {
                                    // A rejected connection is closed before it is added, so it
                                    // never enters the broadcast set.
                                    if (!IsLocalOrigin(s.ConnectionInfo.Origin)) { s.Close(); return; }
                                    lock (sockets) sockets.Add(s);
                                    DebugLog($"TE3 WebSocket Connection Opened.");
                                    // Gives the new client the current command list right away,
                                    // without waiting for the next broadcast.
                                    SendCommandList(s);
                                    SetStatus(CalbetiaServicesStatus.Online);
                                }
                                catch (Exception ex)
                                {
                                    SetStatus(CalbetiaServicesStatus.Error);
                                    OnError?.Invoke(this, new ErrorArgs
                                    {
                                        Code = ErrorCodes.SocketOpenError,
                                        Message = ex.Message,
                                        StackTrace = ex.StackTrace
                                    });
                                }
                            };

                            s.OnClose = () =>
                            {
                                try
                                {
                                    // Remove on a connection that was never added returns false,
                                    // so closing a rejected connection changes nothing.
                                    lock (sockets) sockets.Remove(s);
                                    DebugLog($"TE3 WebSocket Connection Closed.");
                                }
                                catch (Exception ex)
                                {
                                    SetStatus(CalbetiaServicesStatus.Error);
                                    OnError?.Invoke(this, new ErrorArgs
                                    {
                                        Code = ErrorCodes.SocketCloseError,
                                        Message = ex.Message,
                                        StackTrace = ex.StackTrace
                                    });
                                }
                            };

                            s.OnMessage = message =>
                            {
                                try
                                {
                                    if (!sockets.Contains(s)) return; // 受け付けなかった接続のメッセージは閉じるまでに届いても捨てる
                                    // Analyze returns null for anything that is not a named
                                    // command, whether the text is not JSON or the JSON has no
                                    // command name.
                                    var res = Analyze(message);
                                    if (res == null)
                                    {
                                        // フレームはそのまま転送（=切れない）
                                        BroadCast(message);
                                        SetStatus(CalbetiaServicesStatus.Online);
                                    }
                                    else
                                    {
                                        if (!string.IsNullOrEmpty(res.CommandName))
                                        {
                                            DebugLog($"TE3 Recieved Command:\n{res.ToString()}");
                                            // Subscribers run on the Fleck thread. An exception
                                            // they throw is caught below and reported as
                                            // BroadcastError.
                                            OnCommandRecieved?.Invoke(this, res);
                                        }
                                    }
                                }
                                catch (Exception ex)
                                {
                                    SetStatus(CalbetiaServicesStatus.Error);
                                    OnError?.Invoke(this, new ErrorArgs
                                    {
                                        Code = ErrorCodes.BroadcastError,
                                        Message = ex.Message,
                                        StackTrace = ex.StackTrace
                                    });
                                }
                            };
                        }
                        catch (Exception ex)
                        {
                            // Catches failures while the handlers are being attached to a new
                            // connection.
                            SetStatus(CalbetiaServicesStatus.Error);
                            OnError?.Invoke(this, new ErrorArgs
                            {
                                Code = ErrorCodes.GenericError,
                                Message = ex.Message,
                                StackTrace = ex.StackTrace
                            });
                        }
                    });

                    // 起動直後は楽観的に Online にしておく（接続時にも通知される）
                    SetStatus(CalbetiaServicesStatus.Online);
                    DebugLog($"TE3 WebSocket Server Start.");

                    // ★ 起動直後の生存チェック（Listenが立って無い/即死した場合のフォールバック）
                    PostStartCheck();
                }
            }
            catch (Exception ex)
            {
                // Catches failures while Fleck is being built or started, such as a port that
                // cannot be bound.
                SetStatus(CalbetiaServicesStatus.Error);
                DebugLog($"ERROR: TE3 WebSocket Server Failed Starting.");
                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.StartError,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
        }


        private bool CanListenExclusive(int port)
        {
            try
            {
                // Binds on all interfaces with exclusive use, so a port held by any socket on any
                // address makes Start throw, and the catch turns that into false.
                var l = new System.Net.Sockets.TcpListener(System.Net.IPAddress.Any, port);
                // OSとして「確実に塞ぐ」
                l.Server.ExclusiveAddressUse = true;
                l.Start();
                // Released at once so that Fleck can bind the same port next.
                l.Stop();
                return true;
            }
            catch
            {
                return false;
            }
        }

        /// <summary>
        /// Origin の無いクライアント、ローカルのファイル（OBS のブラウザソースでは http://absolute/）、この PC のページだけを通す
        /// </summary>
        private static bool IsLocalOrigin(string origin)
        {
            // Missing origins, the literal "null" and file: origins are accepted without further
            // checks.
            if (string.IsNullOrEmpty(origin) || origin == "null" || origin.StartsWith("file:")) return true;
            // IsLoopback accepts localhost and loopback addresses, and the host "absolute" is also
            // accepted. Any other host, or text that is not an absolute URI, fails, and the
            // connection is closed.
            return Uri.TryCreate(origin, UriKind.Absolute, out var uri) && (uri.IsLoopback || uri.Host == "absolute");
        }

        /// <summary>
        /// async void, so StartServer returns before the check ends. Worst case before the
        /// fallback: 300 ms + 3 × (500 ms timeout + 300 ms pause) = 2700 ms.
        /// </summary>
        private async void PostStartCheck()
        {
            // The port is read once, so later changes to the field do not affect these checks.
            int p = int.Parse(port);

            // 少し待ってから（Listen安定化の余裕）
            await Task.Delay(300);

            // 最大3回トライ（失敗したらポート変えて再起動）
            bool ok = false;
            for (int i = 0; i < 3; i++)
            {
                if (await CheckTcpConnectAsync(p, 500)) { ok = true; break; }
                await Task.Delay(300);
            }

            // After three failed connects, the server is stopped and StartError is reported. After
            // 500 ms, SetUp runs again from port + 1. For example, if 56543 fails, the next probe
            // covers 56544–56563. Each restart starts a new PostStartCheck, so repeated failures
            // keep repeating this cycle.
            if (!ok)
            {
                // フォールバック：ポートを上げて Start をやり直す（UI には反映）
                DebugLog("TCP check failed. Restarting with new port.");

                // 古いサーバーを止める
                StopServer();

                // エラー通知（UI 側はログ表示→再試行になる）
                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.StartError,
                    Message = "TCP port not reachable after listen."
                });

                // 次の空きポートを採番して Start（無限連鎖防止のため少し待つ）
                await Task.Delay(500);
                // Built from the port that just failed, and stored before SetUp replaces it with
                // the port actually chosen.
                port = (int.Parse(port) + 1).ToString(); // UI にも出す
                SetUp(port);
            }
            else
            {
                // 成功したので UI に正確なポートを通知
                OnPortChanged?.Invoke(port);
            }
        }

        private async Task<bool> CheckTcpConnectAsync(int port, int timeoutMs = 500)
        {
            try
            {
                using (var client = new System.Net.Sockets.TcpClient())
                {
                    // Any = 0.0.0.0 は接続先では使えないので loopback を使用
                    var connectTask = client.ConnectAsync("127.0.0.1", port);
                    // Whichever finishes first decides the result. A timeout returns false, and
                    // the pending connect is abandoned when the client is disposed.
                    var done = await Task.WhenAny(connectTask, Task.Delay(timeoutMs)).ConfigureAwait(false);
                    // Both conditions must hold: the connect task won the race and the socket
                    // reports that it is connected.
                    return done == connectTask && client.Connected;
                }
            }
            catch
            {
                return false;
            }
        }


        private CommandNotifier Analyze(string msg)
        {
            try
            {
                DebugLog("Analyzing...: " + msg);
                // If the frame is the JSON literal null, obj is null and the next line throws,
                // which also ends in the catch and returns null.
                var obj = JsonSerializer.Deserialize<CommandNotifier>(msg, jsDeOpt);
                DebugLog("Analyzed....: " + obj.Type + " / " + obj.CommandName);
                // Frames that parse but have an empty or missing command name are treated like
                // frames that cannot be parsed: the caller relays them.
                if (string.IsNullOrEmpty(obj.CommandName))
                {
                    return null;
                }
                else
                {
                    return obj;
                }
            }
            catch (Exception ex)
            {
                // A parse error is only written to the console. It is not raised through OnError.
                System.Console.WriteLine(ex.Message);
                return null;
            }
        }

        string GetCommandListText()
        {
            // The list is wrapped in a CommandList object before serialization. The same object
            // shape is used for single-client sends and for broadcasts.
            var cl = new CommandList();
            cl.Commands = TECommandList;
            return JsonSerializer.Serialize(cl, jsSeOpt);
        }

        void BroadCastCommandList()
        {
            try
            {

                // The list is serialized on the caller's thread, and sending is moved to the
                // thread pool so the TECommands setter returns without waiting. BroadCast reports
                // its own send errors.
                string commandlist = GetCommandListText();
                Task.Run(() =>
                {
                    BroadCast(commandlist);
                });
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);

                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.BroadcastError,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
        }

        void SendCommandList(IWebSocketConnection con)
        {
            try
            {
                string commandlist = GetCommandListText();
                // Sends only to this one connection, and only if it can still take data.
                if (con.IsAvailable)
                {
                    con.Send(commandlist);
                }
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.BroadcastError,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
        }

        /// <summary>
        /// 接続中のすべてのクライアントにメッセージを非同期で送信する
        /// </summary>
        /// <param name="message">送信するメッセージ</param>
        public async Task BroadCastAsync(string message)
        {
            try
            {
                var t = Task.Run(() =>
                {
                    BroadCast(message);
                });
                // Waits on a pool thread without capturing the UI context. BroadCast handles its
                // own exceptions, so this normally finishes after all sends have been issued.
                await t.ConfigureAwait(false); // ← UIスレッドを掴まず待つ

                if (t?.Exception != null) // .Exception プロパティはAggregateExceptionを返す
                {
                    SetStatus(CalbetiaServicesStatus.Error);

                    OnError?.Invoke(this, new ErrorArgs
                    {
                        Code = ErrorCodes.BroadcastError,
                        Message = t.Exception.Message,
                        StackTrace = t.Exception.StackTrace
                    });
                }
                else
                {
                    // Sets Online again even though BroadCast has already set it.
                    SetStatus(CalbetiaServicesStatus.Online);
                }
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);

                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.BroadcastError,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
        }

        public void SendSignal(string signalName)
        {
            try
            {
                var r = new TanuSignal { Signal = signalName };
                // The TanuSignal object is serialized on the caller's thread, and the actual send
                // runs on the thread pool.
                string sigresult = JsonSerializer.Serialize(r, jsSeOpt); // 送信はUI内だと固まるので
                Task.Run(() =>
                {
                    BroadCast(sigresult);
                });

            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);
                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.BroadcastError,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }

        }

        /// <summary>
        /// エンジンに同期メッセージを送信する
        /// </summary>
        /// <param name="message">送信するメッセージ</param>
        public void BroadCast(string message)
        {
            try
            {
                // The lock is held for the whole loop, so connections that open or close wait
                // until every send has been issued.
                lock (sockets)
                {
                    foreach (var socket in sockets)
                    {
                        // Connections that are no longer available are skipped without any error.
                        if (socket.IsAvailable)
                        {
                            DebugLog($"send ({socket}): {message}");
                            // If one Send throws, the loop stops, and the remaining clients miss
                            // this message. The catch below reports it.
                            socket.Send(message);
                        }
                    }
                }

                // Reached even when no client is connected, so an empty broadcast still reports
                // Online.
                SetStatus(CalbetiaServicesStatus.Online);
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);

                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.BroadcastError,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
        }

        /// <summary>
        /// サーバーを停止する
        /// </summary>
        public void StopServer()
        {
            try
            {
                // Does nothing when the server is not running, including leaving booted unchanged.
                if (sv != null)
                {
                    lock (sockets)
                    {
                        foreach (var socket in sockets)
                            socket.Close();
                        // Clearing here means the set does not depend on the close handlers
                        // running.
                        sockets.Clear();
                    }

                    sv.Dispose();
                    sv = null;

                    // Offline is only reported after the server has been disposed and set to null,
                    // so a following StartServer builds a new server.
                    SetStatus(CalbetiaServicesStatus.Offline);

                    booted = false;
                }
            }
            catch (Exception ex)
            {
                SetStatus(CalbetiaServicesStatus.Error);

                OnError?.Invoke(this, new ErrorArgs
                {
                    Code = ErrorCodes.CloseError,
                    Message = ex.Message,
                    StackTrace = ex.StackTrace
                });
            }
        }

        void DebugLog(string message)
        {
        }

        public delegate void TE3WSErrorHandler(object sender, ErrorArgs e);

        public delegate void TEWSCommandHandler(object sender, CommandNotifier e);

        public delegate void TEWSStatusUpdateHandler(object sender, CalbetiaServicesStatus e);

    }

}
