using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

namespace Garabox.Tests
{
	/// <summary>
	/// Drives a MainForm through its own handlers, as the window does. Its timers are stopped so
	/// that a test ticks them itself.
	/// </summary>
	static class Game
	{
		const BindingFlags All = BindingFlags.Instance | BindingFlags.Static | BindingFlags.Public | BindingFlags.NonPublic;

		public static MainForm Start()
		{
			Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
			foreach (string file in Directory.GetFiles("level"))
				File.Delete(file);
			MainForm form = new MainForm();
			foreach (FieldInfo f in typeof(MainForm).GetFields(All))
			{
				if (f.FieldType == typeof(Timer))
					((Timer)f.GetValue(form)).Stop();
			}
			return form;
		}

		public static T Get<T>(object o, string name)
		{
			return (T)o.GetType().GetField(name, All).GetValue(o);
		}

		public static void Set(object o, string name, object value)
		{
			o.GetType().GetField(name, All).SetValue(o, value);
		}

		public static object Call(object o, string name, params object[] args)
		{
			return o.GetType().GetMethod(name, All | BindingFlags.DeclaredOnly).Invoke(o, args);
		}

		public static Dungeon.MAP Map(MainForm f)
		{
			return Get<Dungeon.MAP>(f, "myMap");
		}

		public static int State(MainForm f)
		{
			return Get<int>(f, "GS_STATE");
		}

		public static Point Player(MainForm f)
		{
			return new Point(Get<int>(f, "C_TileX"), Get<int>(f, "C_TileY"));
		}

		public static Point Box(MainForm f, int i)
		{
			return new Point(Get<int[]>(f, "B_TileX_")[i], Get<int[]>(f, "B_TileY_")[i]);
		}

		public static void Key(MainForm f, Keys key)
		{
			Call(f, "OnKeyDown", f, new KeyEventArgs(key));
		}

		// Moves as letters: U, D, L, R.
		public static void Keys(MainForm f, string moves)
		{
			foreach (char c in moves)
			{
				Key(f, c == 'U' ? System.Windows.Forms.Keys.Up : c == 'D' ? System.Windows.Forms.Keys.Down :
					c == 'L' ? System.Windows.Forms.Keys.Left : System.Windows.Forms.Keys.Right);
				Paint(f).Dispose();
			}
		}

		public static Bitmap Paint(MainForm f)
		{
			Bitmap bmp = new Bitmap(640, 480);
			using (Graphics g = Graphics.FromImage(bmp))
				Call(f, "OnPaint", f, new PaintEventArgs(g, new Rectangle(0, 0, 640, 480)));
			return bmp;
		}

		public static void Tick(MainForm f, string handler)
		{
			Call(f, handler, f, EventArgs.Empty);
		}

		// Ticks the loading bar until it hands over to play.
		public static void Load(MainForm f)
		{
			for (int i = 0; i < 100 && State(f) == 3; i++)
				Tick(f, "Loading");
		}

		// Runs the fade-out that follows a step onto the open warp, to its end.
		public static void Warp(MainForm f)
		{
			Paint(f).Dispose();
			for (int i = 0; i < 40 && Get<short>(f, "fadeout_enable") == 0; i++)
				Tick(f, "Ticker");
			Paint(f).Dispose();
		}

		// Runs an action that opens modal windows, closes or, with accept, accepts each once it
		// shows, and returns their captions with the texts they hold.
		public static List<string> Dialogs(Action action, bool accept = false)
		{
			List<string> seen = new List<string>();
			EventHandler idle = delegate
			{
				foreach (Form open in new List<Form>(OpenForms()))
				{
					if (open is MainForm || !open.Visible)
						continue;
					seen.Add(open.Text);
					foreach (FieldInfo f in open.GetType().GetFields(All))
					{
						if (f.FieldType == typeof(string))
							seen.Add((string)f.GetValue(open));
					}
					if (accept)
						open.AcceptButton.PerformClick();
					else
						open.Close();
				}
			};
			Application.Idle += idle;
			try
			{
				action();
			}
			finally
			{
				Application.Idle -= idle;
			}
			return seen;
		}

		static IEnumerable<Form> OpenForms()
		{
			foreach (Form open in Application.OpenForms)
				yield return open;
		}

		public static int Saved(string file)
		{
			using (BinaryReader r = new BinaryReader(File.OpenRead(file)))
				return r.ReadInt32();
		}

		public static string SaveFile(int value)
		{
			string file = Path.GetFullPath("level/test.nui");
			using (BinaryWriter w = new BinaryWriter(File.Create(file)))
				w.Write(value);
			return file;
		}
	}
}
