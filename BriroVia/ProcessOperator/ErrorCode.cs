/*
 * Process operation errors; the members after EmptyString continue implicitly as 101, 102 and 103.
 */
namespace BriroVia.ProcessOperator
{
	public enum ErrorCode {
		NoError,
		GenericError,
		EmptyString = 100,
		NullPtr,
		SendKeyError,
		ExecuteFileError,
	}
}
