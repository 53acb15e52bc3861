using System;

/// <summary>The start: reads the player's commands from standard input, one a line.</summary>
public static class Program
{
	public static void Main()
	{
		Host.Boot();
		string line;
		while ((line = Console.ReadLine()) != null)
			Host.Run(line);
	}
}
