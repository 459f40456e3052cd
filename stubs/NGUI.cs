/* Stand-in for the NGUI widgets, events and reader that the scripts use: UIWidget (color and alpha),
 * UILabel, UITexture, UIEventListener and ByteReader.
 * */
using System;
using System.Collections.Generic;
using System.Text;
using UnityEngine;

public class UIWidget : MonoBehaviour
{
	public Color color = new Color (1f, 1f, 1f);

	public float alpha {
		get { return color.a; }
		set { color.a = value; }
	}
}

public class UILabel : UIWidget
{
	public string text;
}

public class UITexture : UIWidget
{
}

public class UIEventListener : MonoBehaviour
{
	public delegate void VoidDelegate (GameObject go);

	// Called with the object on a tap; the example fires it as NGUI's camera would.
	public VoidDelegate onClick;

	public static UIEventListener Get (GameObject go)
	{
		return go.GetComponent<UIEventListener> () ?? go.AddComponent<UIEventListener> ();
	}
}

public class ByteReader
{
	string text;

	public ByteReader (TextAsset asset)
	{
		text = Encoding.UTF8.GetString (asset.bytes);
	}

	/// <summary>
	/// One string a line, without the line ends; empty lines are left out.
	/// </summary>
	public List<string> ReadList ()
	{
		return new List<string> (text.Split (new string[]{ "\r\n", "\n" }, StringSplitOptions.RemoveEmptyEntries));
	}
}
