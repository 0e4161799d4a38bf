// Stand-in for the LeanTween tweening plug-in: move, rotateZ and rotateLocal, run on the frame loop.
using System;
using System.Collections.Generic;
using UnityEngine;

/// <summary>
/// Only three ease types exist in this stub, while LeanTween's own enum has many more.
/// </summary>
public enum LeanTweenType { linear, easeInCubic, easeInOutCubic }

public class LTDescr {
	internal GameObject target;
	internal float time, delay, passed;
	internal LeanTweenType ease = LeanTweenType.linear;
	internal Func<Vector3> read;
	internal Action<Vector3> write;
	internal Vector3 from, to;
	internal bool angles, begun;

	/// <summary>
	/// Only setEase and setDelay exist here, while LeanTween's LTDescr has many more setters, such
	/// as setOnComplete.
	/// </summary>
	public LTDescr setEase(LeanTweenType easeType) { ease = easeType; return this; }
	public LTDescr setDelay(float seconds) { delay = seconds; return this; }

	// false once the tween is over
	internal bool Step(float dt) {
		if (target.destroyed) return false;
		if (delay > 0) { delay -= dt; return true; }
		if (!begun) {
			begun = true;
			from = read();
			if (angles) from = new Vector3(Near(from.x, to.x), Near(from.y, to.y), Near(from.z, to.z));
		}
		passed += dt;
		float t = time <= 0 ? 1 : Mathf.Clamp01(passed / time);
		float e = ease == LeanTweenType.easeInCubic ? t * t * t
			: ease == LeanTweenType.easeInOutCubic ? (t < 0.5f ? 4 * t * t * t : 1 - (float)Math.Pow(-2 * t + 2, 3) / 2) : t;
		write(from + (to - from) * e);
		return t < 1;
	}

	// the same angle, taken within half a turn of the target
	static float Near(float angle, float target) {
		float d = (angle - target) % 360;
		return target + (d > 180 ? d - 360 : d < -180 ? d + 360 : d);
	}
}

public static class LeanTween {
	static readonly List<LTDescr> tweens = new List<LTDescr>();

	static LeanTween() {
		Host.frameEnd += dt => tweens.RemoveAll(t => !t.Step(dt));
	}

	static LTDescr add(GameObject go, float time, Vector3 to, bool angles, Func<Vector3> read, Action<Vector3> write) {
		var d = new LTDescr { target = go, time = time, to = to, angles = angles, read = read, write = write };
		tweens.Add(d);
		return d;
	}

	public static LTDescr move(GameObject go, Vector3 to, float time) =>
		add(go, time, to, false, () => go.transform.position, v => go.transform.position = v);

	public static LTDescr rotateZ(GameObject go, float to, float time) {
		Transform t = go.transform;
		return add(go, time, new Vector3(0, 0, to), true, () => new Vector3(0, 0, t.localRotation.eulerAngles.z),
			v => { Vector3 e = t.localRotation.eulerAngles; t.localRotation = Quaternion.Euler(e.x, e.y, v.z); });
	}

	public static LTDescr rotateLocal(GameObject go, Vector3 to, float time) =>
		add(go, time, to, true, () => go.transform.localRotation.eulerAngles, v => go.transform.localRotation = Quaternion.Euler(v));
}
