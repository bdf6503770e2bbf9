// Stand-in for the Xbox 360 gamepads, which these machines lack. At start it attaches four SDL virtual
// game controllers (in the SDL2 that MonoGame loads), which the game's own GamePad.GetState reads as
// pads One to Four. The keyboard drives one pad (F1 to F4 pick which): arrows left stick, W/A/S/D right
// stick, K A, L B, J X, I Y, Backspace Back, Enter Start, Q left shoulder, E right shoulder, T/F/G/H
// d-pad up/left/down/right. It writes that pad whenever a key goes down or up (MonoGame's window key
// events, which come even in frames where the game skips base.Update), so an idle keyboard leaves alone
// what a test set with SetButton or SetStick; those show in GamePad.GetState at once.
using System;
using System.Runtime.InteropServices;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;

namespace Legioner
{
	public class VirtualGamePads : GameComponent
	{
		const string SDL = "libSDL2-2.0.so.0";
		[DllImport(SDL)] static extern int SDL_JoystickAttachVirtual(int type, int naxes, int nbuttons, int nhats);
		[DllImport(SDL)] static extern IntPtr SDL_JoystickOpen(int device_index);
		[DllImport(SDL)] static extern int SDL_JoystickSetVirtualButton(IntPtr joystick, int button, byte value);
		[DllImport(SDL)] static extern int SDL_JoystickSetVirtualAxis(IntPtr joystick, int axis, short value);
		[DllImport(SDL)] static extern void SDL_JoystickUpdate();

		// SDL's game controller button numbers, in order.
		static readonly Buttons[] abtSdl = { Buttons.A, Buttons.B, Buttons.X, Buttons.Y, Buttons.Back, Buttons.BigButton,
			Buttons.Start, Buttons.LeftStick, Buttons.RightStick, Buttons.LeftShoulder, Buttons.RightShoulder,
			Buttons.DPadUp, Buttons.DPadDown, Buttons.DPadLeft, Buttons.DPadRight };
		static readonly Keys[] akeSdl = { Keys.K, Keys.L, Keys.J, Keys.I, Keys.Back, Keys.None,
			Keys.Enter, Keys.None, Keys.None, Keys.Q, Keys.E,
			Keys.T, Keys.G, Keys.F, Keys.H };

		IntPtr[] aptPads = new IntPtr[4];
		int iPadKeys;

		public VirtualGamePads(Game game) : base(game)
		{
			for (int i = 0; i < 4; i++)
				aptPads[i] = SDL_JoystickOpen(SDL_JoystickAttachVirtual(1, 6, 15, 1));
			game.Window.KeyDown += fnKey;
			game.Window.KeyUp += fnKey;
		}

		public void SetButton(PlayerIndex pad, Buttons button, bool down)
		{
			SDL_JoystickSetVirtualButton(aptPads[(int)pad], Array.IndexOf(abtSdl, button), down ? (byte)1 : (byte)0);
			SDL_JoystickUpdate();
		}

		/// <summary>Moves the left or right stick; value runs -1..1 each way, Y up as in ThumbSticks.</summary>
		public void SetStick(PlayerIndex pad, bool right, Vector2 value)
		{
			SDL_JoystickSetVirtualAxis(aptPads[(int)pad], right ? 2 : 0, fnSdlAxis(value.X));
			SDL_JoystickSetVirtualAxis(aptPads[(int)pad], right ? 3 : 1, fnSdlAxis(-value.Y));
			SDL_JoystickUpdate();
		}

		void fnKey(object sender, InputKeyEventArgs e)
		{
			if (e.Key >= Keys.F1 && e.Key <= Keys.F4)
				iPadKeys = e.Key - Keys.F1;
			KeyboardState ks = Keyboard.GetState();
			PlayerIndex pad = (PlayerIndex)iPadKeys;
			for (int i = 0; i < akeSdl.Length; i++)
				if (akeSdl[i] != Keys.None)
					SetButton(pad, abtSdl[i], ks.IsKeyDown(akeSdl[i]));
			SetStick(pad, false, new Vector2(fnAxis(ks, Keys.Left, Keys.Right), fnAxis(ks, Keys.Down, Keys.Up)));
			SetStick(pad, true, new Vector2(fnAxis(ks, Keys.A, Keys.D), fnAxis(ks, Keys.S, Keys.W)));
		}

		// MonoGame divides a negative axis by 32768 and a positive one by 32767.
		static short fnSdlAxis(float f)
		{
			return (short)(f < 0 ? f * 32768 : f * 32767);
		}

		static float fnAxis(KeyboardState ks, Keys keNegative, Keys kePositive)
		{
			return (ks.IsKeyDown(kePositive) ? 1 : 0) - (ks.IsKeyDown(keNegative) ? 1 : 0);
		}
	}
}
