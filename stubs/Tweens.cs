/* Stand-in for the tween library: TweenA (a widget's alpha), TweenY (an object's local y) and
 * TweenUpdate (a plain value), with FluentSyntax's Then, From and Delay.
 * */
using System;
using UnityEngine;

/// <summary>
/// Moves a value linearly from where it starts to "to" over the duration, after the delay, one step a
/// frame; fires OnComplete once on arrival and stops.
/// </summary>
public abstract class Tween<T> : MonoBehaviour where T : Tween<T>, new ()
{
	public event Action OnComplete;
	internal float from, time;
	float to, duration;

	protected abstract float Value { get; set; }

	/// <summary>
	/// Puts the tween on the object, reusing and restarting one already there, with its delay and
	/// completion callbacks cleared.
	/// </summary>
	public static T Add (GameObject go, float duration, float to)
	{
		T tween = go.GetComponent<T> () ?? go.AddComponent<T> ();
		tween.from = tween.Value;
		tween.to = to;
		tween.duration = duration;
		tween.time = 0f;
		tween.OnComplete = null;
		tween.enabled = true;
		return tween;
	}

	void Update ()
	{
		time += Time.deltaTime;
		if (time < 0f) {
			return;
		}
		float done = duration > 0f ? Math.Min (time / duration, 1f) : 1f;
		Value = from + (to - from) * done;
		if (done >= 1f) {
			enabled = false;
			OnComplete?.Invoke ();
		}
	}
}

public class TweenA : Tween<TweenA>
{
	protected override float Value {
		get { return gameObject.GetComponent<UIWidget> ().alpha; }
		set { gameObject.GetComponent<UIWidget> ().alpha = value; }
	}
}

public class TweenY : Tween<TweenY>
{
	protected override float Value {
		get { return transform.localPosition.y; }
		set { transform.localPosition = new Vector3 (transform.localPosition.x, value, transform.localPosition.z); }
	}
}

public class TweenUpdate : Tween<TweenUpdate>
{
	float value;
	public Action<float> UpdateCallback;

	protected override float Value {
		get { return value; }
		set {
			this.value = value;
			UpdateCallback?.Invoke (value);
		}
	}
}

public static class FluentSyntax
{
	public static T Then<T> (T tween, Action callback) where T : Tween<T>, new ()
	{
		tween.OnComplete += callback;
		return tween;
	}

	public static T From<T> (this T tween, float value) where T : Tween<T>, new ()
	{
		tween.from = value;
		return tween;
	}

	public static T Delay<T> (this T tween, float seconds) where T : Tween<T>, new ()
	{
		tween.time = -seconds;
		return tween;
	}
}
