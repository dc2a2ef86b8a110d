/*
 * Wraps Random.Range for floats, returning a value between a and b.
 */
using UnityEngine;

public class TNRandom
{
	public static float RandBetweenFloat(float a, float b)
	{
		return Random.Range(a, b);
	}
}
