// Stand-in for the iTween plug-in: only Hash and ScaleUpdate, which the gauges call.
using System;
using System.Collections;
using UnityEngine;

public class iTween {

	public static Hashtable Hash(params object[] args) {
		Hashtable h = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2) h[args[i]] = args[i + 1];
		return h;
	}

	// Moves localScale a step of deltaTime / time of the way toward the given x (and y, z) each call.
	public static void ScaleUpdate(GameObject target, Hashtable args) {
		float step = Time.deltaTime / (args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1f);
		Vector3 s = target.transform.localScale;
		if (args.ContainsKey("x")) s.x += (Convert.ToSingle(args["x"]) - s.x) * step;
		if (args.ContainsKey("y")) s.y += (Convert.ToSingle(args["y"]) - s.y) * step;
		if (args.ContainsKey("z")) s.z += (Convert.ToSingle(args["z"]) - s.z) * step;
		target.transform.localScale = s;
	}
}
