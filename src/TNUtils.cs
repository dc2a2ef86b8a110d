using UnityEngine;

public class TNUtils
{
	/// <summary>
	/// The first descendant of that name, inactive ones too; null when there is none.
	/// </summary>
	public static GameObject GetChildGO(GameObject go, string name)
	{
		foreach (Transform t in go.GetComponentsInChildren<Transform>(true))
		{
			if (t != go.transform && t.gameObject.name == name)
			{
				return t.gameObject;
			}
		}
		return null;
	}

	/// <summary>
	/// Maps v linearly from inA..inB onto outA..outB, so v = inA gives outA and v = inB gives outB.
	/// </summary>
	public static float ScaleTo(float outA, float outB, float inA, float inB, float v)
	{
		return outA + (v - inA) * (outB - outA) / (inB - inA);
	}
}
