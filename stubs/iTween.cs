// Stand-in for the iTween tweening plug-in: not iTween. Each call adds a tween component that moves,
// scales or turns its object over the given seconds of scaled time and ends on the target. Easing
// is plain (linear); a punch rises and returns to where it began.
using UnityEngine;

/// <summary>
/// Eases every tween linearly and never reads Defaults.easeType, unlike iTween, whose default ease
/// curves the motion.
/// </summary>
public class iTween : MonoBehaviour
{
	public enum EaseType { easeOutExpo, spring }

	public static class Defaults
	{
		public static EaseType easeType = EaseType.easeOutExpo;
	}

	enum Kind { Position, Scale, Rotation, Punch }
	Kind kind;
	Vector3 from, to;
	float duration, elapsed;
	bool stopped;

	static void Add (GameObject target, Kind kind, Vector3 from, Vector3 to, float time)
	{
		iTween tween = target.AddComponent<iTween> ();
		tween.kind = kind;
		tween.from = from;
		tween.to = to;
		tween.duration = time;
		tween.Apply (0);
	}

	public static void MoveTo (GameObject target, Vector3 position, float time) { Add (target, Kind.Position, target.transform.position, position, time); }
	public static void MoveFrom (GameObject target, Vector3 position, float time) { Add (target, Kind.Position, position, target.transform.position, time); }
	public static void MoveBy (GameObject target, Vector3 amount, float time) { Add (target, Kind.Position, target.transform.position, target.transform.position + amount, time); }
	public static void ScaleTo (GameObject target, Vector3 scale, float time) { Add (target, Kind.Scale, target.transform.localScale, scale, time); }
	public static void ScaleFrom (GameObject target, Vector3 scale, float time) { Add (target, Kind.Scale, scale, target.transform.localScale, time); }
	public static void PunchScale (GameObject target, Vector3 amount, float time) { Add (target, Kind.Punch, target.transform.localScale, amount, time); }
	public static void RotateAdd (GameObject target, Vector3 amount, float time) { Add (target, Kind.Rotation, target.transform.localEulerAngles, target.transform.localEulerAngles + amount, time); }

	public static void Stop (GameObject target)
	{
		foreach (iTween tween in target.GetComponents<iTween> ()) {
			tween.stopped = true;
			Destroy (tween);
		}
	}

	void Update ()
	{
		if (stopped)
			return;
		elapsed += Time.deltaTime;
		float t = duration > 0 ? Mathf.Min (1, elapsed / duration) : 1;
		Apply (t);
		if (t >= 1) {
			stopped = true;
			Destroy (this);
		}
	}

	void Apply (float t)
	{
		// A punch here is one sine arch out by amount and back to the start, unlike iTween's
		// punch, which wobbles as it settles.
		if (kind == Kind.Position)
			transform.position = Vector3.Lerp (from, to, t);
		else if (kind == Kind.Scale)
			transform.localScale = Vector3.Lerp (from, to, t);
		else if (kind == Kind.Rotation)
			transform.localEulerAngles = from + (to - from) * t;
		else
			transform.localScale = from + to * Mathf.Sin (t * Mathf.PI);
	}
}
