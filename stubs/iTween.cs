// Stand-in for iTween, a tweening plug-in: MoveTo, LookTo and the camera fade, done for real over
// scaled time (linear, no easing). The fade is a full-screen overlay of nothing but its amount,
// which the host reads from cameraFadeAmount while cameraFade stands.
using System;
using System.Collections;
using UnityEngine;

public class iTween : MonoBehaviour
{
	public static GameObject cameraFade;
	public static float cameraFadeAmount;

	string type;
	float duration;
	float elapsed;
	Vector3 fromVector;
	Vector3 toVector;
	bool orientToPath;
	float fromAmount;
	float toAmount;

	public static Hashtable Hash(params object[] args)
	{
		Hashtable table = new Hashtable();
		for (int i = 0; i + 1 < args.Length; i += 2)
		{
			table[args[i]] = args[i + 1];
		}
		return table;
	}

	/// <summary>
	/// Moves the object to "position" in "time" seconds, facing its path with "orienttopath".
	/// </summary>
	public static void MoveTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, "move", args);
		tween.fromVector = target.transform.position;
		tween.toVector = (Vector3)args["position"];
		tween.orientToPath = args["orienttopath"] is bool orient && orient;
		tween.Run();
	}

	/// <summary>
	/// Turns the object to face "looktarget" in "time" seconds.
	/// </summary>
	public static void LookTo(GameObject target, Hashtable args)
	{
		iTween tween = Launch(target, "look", args);
		tween.fromVector = target.transform.eulerAngles;
		target.transform.LookAt((Vector3)args["looktarget"]);
		tween.toVector = target.transform.eulerAngles;
		target.transform.eulerAngles = tween.fromVector;
		tween.Run();
	}

	public static GameObject CameraFadeAdd()
	{
		if (!cameraFade)
		{
			cameraFade = new GameObject("iTween Camera Fade");
			cameraFadeAmount = 0;
		}
		return cameraFade;
	}

	public static void CameraFadeTo(Hashtable args)
	{
		Fade(args, false);
	}

	public static void CameraFadeFrom(Hashtable args)
	{
		Fade(args, true);
	}

	/// <summary>
	/// Takes the fade from where it stands to "amount" in "time" seconds, or, going back, starts
	/// it at "amount" and takes it back to where it stood.
	/// </summary>
	static void Fade(Hashtable args, bool back)
	{
		if (!cameraFade)
		{
			Debug.Log("iTween: no camera fade to change; CameraFadeAdd() comes first");
			return;
		}
		iTween tween = Launch(cameraFade, "fade", args);
		float amount = Convert.ToSingle(args["amount"]);
		tween.fromAmount = back ? amount : cameraFadeAmount;
		tween.toAmount = back ? cameraFadeAmount : amount;
		tween.Run();
	}

	/// <summary>
	/// A new tween replaces one of the same type already running on the object.
	/// </summary>
	static iTween Launch(GameObject target, string type, Hashtable args)
	{
		foreach (iTween running in target.components.FindAll(c => c is iTween other && other.type == type))
		{
			Engine.Remove(running);
		}
		iTween tween = target.AddComponent<iTween>();
		tween.type = type;
		tween.duration = args.ContainsKey("time") ? Convert.ToSingle(args["time"]) : 1;
		return tween;
	}

	void Update()
	{
		elapsed += Time.deltaTime;
		Run();
	}

	void Run()
	{
		float t = duration > 0 ? Mathf.Clamp01(elapsed / duration) : 1;
		if (type == "move")
		{
			transform.position = Vector3.Lerp(fromVector, toVector, t);
			if (orientToPath)
			{
				transform.LookAt(toVector);
			}
		}
		else if (type == "look")
		{
			transform.eulerAngles = new Vector3(Mathf.LerpAngle(fromVector.x, toVector.x, t), Mathf.LerpAngle(fromVector.y, toVector.y, t), Mathf.LerpAngle(fromVector.z, toVector.z, t));
		}
		else
		{
			cameraFadeAmount = Mathf.Lerp(fromAmount, toAmount, t);
		}
		if (t >= 1)
		{
			Destroy(this);
		}
	}
}
