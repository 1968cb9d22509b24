/*
 * TE3WS error codes, numbered implicitly from NoError as 0 to FatalError as 7.
 */
namespace BriroVia.TE3WS
{
	public enum ErrorCodes {
		NoError,
		GenericError,
		StartError,
		CloseError,
		SocketOpenError,
		SocketCloseError,
		BroadcastError,
		FatalError,
	}
}
