/*
 * Runs the animated backdrop for the current scene. SetScene stores a 1-based sceneId and then
 * swaps the water material, cross-fades the matching foreground object, recolours the two digit
 * labels and starts that scene's music. UpdateTex, FrontPlayChange and FrontPlayRandom all index
 * with sceneId - 1, so backmats and frontTexs must follow scene order. Start records the labels'
 * resting height posy, which the number tweens reuse. Separately, InBlur and OutBlur ramp the
 * camera blur, and Update counts idle time so that a random foreground animation plays after 8–10
 * seconds without a tap.
 */
using System.Collections.Generic;
using UnityStandardAssets.ImageEffects;
using UnityEngine;

public class BackGroundManager : MonoBehaviour
{
	/// <summary>
	/// Assigned in Awake, which Unity runs before any Start, so other scripts can use it from their
	/// own Start.
	/// </summary>
	public static BackGroundManager Instance;
	public Camera backCamera;
	public Blur blur;

	public UILabel labelNum1;
	public UILabel labelNum2;
	public UITexture texBack;
	public UITexture texBackGround;
	public UITexture texBackGround2;
	public List<Material> backmats;
	public LowPolyWater backPoly;
	public List<GameObject> frontTexs;
	public GameObject clickAnim;

	/// <summary>
	/// Keys match the scene ids in GameConstance; SetScene with any other id throws
	/// KeyNotFoundException when it looks up the music.
	/// </summary>
	Dictionary<int, string> sceneBGM = new Dictionary<int, string>{
		{1, GameBGMS.Ocean},
		{2, GameBGMS.Forest},
		{3, GameBGMS.Flower},
		{4, GameBGMS.Moon},
	};
		
	private float labelAlpha = 0.4f;
	private Color mColor = GameConstance.sceneColors[1];

	/// <summary>
	/// Starts at 0, so the first SetScene call with any valid id is never skipped by the equality
	/// check.
	/// </summary>
	private int sceneId;
	/// <summary>
	/// Read once from labelNum1 in Start; both labels tween around this height, so labelNum2 shares
	/// labelNum1's resting y.
	/// </summary>
	private float posy;
	public float blurIterations = 5f;
	public float blurSpread = 0.2f;
	private float posyChange = 30f;
	private float timePos = 0.15f;
	private float timeAlpha = 0.2f;

	private void Awake(){
		Instance = this;
	}


	void Start ()
	{
		blur.enabled = true;
		foreach (var item in frontTexs) {
			// Scales relative to a 640-wide screen: a 1280-wide screen gives scale 2 on every
			// axis.
			float rate = uiTools.getScreenWidth() / 640f;
			item.transform.localScale = new Vector3(rate,rate,rate);
		}
		posy = labelNum1.transform.localPosition.y;
		uiTools.setOnClick (clickAnim, delegate () {
			FrontPlayChange ();
		});
	}

	void Update () {
		PlayRandomUpdate ();
	}

	public void SetScene(int sid){
		// Returning early also avoids restarting the same background music.
		if(sceneId == sid){
			return;
		}
		sceneId = sid;
		mColor = GameConstance.sceneColors[sceneId];

		UpdateTex ();
		labelNum1.color = GameConstance.sceneBackgroundLabelColors[sceneId];
		labelNum2.color = GameConstance.sceneBackgroundLabelColors[sceneId];
		soundManager.playBGM (sceneBGM[sceneId]);
	}
		
	public void UpdateTex(){
		backPoly.material = backmats [sceneId - 1];

		foreach (var item in frontTexs) {
			// Every other scene's art fades out over timeAlpha and is deactivated only once the
			// fade ends.
			if (item != frontTexs [sceneId-1]) {
				FluentSyntax.Then (
					TweenA.Add (item, timeAlpha, 0f), 
					()=>{
						item.SetActive(false);
				});
			}
		}
		// Activated after the loop, and the fade starts from alpha 0, so the new scene's art fades
		// in while the others fade out.
		frontTexs [sceneId-1].SetActive (true);
		TweenA.Add (frontTexs [sceneId-1], timeAlpha, 1f).From(0f);
	}

	public void InBlur(){
		blur.enabled = true;
		blur.iterations = 0;
		blur.blurSpread = 0f;
		// The tween drives n from 0 up to blurIterations in 0.2 s. Iterations are truncated, so n
		// = 2.7 gives 2, while spread grows linearly to reach blurSpread when n equals
		// blurIterations.
		TweenUpdate.Add (this.gameObject, 0.2f, blurIterations).From(0f).UpdateCallback = delegate(float n){
			blur.iterations = (int)n;
			blur.blurSpread = n * blurSpread / blurIterations;
		};
	}

	public void OutBlur(){
		// The reverse ramp; the Blur component is switched off only once the tween finishes.
		var update = TweenUpdate.Add (this.gameObject, 0.2f, 0f).From(blurIterations);
		update.UpdateCallback = delegate (float n) {
			blur.blurSpread = n * blurSpread / blurIterations;
			blur.iterations = (int)n;
		};
		update.OnComplete += delegate {
			blur.enabled = false;
		};
	}

	public void ShowNumber(int num){
		// Splits into tens and ones: 37 shows "3" and "7", while 123 puts "12" in labelNum1.
		var num1 = num / 10;
		var num2 = num % 10;
		labelNum1.text = num1.ToString ();
		labelNum2.text = num2.ToString ();
		// Each label rises posyChange units into place and fades up to labelAlpha.
		TweenY.Add (labelNum1.gameObject, timePos, posy).From (posy - posyChange);
		TweenA.Add (labelNum1.gameObject, timeAlpha, labelAlpha).From (0f);
		TweenY.Add (labelNum2.gameObject, timePos, posy).From (posy - posyChange);
		TweenA.Add (labelNum2.gameObject, timeAlpha, labelAlpha).From (0f);
	}

	public void HideNumber(){
		TweenY.Add (labelNum1.gameObject, timePos, posy - posyChange);
		TweenA.Add (labelNum1.gameObject, timeAlpha, 0f);
		TweenY.Add (labelNum2.gameObject, timePos, posy - posyChange);
		// Both texts are cleared when labelNum2's fade ends; labelNum1's fade has the same length
		// and starts in the same frame.
		FluentSyntax.Then (
			TweenA.Add (labelNum2.gameObject, timeAlpha, 0f), 
			()=>{
				labelNum1.text = string.Empty;
				labelNum2.text = string.Empty;
		});
	}

	/// <summary>
	/// Each digit drops and fades out, swaps its text while invisible, then rises back. The ones
	/// digit starts timePos later, so the two digits change one after the other.
	/// </summary>
	public void ChangeNumber(int num){
		var num1 = num / 10;
		var num2 = num % 10;
		TweenY.Add (labelNum1.gameObject, timePos, posy - posyChange);
		FluentSyntax.Then (
			TweenA.Add (labelNum1.gameObject, timeAlpha, 0f), 
			()=>{
				labelNum1.text = num1.ToString ();
				TweenY.Add (labelNum1.gameObject, timePos, posy).From (posy - posyChange);
				TweenA.Add (labelNum1.gameObject, timeAlpha, labelAlpha).From (0f);
		});
		TweenY.Add (labelNum2.gameObject, timePos, posy - posyChange).Delay (timePos);
		FluentSyntax.Then (
			TweenA.Add (labelNum2.gameObject, timeAlpha, 0f).Delay(timePos), 
			()=>{
				labelNum2.text = num2.ToString ();
				TweenY.Add (labelNum2.gameObject, timePos, posy).From (posy - posyChange);
				TweenA.Add (labelNum2.gameObject, timeAlpha, labelAlpha).From (0f);
		});
	}

	public void FrontPlayChange(){
		frontTexs [sceneId - 1].GetComponent<Animator> ().SetTrigger ("change");
		// Resetting idle time means a tap postpones the next random animation.
		idleTime = 0f;
	}

	float idleTime = 0f;
	float randomInterval = 0f;

	void PlayRandomUpdate(){
		// Zero means no wait is pending, so a new 8–10 s wait is drawn after each random
		// animation.
		if(randomInterval <= 0){
			randomInterval = Random.Range (8f, 10f);
		}
		idleTime = idleTime + Time.deltaTime;
		if(idleTime >= randomInterval){
			idleTime = 0f;
			randomInterval = 0f;
			FrontPlayRandom ();
		}
	}

	public void FrontPlayRandom(){
		frontTexs [sceneId - 1].GetComponent<Animator> ().SetTrigger ("random");
	}

}
