// Stand-in for iTween, the tweening plug-in: MoveTo in the two forms src/ calls, Hash and the
// eases in use. Not iTween's code: a component that moves its object to the target over the time
// with the ease, by frames; a new MoveTo on an object that is already moving retargets it.
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour {

	/// <summary>easeOutExpo is iTween's default.</summary>
	public enum EaseType { easeOutExpo, easeInSine }

	Vector3 from, to;
	float time, elapsed;
	EaseType ease;
	bool moving;

	public static void MoveTo(GameObject target, Vector3 position, float time) {
		MoveTo(target, Hash("position", position, "time", time));
	}

	public static void MoveTo(GameObject target, Hashtable args) {
		var tween = target.GetComponent<iTween>() ?? target.AddComponent<iTween>();
		if (!tween.moving) {
			tween.from = target.transform.position;
			tween.elapsed = 0;
			tween.moving = true;
		}
		tween.to = (Vector3)args["position"];
		tween.time = System.Convert.ToSingle(args["time"]);
		tween.ease = args.ContainsKey("easeType") ? (EaseType)args["easeType"] : EaseType.easeOutExpo;
	}

	public static Hashtable Hash(params object[] args) {
		var table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) table[args[i]] = args[i + 1];
		return table;
	}

	void Update() {
		if (!moving) return;
		elapsed += Engine.frameTime;
		float t = System.Math.Min(elapsed / time, 1);
		double k = t >= 1 ? 1 : ease == EaseType.easeInSine ? 1 - System.Math.Cos(t * System.Math.PI / 2) : 1 - System.Math.Pow(2, -10 * t);
		transform.position = from + (to - from) * (float)k;
		moving = t < 1;
	}
}
