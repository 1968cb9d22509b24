/*
 * Alternates labels and semicolon-separated wildcard patterns with pipes, grouping media, movie,
 * sound and image extensions.
 */
namespace TE3BaseLibraries.FileExtension
{
	public static class AvailableFile
	{ 
		public static string Exts = "Media|*.mpeg;*.webm;*.mp4;*.mp3;*.wav;*.ogg;*.jpg;*.jpeg;*.png;*.gif" +
									"|Movie|*.mpeg;*.webm;*.mp4" +
									"|Sound|*.mp3;*.wav;*.ogg" +
									"|Image|*.jpg;*.jpeg;*.png;*.gif" ;
	}
}
