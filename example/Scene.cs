using System;
using System.Collections.Generic;
using UnityEngine;
using UnityStandardAssets.ImageEffects;

/// <summary>
/// Does the engine's part: builds the scene that the editor would hold, runs its frames and taps.
/// </summary>
public class Scene
{
	public const float Frame = 0.05f;
	static Scene current;
	public BackGroundManager back;

	/// <summary>
	/// Writes the saved game: levels 1 to count cleared, the rest not.
	/// </summary>
	public static void SaveCleared (int count)
	{
		for (int id = 1; id <= 96; id++) {
			PlayerPrefs.SetInt ("levelClear" + id, id <= count ? 1 : 0);
		}
	}

	/// <summary>
	/// Builds the scene on a device of the given screen width and runs its first frame. The scene
	/// before it stops, as the engine unloads it.
	/// </summary>
	public Scene (int screenWidth)
	{
		current?.back.gameObject.SetActive (false);
		current = this;
		Screen.width = screenWidth;
		Screen.height = screenWidth * 16 / 9;
		GamePlay gamePlay = new GameObject ("GamePlay").AddComponent<GamePlay> ();
		gamePlay.levelData = Resources.Load<TextAsset> ("levelData");

		back = new GameObject ("BackGround").AddComponent<BackGroundManager> ();
		back.blur = back.gameObject.AddComponent<Blur> ();
		back.backPoly = back.gameObject.AddComponent<LowPolyWater> ();
		back.labelNum1 = Label ("labelNum1");
		back.labelNum2 = Label ("labelNum2");
		back.backmats = new List<Material> ();
		back.frontTexs = new List<GameObject> ();
		foreach (string name in new string[]{ "Ocean", "Forest", "Flower", "Moon" }) {
			back.backmats.Add (new Material { name = name });
			GameObject art = new GameObject (name);
			art.AddComponent<UITexture> ();
			art.AddComponent<Animator> ();
			back.frontTexs.Add (art);
		}
		back.clickAnim = new GameObject ("clickAnim");
		MonoBehaviour.RunFrame (0f);
	}

	static UILabel Label (string name)
	{
		UILabel label = new GameObject (name).AddComponent<UILabel> ();
		label.transform.localPosition = new Vector3 (0f, 200f, 0f);
		return label;
	}

	public void Run (float seconds)
	{
		for (int i = 0; i < Math.Round (seconds / Frame); i++) {
			MonoBehaviour.RunFrame (Frame);
		}
	}

	public void Tap ()
	{
		UIEventListener.Get (back.clickAnim).onClick (back.clickAnim);
	}
}
