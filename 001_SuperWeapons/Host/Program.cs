// The start: runs the game as the phone would, reading typed commands (GUIDE.md) from standard input.
//   dotnet run --project 001_SuperWeapons/Host -- [--data DIR]
// DIR (default: "data" in the current directory) keeps the saved data between starts.
using System;
using System.IO;

class Program
{
	static int Main(string[] args)
	{
		string dataDir = Path.Combine(Directory.GetCurrentDirectory(), "data");
		for (int i = 0; i < args.Length; i++) {
			if (args[i] == "--data" && i + 1 < args.Length) {
				dataDir = args[++i];
			} else {
				Console.Error.WriteLine("usage: Host [--data DIR]");
				return 2;
			}
		}

		HostSession session = new HostSession(dataDir);
		Console.Write(session.StartOutput);
		string line;
		while (!session.Quit && (line = Console.ReadLine()) != null) {
			if (line.Trim().Length == 0) {
				continue;
			}
			Console.WriteLine("> " + line.Trim());
			Console.Write(session.Run(line));
		}
		return 0;
	}
}
