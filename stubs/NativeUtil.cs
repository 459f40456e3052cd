/* Stand-in for the native level decoder, which is not written here: it decodes nothing and hands
 * the text on unchanged.
 * */
public class NativeUtil
{
	public static string decodeString (string text)
	{
		return text;
	}
}
