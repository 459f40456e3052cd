using UnityEngine;

/* 日志
 * */
public class Logs
{
	// Writes its parts as one error line.
	public static void Error (params object[] parts)
	{
		Debug.LogError (string.Concat (parts));
	}
}
