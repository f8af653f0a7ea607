// Starts the game at scene 0 and reads the player's commands, one a line, from standard input.
// PlayerPrefs are kept in the file named as the first argument, else PlayerPrefs.txt here.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		Host host = new Host(Console.Out, args.Length > 0 ? args[0] : "PlayerPrefs.txt");
		string line;
		while ((line = Console.ReadLine()) != null && host.Run(line))
		{
		}
	}
}
