/*
 * VTS error categories, where NoError is 0 and the rest step by 100.
 */
namespace BriroVia.VTS
{
	public enum ErrorCode {
		NoError,
		APIError = 100,
		WSError = 200,
		InternalError = 300,
	}
}
