/*
 * xUnit tests that play Garabox through the Game helper. Each test builds a fresh MainForm with
 * its timers stopped, drives it with keys, menu clicks, timer ticks and paints, and reads its
 * private fields back by reflection. Most start from NewGame, which leaves level index 0 in play
 * with the layout described above Level1Solution. Game.Start empties level/ first, so a test that
 * checks a save file sees only what it wrote itself. The joystick test plugs a controller into the
 * static DirectInput Manager list and must take it out again, since every later test would
 * otherwise find it.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;
using Xunit;

namespace Garabox.Tests
{
	public class GameTests
	{
		// Level index 0: the player at (1,5) with boxes at (2,5), (3,5) and (4,5), walls at
		// (1,4) and (0,5), floor at (1,6) and the warp at (2,6).
		const string Level1Solution = "DRRUULURDDDLUURUULLDRDDDRRULURDRULLUUDDDDL";

		/// <summary>
		/// Enter on the title screen (state 1) starts a new game, so callers begin in play state 0
		/// with the player at (1,5).
		/// </summary>
		static MainForm NewGame()
		{
			MainForm f = Game.Start();
			Game.Key(f, Keys.Enter);
			return f;
		}

		[Fact]
		public void StartShowsTheTitleAndFadesIn()
		{
			using (MainForm f = Game.Start())
			{
				f.Show();
				Assert.Equal(1, Game.State(f));
				Assert.Equal(new Size(640, 480), f.ClientSize);
				Assert.False(Game.Get<MenuItem>(f, "menuItem4").Enabled);
				Assert.True(Game.Get<MenuItem>(f, "menuItem11").Checked);
				// The blue channel at (320,300) is sampled before the fade; after 120 Ticker ticks
				// b_slow_fadein must be off and the same pixel brighter.
				int dark = Game.Paint(f).GetPixel(320, 300).B;
				for (int i = 0; i < 120; i++)
					Game.Tick(f, "Ticker");
				Assert.False(f.b_slow_fadein);
				Assert.True(Game.Paint(f).GetPixel(320, 300).B > dark);
			}
		}

		[Fact]
		public void EnterOnTheTitleStartsANewGame()
		{
			using (MainForm f = NewGame())
			{
				Dungeon.MAP map = Game.Map(f);
				Assert.Equal(0, Game.State(f));
				Assert.Equal(0, map.CUR_DUNGEON);
				Point p = Game.Player(f);
				Assert.Equal(new Point(1, 5), p);
				// Map tables are row-major, 15 tiles a row: (1,5) is DATA1[5 * 15 + 1], index 76.
				Assert.Equal((int)MapObject.CHAR_KA, map.DATA1[p.Y * 15 + p.X]);
				Assert.True(Game.Get<MenuItem>(f, "menuItem4").Enabled);
				// Game.Saved reads the first Int32 of the file, which for a new game must be the
				// first password plus 555.
				Assert.Equal(map.MAP_PASSWORD[0] + 555, Game.Saved("level/level_01.nui"));
			}
		}

		[Fact]
		public void EveryLevelLoadsWithPlayerBoxesTargetsAndWarp()
		{
			using (MainForm f = Game.Start())
			{
				for (int level = 0; level < 100; level++)
				{
					// Each of the 100 level indexes is built straight from the title, with no
					// NewGame; Set_Level is indexed [x, y], unlike DATA1.
					f.CreateLevel(level, 1);
					int players = 0, targets = 0, warps = 0;
					for (int y = 0; y < 15; y++)
					{
						for (int x = 0; x < 15; x++)
						{
							int c = f.Set_Level[x, y];
							if (c == 5) players++;
							if (c == 3) targets++;
							if (c == 8) warps++;
						}
					}
					Assert.Equal(1, players);
					Assert.Equal(5, f.Set_Level[Game.Player(f).X, Game.Player(f).Y]);
					// box_point must lie between 3 and 10 and equal both CUR_BOX and the count of
					// target tiles (code 3), and code 8 marks at least one warp.
					Assert.InRange(f.box_point, 3, 10);
					Assert.Equal(f.box_point, Game.Map(f).CUR_BOX);
					Assert.Equal(f.box_point, targets);
					Assert.True(warps > 0);
				}
			}
		}

		[Fact]
		public void PasswordsVerifyToTheirLevels()
		{
			Dungeon.MAP map = new Dungeon.MAP();
			for (int i = 0; i < 100; i++)
			{
				int level = -1;
				// A matching password writes its index through ref; the -1 case checks that a
				// password matching nothing leaves the given index at 7.
				map.VerifyPassword(map.MAP_PASSWORD[i], ref level);
				Assert.Equal(i, level);
			}
			int given = 7;
			map.VerifyPassword(-1, ref given);
			Assert.Equal(7, given);
		}

		[Fact]
		public void FinishingALevelLoadsAndSavesTheNext()
		{
			using (MainForm f = NewGame())
			{
				Dungeon.MAP map = Game.Map(f);
				// All moves but the last, because the final L steps onto the warp and is sent only
				// after the warp is checked open.
				string moves = Level1Solution.Substring(0, Level1Solution.Length - 1);
				Game.Keys(f, moves.Substring(0, 10));
				// The side panel counts the boxes left.
				Assert.Equal(2, map.CUR_BOX);
				Game.Keys(f, moves.Substring(10));
				Assert.True(f.Open_the_Warp);
				Game.Keys(f, "L");
				// Game.Warp paints, ticks Ticker until fadeout_enable turns nonzero (at most 40
				// ticks) and paints again, after which level index 1 must be loaded with CUR_MOVE
				// back at 0.
				Game.Warp(f);
				Assert.Equal(1, map.CUR_DUNGEON);
				Point p = Game.Player(f);
				Assert.Equal((int)MapObject.CHAR_KA, map.DATA2[p.Y * 15 + p.X]);
				Assert.Equal(0, map.CUR_MOVE);
				Assert.Equal(map.MAP_PASSWORD[1] + 555, Game.Saved("level/level_02.nui"));
			}
		}

		[Fact]
		public void ArrowsMoveAndPush()
		{
			using (MainForm f = NewGame())
			{
				Dungeon.MAP map = Game.Map(f);
				// A box with a box behind it stays, and so does the player.
				Game.Key(f, Keys.Right);
				Assert.Equal(new Point(1, 5), Game.Player(f));
				Assert.Equal(new Point(2, 5), Game.Box(f, 0));
				// A wall stops the step.
				Game.Key(f, Keys.Left);
				Assert.Equal(new Point(1, 5), Game.Player(f));
				Assert.Equal(0, map.CUR_MOVE);
				Game.Key(f, Keys.Down);
				Assert.Equal(new Point(1, 6), Game.Player(f));
				// CUR_MOVE counts only steps taken: the two blocked moves leave it at 0 and the
				// Down step makes it 1.
				Assert.Equal(1, map.CUR_MOVE);
				// Right reaches (2,6), then Up pushes the box at (2,5) to (2,4), three moves in
				// all.
				Game.Keys(f, "RU");
				Assert.Equal(new Point(2, 5), Game.Player(f));
				Assert.Equal(new Point(2, 4), Game.Box(f, 0));
				Assert.Equal(3, map.CUR_MOVE);
				// A box with a wall behind it stays.
				Game.Keys(f, "UUUU");
				Assert.Equal(new Point(2, 1), Game.Box(f, 0));
				Assert.Equal(new Point(2, 2), Game.Player(f));
				// Three pushes carry the box from (2,4) to (2,1) and the fourth Up is blocked, so
				// CUR_MOVE goes from 3 to 6.
				Assert.Equal(6, map.CUR_MOVE);
				// The map's edge stops the step.
				Game.Set(f, "C_TileX", 0);
				Game.Set(f, "C_TileY", 0);
				Game.Keys(f, "UL");
				Assert.Equal(new Point(0, 0), Game.Player(f));
				Game.Set(f, "C_TileX", 14);
				Game.Set(f, "C_TileY", 14);
				Game.Keys(f, "DR");
				Assert.Equal(new Point(14, 14), Game.Player(f));
			}
		}

		[Fact]
		public void BoxesLeftFollowTheTargets()
		{
			using (MainForm f = NewGame())
			{
				// These eight moves leave two boxes off their targets, so CUR_BOX falls from 3 to
				// 2.
				Game.Keys(f, "DRRUULUR");
				Assert.Equal(2, Game.Map(f).CUR_BOX);
				// Pushed off its target again: no box is on one.
				Game.Keys(f, "DRU");
				Assert.Equal(new Point(4, 2), Game.Box(f, 1));
				Assert.Equal(3, Game.Map(f).CUR_BOX);
			}
		}

		[Fact]
		public void SpaceAndTheRetryItemRestartTheLevel()
		{
			using (MainForm f = NewGame())
			{
				Game.Keys(f, "DRU");
				// Space and the Retry item must each restore the start: player at (1,5), first box
				// at (2,5), CUR_MOVE 0.
				Game.Key(f, Keys.Space);
				Assert.Equal(new Point(1, 5), Game.Player(f));
				Assert.Equal(new Point(2, 5), Game.Box(f, 0));
				Assert.Equal(0, Game.Map(f).CUR_MOVE);
				Game.Keys(f, "DRU");
				Game.Get<MenuItem>(f, "menuItem4").PerformClick();
				Assert.Equal(new Point(1, 5), Game.Player(f));
				Assert.Equal(new Point(2, 5), Game.Box(f, 0));
				Assert.Equal(0, Game.Map(f).CUR_MOVE);
			}
		}

		[Fact]
		public void LoadDungeonOpensASavedLevel()
		{
			using (MainForm f = Game.Start())
			{
				Dungeon.MAP map = Game.Map(f);
				// ofdOpen is the form's own dialog; its FileName is set beforehand and
				// Game.Dialogs accepts it, so the menu item opens that file.
				OpenFileDialog ofd = Game.Get<OpenFileDialog>(f, "ofdOpen");
				ofd.FileName = Game.SaveFile(map.MAP_PASSWORD[2] + 555);
				Game.Dialogs(() => Game.Get<MenuItem>(f, "menuItem2").PerformClick(), true);
				// State 3 is the loading bar, which Game.Paint and Game.Load then run until play
				// state 0.
				Assert.Equal(3, Game.State(f));
				Assert.Equal(2, map.CUR_DUNGEON);
				Game.Paint(f);
				Game.Load(f);
				Assert.Equal(0, Game.State(f));
				// A cancelled dialog leaves the game as it is.
				Game.Keys(f, "D");
				Game.Dialogs(() => Game.Get<MenuItem>(f, "menuItem2").PerformClick());
				Assert.Equal(0, Game.State(f));
				Assert.Equal(1, map.CUR_MOVE);
				// Past index 14 the unregistered player gets the registration screen.
				ofd.FileName = Game.SaveFile(map.MAP_PASSWORD[15] + 555);
				Game.Dialogs(() => Game.Get<MenuItem>(f, "menuItem2").PerformClick(), true);
				Assert.Equal(2, Game.State(f));
				// CUR_DUNGEON stays at 2, so the refused save doesn't replace the level in memory.
				Assert.Equal(2, map.CUR_DUNGEON);
			}
		}

		[Fact]
		public void FinishingLevelFifteenShowsRegistration()
		{
			using (MainForm f = Game.Start())
			{
				f.CreateLevel(14, 1);
				// Every box onto a target, and the player onto the warp.
				int box = 0;
				for (int y = 0; y < 15; y++)
				{
					for (int x = 0; x < 15; x++)
					{
						if (f.Set_Box[x, y] == 3)
						{
							Game.Get<int[]>(f, "B_TileX_")[box] = x;
							Game.Get<int[]>(f, "B_TileY_")[box++] = y;
						}
						if (f.Set_Walk[x, y] == 8)
						{
							Game.Set(f, "C_TileX", x);
							Game.Set(f, "C_TileY", y);
						}
					}
				}
				Game.Warp(f);
				Assert.Equal(2, Game.State(f));
				// No save is written for the level that would follow.
				Assert.False(File.Exists("level/level_16.nui"));
			}
		}

		[Fact]
		public void RegisterShowsTheRegistrationScreen()
		{
			using (MainForm f = NewGame())
			{
				Game.Get<MenuItem>(f, "menuItem15").PerformClick();
				Assert.Equal(2, Game.State(f));
				Game.Paint(f);
				// On the registration screen the Retry item must be disabled.
				Assert.False(Game.Get<MenuItem>(f, "menuItem4").Enabled);
			}
		}

		[Fact]
		public void JoystickMovesPushesAndPresses()
		{
			// The pad is attached before the Joystick item is clicked so InitDirectInput finds it,
			// and the finally detaches it from the shared list.
			DeviceInstance pad = new DeviceInstance();
			Manager.Attach(pad);
			try
			{
				using (MainForm f = Game.Start())
				{
					Game.Get<MenuItem>(f, "menuItem12").PerformClick();
					Assert.True(f.enableJoystick);
					Assert.False(f.enableKeyboard);
					// Button 8 on the title starts a new game.
					byte[] buttons = new byte[32];
					// A button byte of 0x80 means pressed; button 8 on the title acts as Enter
					// does.
					buttons[8] = 0x80;
					pad.State = new JoystickState(0, 0, buttons);
					f.GetData();
					Assert.Equal(0, Game.State(f));
					Assert.Equal(Game.Map(f).MAP_PASSWORD[0] + 555, Game.Saved("level/level_01.nui"));
					// Full-range axis readings repeat the D, R, U moves of ArrowsMoveAndPush: Y
					// 1000 steps down, X 1000 right, Y -1000 up, one GetData call each.
					pad.State = new JoystickState(0, 1000, new byte[32]);
					f.GetData();
					pad.State = new JoystickState(1000, 0, new byte[32]);
					f.GetData();
					pad.State = new JoystickState(0, -1000, new byte[32]);
					f.GetData();
					Assert.Equal(new Point(2, 5), Game.Player(f));
					Assert.Equal(new Point(2, 4), Game.Box(f, 0));
					Assert.Equal(3, Game.Map(f).CUR_MOVE);
					// The keys are off while the joystick plays.
					Game.Key(f, Keys.Down);
					Assert.Equal(new Point(2, 5), Game.Player(f));
					// Button 0 in play retries.
					buttons = new byte[32];
					buttons[0] = 0x80;
					pad.State = new JoystickState(0, 0, buttons);
					f.GetData();
					Assert.Equal(new Point(1, 5), Game.Player(f));
					Assert.Equal(new Point(2, 5), Game.Box(f, 0));
					// The Keyboard item turns the joystick off and the keys on.
					Game.Get<MenuItem>(f, "menuItem11").PerformClick();
					pad.State = new JoystickState(0, 1000, new byte[32]);
					f.GetData();
					Assert.Equal(new Point(1, 5), Game.Player(f));
					Game.Key(f, Keys.Down);
					Assert.Equal(new Point(1, 6), Game.Player(f));
				}
			}
			finally
			{
				Manager.Detach(pad);
			}
		}

		[Fact]
		public void NoJoystickKeepsTheKeyboard()
		{
			using (MainForm f = NewGame())
			{
				// With no controller attached a "No joystick found" message must show;
				// Game.Dialogs closes it and collects its caption and texts.
				var seen = Game.Dialogs(() => Game.Get<MenuItem>(f, "menuItem12").PerformClick());
				Assert.Contains("No joystick found", seen);
				Assert.False(f.enableJoystick);
				Assert.True(f.enableKeyboard);
				Assert.True(Game.Get<MenuItem>(f, "menuItem11").Checked);
				Assert.False(Game.Get<MenuItem>(f, "menuItem12").Checked);
				Game.Key(f, Keys.Down);
				Assert.Equal(new Point(1, 6), Game.Player(f));
			}
		}

		[Fact]
		public void EscapeClosesTheWindow()
		{
			// No using block: the Escape key-up must close the form itself, and
			// Application.DoEvents lets the close run before FormClosed is checked.
			MainForm f = Game.Start();
			bool closed = false;
			f.FormClosed += delegate { closed = true; };
			f.Show();
			Game.Call(f, "OnKeyUp", f, new KeyEventArgs(Keys.Escape));
			Application.DoEvents();
			Assert.True(closed);
		}

		[Fact]
		public void UnregisteredPlayerSeesTheBanner()
		{
			using (MainForm f = NewGame())
			{
				// With no reg.___ file the player is unregistered, and the area x 14 to 119, y 10
				// to 25 must hold at least one white banner pixel.
				Assert.False(File.Exists("reg.___"));
				Assert.False(f.RegisteredUser);
				Assert.True(Game.Get<MenuItem>(f, "menuItem15").Enabled);
				Bitmap bmp = Game.Paint(f);
				bool white = false;
				for (int x = 14; x < 120; x++)
				{
					for (int y = 10; y < 26; y++)
						white |= bmp.GetPixel(x, y).ToArgb() == Color.White.ToArgb();
				}
				Assert.True(white);
			}
		}

		[Fact]
		public void MissingSoundShowsLoadSoundError()
		{
			string dir = AppDomain.CurrentDomain.BaseDirectory;
			// push.wav is renamed so that building the form shows "Load Sound Error !", and the
			// finally puts it back so later tests load every sound.
			File.Move(Path.Combine(dir, "sounds/push.wav"), Path.Combine(dir, "sounds/push.bak"));
			try
			{
				var seen = Game.Dialogs(() => Game.Start().Dispose());
				Assert.Contains("Load Sound Error !", seen);
			}
			finally
			{
				File.Move(Path.Combine(dir, "sounds/push.bak"), Path.Combine(dir, "sounds/push.wav"));
			}
		}
	}
}
