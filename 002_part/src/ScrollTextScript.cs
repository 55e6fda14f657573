using UnityEngine;

/// <summary>
/// Counts a number text from one value to another, after a delay, over a duration.
/// </summary>
public class ScrollTextScript : MonoBehaviour {

	private TextMesh text;
	private int from;
	private int to;
	private float duration;
	private float elapsed;

	internal static void Scroll(TextMesh text, int from, int to, float duration, float delay)
	{
		ScrollTextScript scroll = text.gameObject.AddComponent<ScrollTextScript>();
		scroll.text = text;
		scroll.from = from;
		scroll.to = to;
		scroll.duration = duration;
		scroll.elapsed = -delay;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		if(elapsed < 0)
			return;
		float t = duration > 0 ? Mathf.Min(1, elapsed / duration) : 1;
		text.text = ((int)(from + (to - from) * t)).ToString();
		if(t >= 1)
			Destroy(this);
	}
}
