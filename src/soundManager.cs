using UnityEngine;

/* 声音管理
 * */
public class soundManager
{
	// The one AudioSource that plays the background music, made on first use.
	public static AudioSource bgm;

	/// <summary>
	/// Loads the clip at the resource path and plays it looped, in place of the one playing.
	/// </summary>
	public static void playBGM (string name)
	{
		if (bgm == null) {
			bgm = new GameObject ("soundManager").AddComponent<AudioSource> ();
		}
		bgm.clip = Resources.Load<AudioClip> (name);
		bgm.loop = true;
		bgm.Play ();
	}
}
