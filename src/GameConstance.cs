/*
 * Holds static lookup tables keyed by scene ids 1–4. sceneLevels gives each scene an inclusive
 * range of level ids, x first and y last, which GamePlay walks to find progress. The colour tables
 * give components as 0–255 values divided by 255.
 */
using System.Collections.Generic;
using UnityEngine;

public class GameConstance{
	/// <summary>
	/// The ranges are contiguous, with 24 levels per scene; level 25 is the first level of scene 2.
	/// </summary>
	public static Dictionary<int ,Vector2> sceneLevels = new Dictionary<int, Vector2>{
		{1,new Vector2(1,24)},
		{2,new Vector2(25,48)},
		{3,new Vector2(49,72)},
		{4,new Vector2(73,96)},
	};

	public static Dictionary<int ,Color> sceneColors = new Dictionary<int, Color>{
		{1, new Color(23f/255f, 201f/255f, 190f/255f)},
		{2, new Color(23f/255f, 201f/255f, 137f/255f)},
		{3, new Color(255f/255f, 102f/255f, 152f/255f)},
		{4, new Color(143f/255f, 128f/255f, 255f/255f)},
	};

	public static Dictionary<int ,Color> sceneBackgroundColors = new Dictionary<int, Color>{	
		{1, new Color(162f/255f, 238f/255f, 236f/255f)},
		{2, new Color(184f/255f, 237f/255f, 193f/255f)},
		{3, new Color(248f/255f, 191f/255f, 221f/255f)},
		{4, new Color(170f/255f, 206f/255f, 230f/255f)},
	};

	/// <summary>
	/// These use the same RGB values as sceneColors but with alpha 0.4, the same value as
	/// BackGroundManager's labelAlpha.
	/// </summary>
	public static Dictionary<int ,Color> sceneBackgroundLabelColors = new Dictionary<int, Color>{	
		{1, new Color(23f/255f, 201f/255f, 190f/255f, 0.4f)},
		{2, new Color(23f/255f, 201f/255f, 137f/255f, 0.4f)},
		{3, new Color(255f/255f, 102f/255f, 152f/255f, 0.4f)},
		{4, new Color(143f/255f, 128f/255f, 255f/255f, 0.4f)},
	};
}
