using UnityEngine;
using System.Collections.Generic;

public class CreateAnimTool
{
	/// <summary>
	/// Adds a legacy clip that drives each property with the same keys, adding the Animation if the
	/// object has none.
	/// </summary>
	public static Animation AddAnim(string name, GameObject go, List<Keyframe> keys, string[] properties, WrapMode wrapMode)
	{
		Animation anim = go.GetComponent<Animation>();
		if (anim == null)
		{
			anim = go.AddComponent<Animation>();
		}
		AnimationClip clip = new AnimationClip();
		clip.legacy = true;
		clip.wrapMode = wrapMode;
		AnimationCurve curve = new AnimationCurve(keys.ToArray());
		foreach (string property in properties)
		{
			clip.SetCurve("", typeof(Transform), property, curve);
		}
		anim.AddClip(clip, name);
		return anim;
	}
}
