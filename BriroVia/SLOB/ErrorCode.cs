/*
 * Error codes for SLOB, where NoError is 0 and PIPEError is 100.
 */
namespace BriroVia.SLOB
{
	public enum ErrorCode {
		NoError,
		PIPEError = 100,
	}
}
