/*
 * Returns a string's length, counting null as zero rather than throwing.
 */
namespace Evtero.Utils
{
	public static class StringExtension
	{
		public static int SafeLength(this string text)
		{
			return string.IsNullOrEmpty(text) ? 0 : text.Length;
		}
	}
}
