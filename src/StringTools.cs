using System;
using System.Collections.Generic;
using System.Text;

/* 字符串工具
 * */
public class StringTools
{
	public static string StringFromBytes (byte[] bytes)
	{
		return Encoding.UTF8.GetString (bytes);
	}

	/// <summary>
	/// "1,2" gives 1 and 2; an empty string gives an empty list.
	/// </summary>
	public static List<int> StringToIntList (string str)
	{
		List<int> list = new List<int> ();
		foreach (string item in str.Split (new char[]{ ',' }, StringSplitOptions.RemoveEmptyEntries)) {
			list.Add (int.Parse (item));
		}
		return list;
	}
}
