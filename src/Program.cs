namespace Legioner
{
	static class Program
	{
		/// <summary>
		/// The main entry point: the game, with the keyboard-driven stand-in for the gamepads.
		/// </summary>
		static void Main()
		{
			using (PlatformerGame game = new PlatformerGame())
			{
				game.Components.Add(new VirtualGamePads(game));
				game.Run();
			}
		}
	}
}
