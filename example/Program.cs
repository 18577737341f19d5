// The start: loads scene 0 and plays one frame a line of standard input (see the README).
using System;

string line;
Game.Start();
while ((line = Console.ReadLine()) != null)
	if (Game.Play(line))
	{
		// Reached only when a frame sets quit; end of input just ends the loop.
		Console.WriteLine("quit");
		break;
	}
