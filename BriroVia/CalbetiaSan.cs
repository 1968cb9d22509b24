/*
 * Gathers several service clients and one server, each created as a field, and turns their
 * separate error, status and port events into three events of its own. The constructor subscribes
 * to each component's events. Each private handler turns the component's own arguments into a
 * common shape, either OINErrorArgs with a CalbetiaErrorCode or a CalbetiaServiceNotifier tagged
 * with its source service, and re-raises it with the original sender. Because every re-raise uses
 * ?.Invoke, a notification with no subscriber is dropped.
 */
using FNF.Utility;
using System;

namespace BriroVia
{
    /// <summary>
    /// Pairs a status with the service that reported it, so one event can carry updates from
    /// several components.
    /// </summary>
    public struct CalbetiaServiceNotifier
    {
        public CalbetiaServices Service { get; set; }
        public CalbetiaServicesStatus Status { get; set; }
    }

    /// <summary>
    /// Common error shape for every wrapped component; the two-argument constructor leaves
    /// StackTrace null.
    /// </summary>
    public class OINErrorArgs
    {
        public CalbetiaErrorCode Code { get; set; }

        public string Message { get; set; }

        public string StackTrace { get; set; }

        public OINErrorArgs() { }

        public OINErrorArgs(CalbetiaErrorCode e, string m)
        {
            Code = e;
            Message = m;
        }
    }
    public class CalbetiaSan
    {
        public delegate void CalbetiaErrorHandler(object sender, OINErrorArgs e);
        public event CalbetiaErrorHandler OnOINError;

        public delegate void CalbetiaServiceNotificationHandler(object sender, CalbetiaServiceNotifier e);
        public event CalbetiaServiceNotificationHandler OnServiceStatusUpdated;

        public event Action<string> OnTE3WSPortChanged;

        /// <summary>
        /// Field initializers run before the constructor body, so every component already exists
        /// when its events are wired below.
        /// </summary>
        public SLOB.PStream SLOBSC = new SLOB.PStream();

        public VTS.Client VTSC = new VTS.Client();

        public ProcessOperator.Client ProOpeC = new ProcessOperator.Client();

        public BouyomiChanClient BouyomiC = new BouyomiChanClient();

        public OBSWS5.Client OBSWS5C = new OBSWS5.Client();

        public TE3WS.Server TE3WSS = new TE3WS.Server();

        public DailyTimer.Client DailyTimerC = new DailyTimer.Client();

        /// <summary>
        /// OBSWS5C, TE3WSS and VTSC report status as well as errors, and TE3WSS also reports port
        /// changes. SLOBSC, ProOpeC and BouyomiC contribute only errors, and DailyTimerC gets no
        /// handler here.
        /// </summary>
        public CalbetiaSan()
        {
            SLOBSC.OnPStreamErrorHandler += new SLOB.PStream.PStreamErrorHandler(PSError);
            VTSC.OnVTSError += new VTS.Client.VTSErrorHandler(VtsClient_OnVTSError);
            ProOpeC.OnError += new ProcessOperator.Client.POHandler(PoClient_OnError);
            BouyomiC.OnBouyomiError += new BouyomiChanClient.BouyomiErrorHandler(BClient_OnBouyomiError);
            OBSWS5C.OnError += new OBSWS5.Client.OBSWS5ErrorHandler(Obsws5Client_OnError);
            TE3WSS.OnError += new TE3WS.Server.TE3WSErrorHandler(Te3wsServer_OnError);
            OBSWS5C.OnStatusUpdated += new OBSWS5.Client.OBSWSStatusUpdateHandler(OBSWS5C_OnStatusUpdated);
            TE3WSS.OnStatusUpdated += new TE3WS.Server.TEWSStatusUpdateHandler(TE3WSS_OnStatusUpdated);
            VTSC.OnStatusUpdated += new VTS.Client.OBSWSStatusUpdateHandler(VTSC_OnStatusUpdated);
            TE3WSS.OnPortChanged += new Action<string>(TE3WSS_OnPortChanged);
        }

        /// <summary>
        /// Forwards the port string unchanged; it carries no sender, unlike the other events.
        /// </summary>
        private void TE3WSS_OnPortChanged(string port)
        {
            OnTE3WSPortChanged?.Invoke(port);
        }

        /// <summary>
        /// Keeps the component as sender and tags the status with CalbetiaServices.VTS; the next
        /// two handlers do the same for TE3WS and OBSWS5.
        /// </summary>
        private void VTSC_OnStatusUpdated(object sender, CalbetiaServicesStatus e)
        {
            OnServiceStatusUpdated?.Invoke(sender, new CalbetiaServiceNotifier { Service = CalbetiaServices.VTS, Status = e });
        }

        private void TE3WSS_OnStatusUpdated(object sender, CalbetiaServicesStatus e)
        {
            OnServiceStatusUpdated?.Invoke(sender, new CalbetiaServiceNotifier { Service = CalbetiaServices.TE3WS, Status = e });
        }

        private void OBSWS5C_OnStatusUpdated(object sender, CalbetiaServicesStatus e)
        {
            OnServiceStatusUpdated?.Invoke(sender, new CalbetiaServiceNotifier { Service = CalbetiaServices.OBSWS5, Status = e });
        }

        /// <summary>
        /// Only FatalError maps to TE3WebSocketFatalError; every other code becomes
        /// TE3WebSocketServerError. Unlike the other handlers, this one prefixes the message with
        /// the code name, so a fatal error with message "x" arrives as "FatalError: x".
        /// </summary>
        private void Te3wsServer_OnError(object sender, TE3WS.ErrorArgs e)
        {
            if (e.Code == TE3WS.ErrorCodes.FatalError)
            {
                OnOINError?.Invoke(sender, new OINErrorArgs
                {
                    Code = CalbetiaErrorCode.TE3WebSocketFatalError,
                    Message = e.Code.ToString() + ": " + e.Message,
                    StackTrace = e.StackTrace,
                });
            }
            else
            {
                OnOINError?.Invoke(sender, new OINErrorArgs
                {
                    Code = CalbetiaErrorCode.TE3WebSocketServerError,
                    Message = e.Code.ToString() + ": " + e.Message,
                    StackTrace = e.StackTrace,
                });
            }
        }

        /// <summary>
        /// Runs on the finalizer thread at a time the garbage collector chooses. It disposes
        /// BouyomiC (null-conditional) and stops TE3WSS.
        /// </summary>
        ~CalbetiaSan()
        {
            BouyomiC?.Dispose();
            TE3WSS.StopServer();
        }

        /// <summary>
        /// This and the remaining error handlers each map to one fixed code and copy Message and
        /// StackTrace unchanged.
        /// </summary>
        private void Obsws5Client_OnError(object sender, OBSWS5.ErrorArgs e)
        {
            OnOINError?.Invoke(sender, new OINErrorArgs
            {
                Code = CalbetiaErrorCode.OBSWSError,
                Message = e.Message,
                StackTrace = e.StackTrace,
            });
        }

        /// <summary>
        /// The parameter type is written with its full namespace, FNF.Utility.ErrorArgs.
        /// </summary>
        private void BClient_OnBouyomiError(object sender, FNF.Utility.ErrorArgs e)
        {
            OnOINError?.Invoke(sender, new OINErrorArgs
            {
                Code = CalbetiaErrorCode.BouyomiError,
                Message = e.Message,
                StackTrace = e.StackTrace,
            });
        }

        private void PoClient_OnError(object sender, ProcessOperator.ErrorArgs e)
        {
            OnOINError?.Invoke(sender, new OINErrorArgs
            {
                Code = CalbetiaErrorCode.ProcessOperatorError,
                Message = e.Message,
                StackTrace = e.StackTrace,
            });
        }

        private void VtsClient_OnVTSError(object sender, VTS.ErrorArgs e)
        {
            OnOINError?.Invoke(sender, new OINErrorArgs
            {
                Code = CalbetiaErrorCode.VTSError,
                Message = e.Message,
                StackTrace = e.StackTrace,
            });
        }

        /// <summary>
        /// Errors from SLOBSC are reported with CalbetiaErrorCode.SLOBSError.
        /// </summary>
        private void PSError(object sender, SLOB.ErrorArgs e)
        {
            OnOINError?.Invoke(sender, new OINErrorArgs
            {
                Code = CalbetiaErrorCode.SLOBSError,
                Message = e.Message,
                StackTrace = e.StackTrace,
            });
        }
    }
}
