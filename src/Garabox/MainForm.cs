using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.DirectX.DirectInput;

namespace Garabox
{
	/// <summary>
	/// Main Form Class of Garabox
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		#region Image Files Load

		private System.Drawing.Image				c_down1      = System.Drawing.Image.FromFile("images/down1.gif");
		private System.Drawing.Image				c_down2      = System.Drawing.Image.FromFile("images/down2.gif");
		private System.Drawing.Image				c_up1        = System.Drawing.Image.FromFile("images/up1.gif");
		private System.Drawing.Image				c_up2        = System.Drawing.Image.FromFile("images/up2.gif");
		private System.Drawing.Image				c_left1      = System.Drawing.Image.FromFile("images/left1.gif");
		private System.Drawing.Image				c_left2      = System.Drawing.Image.FromFile("images/left2.gif");
		private System.Drawing.Image				c_right1     = System.Drawing.Image.FromFile("images/right1.gif");
		private System.Drawing.Image				c_right2     = System.Drawing.Image.FromFile("images/right2.gif");

		private System.Drawing.Image				back         = System.Drawing.Image.FromFile("images/floor.gif");
		private System.Drawing.Image				wall         = System.Drawing.Image.FromFile("images/wall.gif");
		private System.Drawing.Image				point        = System.Drawing.Image.FromFile("images/point.gif");
		private System.Drawing.Image				box          = System.Drawing.Image.FromFile("images/rock1.gif");
		private System.Drawing.Image				overlap      = System.Drawing.Image.FromFile("images/rock2.gif");

		private System.Drawing.Image				logo         = System.Drawing.Image.FromFile("images/garabox_logo.jpg");
		private System.Drawing.Image				menu         = System.Drawing.Image.FromFile("images/menu.gif");
		private System.Drawing.Image				credits      = System.Drawing.Image.FromFile("images/credits.jpg");
		private System.Drawing.Image				top_credits  = System.Drawing.Image.FromFile("images/top_credits.jpg");
		private System.Drawing.Image				bottom_credits = System.Drawing.Image.FromFile("images/bottom_credits.jpg");

		private System.Drawing.Image				warp1        = System.Drawing.Image.FromFile("images/warp1.gif");
		private System.Drawing.Image				warp2        = System.Drawing.Image.FromFile("images/warp2.gif");
		private System.Drawing.Image				warp3        = System.Drawing.Image.FromFile("images/warp3.gif");
		private System.Drawing.Image				warp4        = System.Drawing.Image.FromFile("images/warp4.gif");
		private System.Drawing.Image				warp5        = System.Drawing.Image.FromFile("images/warp5.gif");
		private System.Drawing.Image				warp6        = System.Drawing.Image.FromFile("images/warp6.gif");

		private System.Drawing.Image				l_border     = System.Drawing.Image.FromFile("images/load_border.gif");

		private System.Drawing.Image				smile1		 = System.Drawing.Image.FromFile("images/smile1.gif");
		private System.Drawing.Image				smile2		 = System.Drawing.Image.FromFile("images/smile2.gif");

		private System.Drawing.Image				extension_logo = System.Drawing.Image.FromFile("images/extension_logo.gif");

		public	bool			Open_the_Warp = false;
		private int				warp_frame    = 0;
        private int             x_loading     = 1;
        public  bool            flag_overlap  = true;
		public bool			b_warp_open = false;
		#endregion

		#region Member Variables
		private System.Windows.Forms.MainMenu mainMenu1;
		private System.Windows.Forms.MenuItem menuItem1;
		private System.Windows.Forms.MenuItem menuItem2;
		private System.Windows.Forms.MenuItem menuItem3;
		private System.Windows.Forms.MenuItem menuItem4;
		private System.Windows.Forms.MenuItem menuItem5;
		private System.Windows.Forms.MenuItem menuItem6;
		private System.Windows.Forms.MenuItem menuItem7;
		private System.Windows.Forms.MenuItem menuItem8;
		private System.Windows.Forms.MenuItem menuItem9;
		private System.Windows.Forms.MenuItem menuItem10;
		private System.Windows.Forms.MenuItem menuItem11;
		private System.Windows.Forms.MenuItem menuItem12;
		private System.Windows.Forms.MenuItem menuItem14;
		private System.Windows.Forms.MenuItem menuItem15;
		private System.Windows.Forms.MenuItem menuItem16;
		private System.Windows.Forms.MenuItem menuItem18;
		private System.Windows.Forms.MenuItem menuItem22;

		private System.Windows.Forms.OpenFileDialog		ofdOpen = new System.Windows.Forms.OpenFileDialog();
		private string filterText = "G a r a b o x - M a p ( *.nui ) | *.nui;";
		
		public				bool			RegisteredUser = false;

		private System.ComponentModel.Container components = null;

		private Dungeon.MAP                   myMap   = new Dungeon.MAP();
		private CalsaDex.SoundFX		 mySound = new CalsaDex.SoundFX();
		private System.Windows.Forms.Timer    timer1  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer    timer2  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer3  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer4  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer5  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer6  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer7  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer8  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer9  = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer10 = new System.Windows.Forms.Timer();
		private System.Windows.Forms.Timer	  timer11 = new System.Windows.Forms.Timer();
		private Microsoft.DirectX.DirectInput.Device applicationDevice = null ;
		public static Microsoft.DirectX.DirectInput.JoystickState state ;
		public bool enableKeyboard = true ;
		public bool enableJoystick = false ;
		private static DialogSampleForm dialogSample ;

		private int GS_STATE = 1 ;

		//Size of the map
		public const int X = 15 ;
		public const int Y = 15 ;

		private int C_TileX , C_TileY ; // Character location of the Map 
		private int C_PosX  , C_PosY  ; // Character Position in the real world
		//Player has 10 rocks at once!
		private int [] B_TileX_= new int [10]  ;
		private int [] B_TileY_= new int [10] ;
		private int [] B_PosX_  = new int [10];  // Multiple Rocks 
		private int [] B_PosY_  = new int [10] ;
		
		//Once a level is loaded, we need to save it so that we can load it again
		//once a player fails the puzzle
		public int [,] Set_Level = new int [X ,Y] ;
		public int [,] Set_Walk  = new int [X ,Y] ;
		public int [,] Set_Box   = new int [X ,Y] ;
		
		//These variables are used when save a level and load it.
		private int [] B_TileX_2= new int [10]  ;
		private int [] B_TileY_2= new int [10] ;
		private int [] B_PosX_2 = new int [10];  // Multiple Rocks 
		private int [] B_PosY_2 = new int [10] ;
		
        public int [,] Set_Level2 = new int [X ,Y] ;
		public int [,] Set_Walk2  = new int [X ,Y] ;
		public int [,] Set_Box2   = new int [X ,Y] ;
		
		//Read index into the level table that CreateLevel copies
		public int table_pos ;

		//The Location of the char
		public int x;
		public int y;	

		//The speed reaches to certern speed , when the key was pressed.
		public int speed_up ;		
		//How many points does he collected ?
		public int box_point ;				
		
		//Making animations - presently we have 4 different pictures to rotate
		public int iAnimate ;

		//Check a  boxes are on the point
		public static bool bRock ;

		//The char can be partially colored ;
		public static bool bEnable ;
		public static bool bDisable ;

		//Character can be fade-in/fadeout
		public static bool bEBlink ;
		public static bool bDBlink ;
		
		//The char locked this point to move up / down / left / right
		public bool j_up ;
		public bool j_down ;
		public bool j_left ;
		public bool j_right ;

		//If the user hits the keyboard map
		public bool up ;
		public bool down ;
		public bool left ;
		public bool right ;		

		//For throwing the rock
		public bool space ;
        public bool increase ;

		//If rock is already 
		public bool b_down ;
		public bool b_up ;
		public bool b_left ;
		public bool b_right ;

		public bool b_warp ;
		
		#endregion

		#region Variables for transtion
		
		public int		scr_y      = 390 ;
		public int		g_scr      = -10 ;
		private bool	b_scr      = false ;

		public int		text_pos = 0 ;		
		
		public int		matrix_pos1  = 0;	
		public int		matrix_pos2  = 0;	
		public int		matrix_pos3  = 0;	
		public int		matrix_pos4  = 0;
		public int		matrix_pos5  = 0;
		public int		matrix_pos6  = 0;
		public int		matrix_pos7  = 0;
		public int		matrix_pos8  = 0;	
		public int		matrix_pos9 = 0;	
		public int		matrix_pos10   = 0;	

		public			int			slow_fadein = 0;
		public			bool		b_slow_fadein = true ;

		public			int			d_fadein = 0 ;
		public			bool		bd_fadein = false ;
		public			short		fadein_enable = 0 ;

		public			int			d_fadeout= 0 ;
		public			bool		bd_fadeout  = false ;
		public			short		fadeout_enable = 0 ;

		public			int			l_fadein = 0 ;
		public			bool		bl_fadein  = false ;		

		public			int			g_fadein = 0 ;
		public			bool		bg_fadein  = false ;
		public			short		g_fadein_enable = 0 ;
		
		public			int			c_fadein = 0 ;
		public			bool		bc_fadein  = false ;		
		public			short		c_fadein_enable = 0 ;
		
		public			bool		OpenSoundWarp = false ;
		public			bool		CloseSoundWarp = false ;

		#endregion

		#region Intro / Title Stuff
		
		public bool bPlayIntro = false;
		public bool bPlayOrder = false;
		public bool bPlayEnding = false;
		public bool[] bPlayOverlap = new bool[10]; 
		public bool bPlayFadeout = false;
	
		#endregion
		
		#region Constructor
		
		/// <summary>
		/// Every image field above is loaded with Image.FromFile against a relative "images/..."
		/// path, so construction throws if the working directory lacks those files.
		/// </summary>
		public MainForm()
		{
			InitializeComponent();

			//Our Paint method doesn't erase the oder images
			//It's only for max. performances
			//subscribe to the Paint event
			this.Paint += new PaintEventHandler(this.OnPaint);
			
			// Create a timer, sets its interval and attach it with
			// Ticker event handler
			timer1.Interval = 1;
			// An interval of 1 ms asks for the fastest possible tick; a WinForms timer runs on the
			// UI thread, so Ticker is throttled by the message loop and never runs in parallel
			// with the paint or key handlers.
			timer1.Tick += new EventHandler(Ticker);
			timer1.Start();

			// Create a timer, sets its interval and attach it with
			// Animation event handler
			timer2.Interval = 300;
			timer2.Tick += new EventHandler(CharTicker);
			timer2.Start();

			// Create a timer, sets its interval and attach it with
			// Joystick event handler
			timer3.Interval = 180;
			timer3.Tick += new EventHandler(JoyTicker);
			timer3.Start();

			// The eleven timers tick at their own rates (1, 300, 180, 50, 130, 90, 180, 60, 400,
			// 260 and 160 ms), so each animation advances on its own clock, not on a shared frame
			// count.
			timer4.Interval = 50 ;
			timer4.Tick += new EventHandler(Loading);
			timer4.Start();

			timer5.Interval = 130;
			timer5.Tick += new EventHandler(Matrix5);
			timer5.Start();
			
			timer6.Interval = 90;
			timer6.Tick += new EventHandler(Matrix6);
			timer6.Start();
			
			timer7.Interval = 180;
			timer7.Tick += new EventHandler(Matrix7);
			timer7.Start();
			
			timer8.Interval = 60;
			timer8.Tick += new EventHandler(Matrix8);
			timer8.Start();
			
			timer9.Interval = 400;
			timer9.Tick += new EventHandler(Matrix9);
			timer9.Start();
			timer10.Interval = 260;
			timer10.Tick += new EventHandler(Matrix10);
			timer10.Start();
			timer11.Interval = 160;
			timer11.Tick += new EventHandler(Matrix11);
			timer11.Start();

			//To prevent flickering , use double buffering to draw graphics
			//setup the style
			this.SetStyle(ControlStyles.DoubleBuffer,    true);
			this.SetStyle(ControlStyles.AllPaintingInWmPaint, true);
			// Opaque stops the background from being erased before each paint, so OnPaint must
			// cover the whole client area every time or stale pixels remain; DoubleBuffer with
			// AllPaintingInWmPaint keeps that full repaint free of flicker.
			this.SetStyle(ControlStyles.Opaque,          true);

			//subscribe to the key events
			this.KeyDown += new KeyEventHandler(OnKeyDown);
			this.KeyUp += new KeyEventHandler(OnKeyUp);

			//Char Point
			j_up=j_down=j_left=j_right=true ;
			
			//Check the Valid User
			if (System.IO.File.Exists("reg.___"))
			{
				try
				{
					System.IO.FileStream fs = null;
					System.IO.BinaryReader bw = null;
					// FileMode.Open throws when the file is missing; the empty catch below
					// swallows that, and RegisteredUser keeps its false default.
					fs = new System.IO.FileStream("dorroria.dll",System.IO.FileMode.Open,System.IO.FileAccess.Read);
					bw  = new System.IO.BinaryReader(fs);
					
					int i = 0 ;
					// The first four bytes are read as a little-endian Int32 and shifted by 2525
					// before comparison, so the stored value must be 101101000 + 2525 = 101103525.
					i = bw.ReadInt32() - 2525 ;
					if( i == 101101000 )
					{
						// A registered user gets menuItem15 disabled; every other path leaves it
						// enabled.
						menuItem15.Enabled = false ;
						RegisteredUser = true;
					}
					else
					{
						RegisteredUser = false ;
					}
					// If ReadInt32 throws (file shorter than four bytes), these Close calls are
					// skipped, since only the catch runs.
					bw.Close();
					fs.Close();

				}
					catch( Exception )
				{
					
				}
			}
			else
			{
				RegisteredUser = false ;
			}		

			// Each entry starts true; nothing shown here resets these flags, so they stay true
			// until other code clears them.
			for (int i = 0; i < 10; i++)
			{
				bPlayOverlap[i] = true;
			}
		}

		#endregion

		#region DirectInput Stuff

		/// <summary>
		/// Initialize the DirectInput variables.
		/// </summary>
		/// <returns>true if it succeeds, false if it fails.</returns>
		public bool InitDirectInput()
		{
			// Find a Joystick Guid
			foreach (DeviceInstance device in Manager.GetDevices(DeviceClass.GameControl,
																 EnumDevicesFlags.AttachedOnly))
			{
				// create a Joystick
				applicationDevice = new Device(device.InstanceGuid);
				// Only the first attached game controller is used; with several attached, the rest
				// are ignored.
				break;
			}

			// With no controller the menu checks and enableKeyboard are reset to keyboard, so the
			// caller gets false and input stays usable.
			if (null == applicationDevice)
			{
				System.Windows.Forms.MessageBox.Show("Please check your device again.",
					"No joystick found",
					MessageBoxButtons.OK,
					MessageBoxIcon.Information);
				// menuItem12 and menuItem11 act as a pair: one is checked and the other is
				// cleared, so they must be updated together.
				menuItem12.Checked = false ;
				menuItem11.Checked = true ;
				enableKeyboard = true ;
				return false;
			}

			// set the data format to the c_dfDIJoystick pre-defined format.
			applicationDevice.SetDataFormat(DeviceDataFormat.Joystick);

			// set the cooperative level to let DInput know how this device
			// should interact with the system and with other DInput applications.
			applicationDevice.SetCooperativeLevel(this,
				CooperativeLevelFlags.Exclusive | CooperativeLevelFlags.Foreground);

			// enumerate all the objects on the joystick and set the property of each.
			foreach (DeviceObjectInstance deviceObject in applicationDevice.Objects)
			{
				// Only objects whose id has the Axis flag get a range; buttons and other objects
				// are left unchanged.
				if (0 != (deviceObject.ObjectId & (int)DeviceObjectTypeFlags.Axis))
				{
					// Every axis reports from -1000 to +1000, so the centre rests near 0, and
					// movement checks should be made against that scale.
					applicationDevice.Properties.SetRange(ParameterHow.ById,
						deviceObject.ObjectId, new InputRange(-1000, +1000));
				}
			}

			return true;
		}

		/// <summary>
		/// Frequently get the data from DInput.
		/// </summary>
		public void GetData()
		{
			// GetData does nothing until InitDirectInput has found a device, so it is safe to call
			// on every tick in keyboard mode.
			if (null == applicationDevice)
				return;

			try
			{
				//poll the device for information about its current state.
				applicationDevice.Poll();
			}
			catch (InputException inputex)
			{
				// Input can be lost, make sure we aquire it.
				if (inputex is NotAcquiredException || inputex is InputLostException)
				{
					// After a successful Acquire, execution falls through and the state read below
					// is tried in the same call; a failed Acquire waits for the next tick.
					try
					{
						applicationDevice.Acquire();
					}
					catch (InputException)
					{
						// Nothing we can do we will attempt on the next loop.
						return;
					}
				}
			}

			// The state is stored in a static field, so every MainForm instance shares the last
			// reading.
			try
			{
				// Get the state of the device.
				state = applicationDevice.CurrentJoystickState;
			}
			catch (InputException)
			{
				// A failed read leaves the previous state in place and skips UpdateUI, so the
				// screen keeps the last good input.
				return;
			}
			
			// Update the user interface with the current Joystick/gamepad state.
			this.UpdateUI();
		}

		#endregion
	}
}
