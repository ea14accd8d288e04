using System;
using System.Windows.Forms;

namespace Garabox
{
	/// <summary>
	/// The start, the window and its menu.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		[STAThread]
		static void Main()
		{
			// Boxes, the side panel image and the falling characters are drawn.
			bRock = true;
			bEnable = true;
			bEBlink = true;
			Application.Run(new MainForm());
		}

		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.menuItem2 = new System.Windows.Forms.MenuItem();
			this.menuItem4 = new System.Windows.Forms.MenuItem();
			this.menuItem10 = new System.Windows.Forms.MenuItem();
			this.menuItem11 = new System.Windows.Forms.MenuItem();
			this.menuItem12 = new System.Windows.Forms.MenuItem();
			this.menuItem14 = new System.Windows.Forms.MenuItem();
			this.menuItem15 = new System.Windows.Forms.MenuItem();

			this.mainMenu1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem1, this.menuItem10, this.menuItem14});

			this.menuItem1.Text = "Game";
			this.menuItem1.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem2, this.menuItem4});
			this.menuItem2.Text = "Load Dungeon...";
			this.menuItem2.Click += new EventHandler(this.menuItem2_Click);
			// Retry waits for a game to run.
			this.menuItem4.Text = "Retry";
			this.menuItem4.Enabled = false;
			this.menuItem4.Click += new EventHandler(this.menuItem4_Click);

			this.menuItem10.Text = "Control";
			this.menuItem10.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem11, this.menuItem12});
			this.menuItem11.Text = "Keyboard";
			this.menuItem11.Checked = true;
			this.menuItem11.Click += new EventHandler(this.menuItem11_Click);
			this.menuItem12.Text = "Joystick";
			this.menuItem12.Click += new EventHandler(this.menuItem12_Click);

			this.menuItem14.Text = "Help";
			this.menuItem14.MenuItems.AddRange(new System.Windows.Forms.MenuItem[] {
				this.menuItem15});
			this.menuItem15.Text = "Register";
			this.menuItem15.Click += new EventHandler(this.menuItem15_Click);

			this.ClientSize = new System.Drawing.Size(640, 480);
			this.Menu = this.mainMenu1;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedSingle;
			this.MaximizeBox = false;
			this.Text = "Garabox";
			this.Load += new EventHandler(this.MainForm_Load);
		}

		private void MainForm_Load(object sender, System.EventArgs e)
		{
			// Mono counts the menu's height only once the window exists.
			this.ClientSize = new System.Drawing.Size(640, 480);
		}

		//Load Dungeon
		private void menuItem2_Click(object sender, System.EventArgs e)
		{
			openMapFile();
		}

		//Retry, as Space does
		private void menuItem4_Click(object sender, System.EventArgs e)
		{
			mySound.PlaySoundRetry();
			CreateLevel(myMap.CUR_DUNGEON, 0);
		}

		//Keyboard
		private void menuItem11_Click(object sender, System.EventArgs e)
		{
			menuItem11.Checked = true;
			menuItem12.Checked = false;
			enableKeyboard = true;
			enableJoystick = false;
		}

		//Joystick: with no controller InitDirectInput puts the keyboard back itself
		private void menuItem12_Click(object sender, System.EventArgs e)
		{
			menuItem12.Checked = true;
			menuItem11.Checked = false;
			enableKeyboard = false;
			enableJoystick = InitDirectInput();
		}

		//Register: the screen that reaching level 15 shows
		private void menuItem15_Click(object sender, System.EventArgs e)
		{
			CalsaDex.SoundFX.StopAllSound();
			bPlayOrder = true;
			GS_STATE = 2;
		}
	}
}
