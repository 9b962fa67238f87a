// The start: `dotnet run --project host [-- SCENE]` loads the first scene (or SCENE), then runs the commands read from standard input and quits as the player does.
using System;

public static class Program
{
	public static void Main(string[] args)
	{
		HostCommands.Start(args.Length > 0 ? args[0] : null);
		string line;
		while ((line = Console.ReadLine()) != null)
		{
			try { Console.Write(HostCommands.Run(line)); }
			catch (Exception e) { Console.Error.WriteLine("host: " + line + ": " + e.Message); }
		}
		StandIn.Engine.Quit(); // the player's quit
	}
}
