// Stand-in for XNA's Microsoft.Xna.Framework.GamerServices (the console's online gamer services:
// sign-in, marketplace, trial licence), which MonoGame does not have. It is a billing and sign-in
// service, so it answers unpaid: the game is always in trial mode unless a test's own call sets
// Guide.SimulateTrialMode to false; nobody ever signs in; the marketplace unlocks nothing; a message
// box writes its title and text to the console and completes with no button chosen.
using System;
using System.Collections.Generic;
using System.Threading;

namespace Microsoft.Xna.Framework.GamerServices
{
	public enum MessageBoxIcon { None, Error, Warning, Alert }

	public static class Guide
	{
		/// <summary>True: the licence is a trial. Only a test's own call may set it to false.</summary>
		public static bool SimulateTrialMode { get; set; } = true;

		public static bool IsTrialMode { get { return SimulateTrialMode; } }

		/// <summary>No sign-in service here: nobody signs in.</summary>
		public static void ShowSignIn(int paneCount, bool onlineOnly) { }

		/// <summary>No marketplace here: nothing is bought, the trial stays.</summary>
		public static void ShowMarketplace(PlayerIndex player) { }

		public static IAsyncResult BeginShowMessageBox(string title, string text, IEnumerable<string> buttons,
			int focusButton, MessageBoxIcon icon, AsyncCallback callback, object state)
		{
			Console.WriteLine(title + ": " + text);
			IAsyncResult result = new MessageBoxResult(state);
			if (callback != null) callback(result);
			return result;
		}

		/// <summary>No button is ever chosen.</summary>
		public static int? EndShowMessageBox(IAsyncResult result) { return null; }

		class MessageBoxResult : IAsyncResult
		{
			public MessageBoxResult(object state) { AsyncState = state; }
			public object AsyncState { get; private set; }
			public WaitHandle AsyncWaitHandle { get { return new ManualResetEvent(true); } }
			public bool CompletedSynchronously { get { return true; } }
			public bool IsCompleted { get { return true; } }
		}
	}

	public class GamerPrivileges
	{
		public bool AllowPurchaseContent { get { return false; } }
	}

	public class SignedInGamer
	{
		public bool IsSignedInToLive { get { return false; } }
		public GamerPrivileges Privileges { get { return new GamerPrivileges(); } }
		public PlayerIndex PlayerIndex { get; set; }
	}

	public static class Gamer
	{
		/// <summary>Nobody is ever signed in.</summary>
		public static IList<SignedInGamer> SignedInGamers { get { return new SignedInGamer[0]; } }
	}

	/// <summary>The services' game component: nothing to pump here.</summary>
	public class GamerServicesComponent : GameComponent
	{
		public GamerServicesComponent(Game game) : base(game) { }
	}
}
