using System;

/// <summary>
/// Starts the example level and takes commands from standard input; see README.md.
/// </summary>
public class Program
{
	public static void Main(string[] args)
	{
		int device = Array.IndexOf(args, "--device");
		ExampleHost.Build(device >= 0 ? args[device + 1] : "PC");
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			ExampleHost.Execute(line);
		}
	}
}
