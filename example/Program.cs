/*
 * Runs the game's scripts once from the command line and prints what they produce. Main writes the
 * saved game, builds a scene at the given screen width, reads the current level and scene, and
 * prints one level's grid. It then drives the background through a scene change, the level number,
 * the blur and the idle animation. Frames run after each call so that its tweens take effect
 * before the state is printed.
 */
using System;
using System.Linq;
using UnityEngine;

/// <summary>
/// Starts the game's scripts: dotnet run --project example -- CLEARED LEVEL WIDTH
/// (levels cleared in the saved game, the level to open, the screen width).
/// </summary>
public class Program
{
	public static void Main (string[] args)
	{
		// args[0] is the cleared count and args[2] the width. A missing or non-numeric argument
		// throws before anything is printed.
		Scene.SaveCleared (int.Parse (args [0]));
		Scene scene = new Scene (int.Parse (args [2]));
		GamePlay play = GamePlay.Instance;
		int levelId = play.GetCurrentLevelId (), sceneId = play.GetCurrentSceneId ();
		Console.WriteLine ($"current level {levelId}, scene {sceneId}, all clear {play.IsAllClear ()}");

		GameLevel level = play.GetLevel (int.Parse (args [1]));
		Console.WriteLine ($"level {level.id}: file {level.fileId}, stepMax {level.stepMax}, steps {string.Join (";", level.steps)}");
		var items = level.GetItems ();
		if (items == null) {
			Console.WriteLine ("level rejected");
		} else {
			Console.WriteLine ($"grid {level.itemCol} cols x {level.itemRow} rows");
			foreach (GameLevelItem item in items.Values) {
				Console.WriteLine ($"  cell {item.mIndex}: mX {item.mX}, mY {item.mY}, mEnable {item.mEnable}, mColor {item.mColor}, mDirections {string.Join (",", item.mDirections)}");
			}
		}

		BackGroundManager back = scene.back;
		back.SetScene (sceneId);
		// Half a second is 10 frames of 0.05 s, and each later Run(1f) is 20, so the frames that
		// follow the scene change have run before its state is printed.
		scene.Run (0.5f);
		Console.WriteLine ($"scene {sceneId}: water {back.backPoly.material.name}, active art {string.Join (",", back.frontTexs.Where (a => a.activeSelf).Select (a => a.name))}, label colour {back.labelNum1.color}, music {soundManager.bgm.clip.name} playing {soundManager.bgm.isPlaying} looped {soundManager.bgm.loop}");

		back.ShowNumber (levelId);
		scene.Run (1f);
		PrintNumber ("ShowNumber(" + levelId + ")", back);
		back.ChangeNumber (levelId + 1);
		scene.Run (1f);
		PrintNumber ("ChangeNumber(" + (levelId + 1) + ")", back);
		back.HideNumber ();
		scene.Run (1f);
		PrintNumber ("HideNumber", back);

		back.InBlur ();
		scene.Run (1f);
		Console.WriteLine ($"after InBlur: blur on {back.blur.enabled}, iterations {back.blur.iterations}, spread {back.blur.blurSpread:F2}");
		back.OutBlur ();
		scene.Run (1f);
		Console.WriteLine ($"after OutBlur: blur on {back.blur.enabled}, iterations {back.blur.iterations}, spread {back.blur.blurSpread:F2}");

		// Scenes count from 1 and frontTexs follows Scene's order, so scene 1 reads frontTexs[0],
		// the Ocean art.
		var triggers = back.frontTexs [sceneId - 1].GetComponent<Animator> ().triggers;
		scene.Tap ();
		// The tests expect a tap to add "change" and more than 7.5 s without a tap to add
		// "random", which the 10.5 s run below shows.
		Console.WriteLine ($"after a tap: trigger {triggers.Last ()}");
		scene.Run (10.5f);
		Console.WriteLine ($"after 10.5 s without a tap: trigger {triggers.Last ()}");
		Console.WriteLine ($"front art scale {back.frontTexs [0].transform.localScale.x:F3} (screen width {Screen.width})");
	}

	static void PrintNumber (string call, BackGroundManager back)
	{
		Console.WriteLine ($"after {call}: labels \"{back.labelNum1.text}\" \"{back.labelNum2.text}\", alpha {back.labelNum1.alpha:F2} {back.labelNum2.alpha:F2}, y {back.labelNum1.transform.localPosition.y} {back.labelNum2.transform.localPosition.y}");
	}
}
