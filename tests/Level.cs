using System;
using System.IO;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

/// <summary>
/// Starts the example host's level afresh for a test and records what it prints. The engine's
/// scene and GameVars are static, so the tests run one at a time.
/// </summary>
public static class Level
{
	static StringWriter output;

	public static void Start(string device = "PC", bool released = true)
	{
		GameVars.numLivesRemaining = 3;
		GameVars.debugInvulnerable = false;
		GameVars.OUYA_Unlocked = false;
		output = new StringWriter();
		Console.SetOut(output);
		ExampleHost.Build(device);
		// The opening takes 3 s, and control ramps in over 2 s more.
		Run(released ? 5.02f : 0.02f);
	}

	public static void Run(float seconds)
	{
		ExampleHost.Run(seconds);
	}

	public static string Printed()
	{
		return output.ToString();
	}

	public static Rigidbody Body()
	{
		return GameVars.playerGO.GetComponent<Rigidbody>();
	}

	public static void MovePlayer(float x, float z)
	{
		Body().position = new Vector3(x, 0.5f, z);
		Body().velocity = Vector3.zero;
	}

	public static void AssertAt(GameObject go, float x, float y, float z)
	{
		Vector3 p = go.transform.position;
		Assert.True(Math.Abs(p.x - x) < 0.01f && Math.Abs(p.y - y) < 0.01f && Math.Abs(p.z - z) < 0.01f, go.name + " at " + p);
	}

	public static string Text(string name)
	{
		return GameObject.Find(name).GetComponent<UnityEngine.UI.Text>().text;
	}
}
