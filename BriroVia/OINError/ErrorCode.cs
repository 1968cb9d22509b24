/*
 * Error categories by subsystem, each in its own hundreds block, with NoError as 0.
 */
namespace BriroVia
{
	public enum CalbetiaErrorCode {
		NoError,
		SLOBSError = 100,
		OBSWSError = 200,
		VTSError = 300,
		ProcessOperatorError = 400,
		ProOpeC_Fatal = 401,
		BouyomiError = 500,
		OBSWebSocket5Error = 600,
		TE3WebSocketServerError = 700,
		TE3WebSocketFatalError = 701,
	}
}
