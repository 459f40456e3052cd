using System;
using UnityEngine;

/* 界面工具
 * */
public class uiTools
{
	public static int getScreenWidth ()
	{
		return Screen.width;
	}

	/// <summary>
	/// Calls the callback when the object is clicked.
	/// </summary>
	public static void setOnClick (GameObject go, Action callback)
	{
		UIEventListener.Get (go).onClick = delegate (GameObject sender) {
			callback ();
		};
	}
}
