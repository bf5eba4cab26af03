// The start: does the engine's part for the game's scripts (filled by the host issue).
class Program
{
	static void Main(string[] args)
	{
	}
}
