/*
 * Each test builds a new Scene, which deactivates the one before. It then calls the background
 * manager and runs frames with Scene.Run or MonoBehaviour.RunFrame, so that the tweens and Update
 * calls have taken effect before the asserts read the results. The cases cover a scene change
 * (material, the one active art, label colour and looping music), the level number shown as tens
 * and units labels, the blur fading in and out, and the front art's scale and Animator triggers.
 */
using System.Linq;
using UnityEngine;
using UnityStandardAssets.ImageEffects;
using Xunit;

public class BackGroundTests
{
	[Fact]
	public void SetSceneShowsThatScenesArtColoursAndMusic ()
	{
		Scene scene = new Scene (640);
		BackGroundManager back = scene.back;
		back.SetScene (3);
		scene.Run (0.5f);
		Assert.Equal ("Flower", back.backPoly.material.name);
		Assert.Equal (new string[]{ "Flower" }, back.frontTexs.Where (art => art.activeSelf).Select (art => art.name));
		Assert.Equal (GameConstance.sceneBackgroundLabelColors [3], back.labelNum2.color);
		Assert.Equal (("Flower", true, true), (soundManager.bgm.clip.name, soundManager.bgm.isPlaying, soundManager.bgm.loop));

		// The same scene again does nothing: its art does not fade in anew.
		back.SetScene (3);
		MonoBehaviour.RunFrame (Scene.Frame);
		Assert.Equal (1f, back.frontTexs [2].GetComponent<UITexture> ().alpha);
	}

	[Fact]
	public void ShowsChangesAndHidesTheLevelNumber ()
	{
		Scene scene = new Scene (640);
		BackGroundManager back = scene.back;
		back.ShowNumber (37);
		scene.Run (1f);
		// Once shown, both labels sit at alpha 0.4 and y 200. Hiding clears the texts, fades them
		// to 0 and moves them down to 170.
		AssertLabels (back, "3", "7", 0.4f, 200f);
		back.ChangeNumber (38);
		scene.Run (1f);
		AssertLabels (back, "3", "8", 0.4f, 200f);
		back.HideNumber ();
		scene.Run (1f);
		AssertLabels (back, "", "", 0f, 170f);
	}

	static void AssertLabels (BackGroundManager back, string tens, string units, float alpha, float y)
	{
		Assert.Equal ((tens, units), (back.labelNum1.text, back.labelNum2.text));
		foreach (UILabel label in new UILabel[]{ back.labelNum1, back.labelNum2 }) {
			Assert.Equal (alpha, label.alpha, 3);
			Assert.Equal (y, label.transform.localPosition.y, 3);
		}
	}

	[Fact]
	public void BlursInThenOutAndOnlyThenOff ()
	{
		Scene scene = new Scene (640);
		Blur blur = scene.back.blur;
		scene.back.InBlur ();
		scene.Run (0.5f);
		Assert.Equal ((true, 5), (blur.enabled, blur.iterations));
		Assert.Equal (0.2f, blur.blurSpread, 3);
		scene.back.OutBlur ();
		// After 0.1 s of fading out the blur is still on. It turns off, with its settings zeroed,
		// only once the fade ends.
		scene.Run (0.1f);
		Assert.True (blur.enabled);
		scene.Run (0.5f);
		Assert.Equal ((false, 0, 0f), (blur.enabled, blur.iterations, blur.blurSpread));
	}

	[Fact]
	public void ScalesTheFrontArtAndPlaysItsAnimations ()
	{
		Scene scene = new Scene (960);
		Assert.Equal (1.5f, scene.back.frontTexs [3].transform.localScale.x);
		scene.back.SetScene (2);
		var triggers = scene.back.frontTexs [1].GetComponent<Animator> ().triggers;
		scene.Run (5f);
		scene.Tap ();
		// A tap restarts the idle time: 7.5 s on, no "random" yet.
		scene.Run (7.5f);
		Assert.Equal (new string[]{ "change" }, triggers);
		scene.Run (3f);
		Assert.Equal (new string[]{ "change", "random" }, triggers);
	}
}
