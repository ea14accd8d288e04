/*
 * Drives the form's animation and drawing: timer handlers advance shared counters and fade levels,
 * and the paint handler draws the screen for the current game state from those values. Ticker,
 * CharTicker, JoyTicker and the Matrix handlers each bump one or more fields and most end with
 * Invalidate, which leads to OnPaint. The drawing routines read the counters and wrap the column
 * counters back to 0 after use, so counters are only bounded while painting keeps up. Loading
 * moves the game from the warp screen into play and starts the fade-in that Ticker then advances.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

namespace Garabox
{	
	/// <summary>
	/// Main Engine for Garabox
	/// </summary>
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Releasing any key clears all five input flags together, so releasing one key also
        /// cancels any other still held; Escape closes the form first.
        /// </summary>
        private void OnKeyUp(object sender, System.Windows.Forms.KeyEventArgs e)
		{
			if (e.KeyCode==Keys.Escape) {this.Close();}
			up=down=left=right=space=false;
			this.Invalidate();
		}

		private void Ticker(object sender, EventArgs e)
		{
			// slow_fadein climbs by 2 until it passes 220, so from 0 it stops at 222 after 111
			// ticks; DrawIntroduction turns it into overlay alpha 255-222=33.
			if (b_slow_fadein)
			{
				slow_fadein += 2;
				if (slow_fadein > 220) {b_slow_fadein = false;}
			}
			if (bd_fadein)
			{
				// Steps by 25, so from 0 the eleventh tick gives 275, which is clamped to 255 and
				// sets fadein_enable, ending this fade.
				d_fadein += 25;
				if (d_fadein > 255) {fadein_enable = 1; bd_fadein = false; d_fadein = 255;}
			}
			if (bd_fadeout)
			{
				// Half the step of the fade-in: from 0, 22 ticks reach 264, clamped to 255.
				d_fadeout += 12;
				if (d_fadeout > 255) {fadeout_enable = 1; bd_fadeout = false; d_fadeout = 255;}
			}
			if (bl_fadein)
			{
				l_fadein += 25;
                // This fade clamps at 255 but sets no enable flag.
                if (l_fadein > 255) { bl_fadein = false; l_fadein = 255; }
			}
            if (bg_fadein)
            {
                // bg_fadein is not cleared here, so once past 255 the clamp repeats every tick;
                // CharTicker restarts it at 230, which takes two ticks (255, then 280 clamped) to
                // set g_fadein_enable again.
                g_fadein += 25;
                if (g_fadein > 255) { g_fadein_enable = 1; g_fadein = 255; }
            }
            if (bc_fadein)
            {
                // Like the g fade, bc_fadein stays set after the clamp.
                c_fadein += 25;
                if (c_fadein > 255) { c_fadein_enable = 1; c_fadein = 255; }
            }
			// matrix_pos1 is unbounded here; DrawMenu and DrawIntroduction reset it once it
			// exceeds 41.
			matrix_pos1++;
			scr_y--;
			if (b_scr)
			{
				text_pos++;
				g_scr+=2;
			}
			// speed_up rises by 2 up to 128, then falls by 2 until it drops below 50; from an even
			// start it swings between 48 and 128, e.g. 126, 128, 126 … 50, 48, 50.
			if (increase)
			{
				if (speed_up < 128)
				{
					speed_up+=2;
				}
				else
				{
					increase = false;
				}
			}
			else
			{
				speed_up-=2;
				if (speed_up < 50)
				{
					increase = true;
				}
			}
			this.Invalidate();
		}

		/// <summary>
		/// Each tick restarts the g fade from 230 and toggles only the direction flag selected by
		/// iAnimate; values other than 0 to 3 toggle nothing.
		/// </summary>
		private void CharTicker(object sender, EventArgs e)
		{
			matrix_pos2++;
            g_fadein_enable = 0; g_fadein = 230; bg_fadein = true;
            switch (iAnimate)
			{
                case 0: b_down = !b_down; break;
                case 1: b_up = !b_up; break;
                case 2: b_left = !b_left; break;
                case 3: b_right = !b_right; break;
			}
			this.Invalidate();
		}

		/// <summary>
		/// b_warp flips every tick, so it alternates the smile images in DrawMenu and the fast and
		/// slow steps in Loading.
		/// </summary>
		private void JoyTicker(object sender, EventArgs e)
		{
			matrix_pos3++;
			GetData();
			b_warp = !b_warp;
			warp_frame++;
			// warp_frame cycles through 0..5.
			if (warp_frame>5) warp_frame=0;
		}

		private void Loading(object Sender, EventArgs e)
		{
			// x_loading grows by 5 or 35 depending on the b_warp phase; once above 255 it resets
			// to 1, the warp closes, play begins and d_fadein restarts at 0 for Ticker to raise.
			if (b_warp_open)
			{	
				if (b_warp) {x_loading+=5;} else {x_loading+=35;}
				if (x_loading > 255)
				{
					x_loading = 1;
					b_warp_open = false;
					GS_STATE = GameState.P_PLAY;
					bd_fadein = true;
					d_fadein = 0;
				}
			}
		}

		/// <summary>
		/// Matrix5 to Matrix10 each advance the column counter with their own number; DrawMenu and
		/// DrawIntroduction wrap them.
		/// </summary>
		private void Matrix5(object Sender, EventArgs e)
		{
			matrix_pos5++;
		}

		private void Matrix6(object Sender, EventArgs e)
		{
			matrix_pos6++;
		}

		private void Matrix7(object Sender, EventArgs e)
		{
			matrix_pos7++;
		}

		private void Matrix8(object Sender, EventArgs e)
		{
			matrix_pos8++;
		}

		private void Matrix9(object Sender, EventArgs e)
		{
			matrix_pos9++;
		}

		private void Matrix10(object Sender, EventArgs e)
		{
			matrix_pos10++;
		}

		/// <summary>
		/// Advances matrix_pos4, the counter that no other handler here advances.
		/// </summary>
		private void Matrix11(object Sender, EventArgs e)
		{
			matrix_pos4++;
		}
		
		//Graphics Engine
		private void OnPaint(object Sender, System.Windows.Forms.PaintEventArgs e)
		{
			Graphics g = e.Graphics;
			// Picks one drawing routine by GS_STATE; a state with no case paints nothing on this
			// pass.
			switch(GS_STATE)
			{
				case GameState.P_PLAY: DrawMainGame(g);

					break;
				case 1: DrawIntroduction(g);

					break;
				case 2: DrawGetFull(g);
					break;
				case 3: DrawLoading(g);
					break;
				case 4: DrawCredits(g);
					break;
			}
		}

		private void DrawMenu(Graphics g)
		{
			Font arialm = new Font("Arial",14);
			Font arial1m = new Font("Arial",11);
			Font arialboldm = new Font("Arial Black",34);
			Font arial8 = new Font("Arial",8);
			string s_dungeon = "";
			string s_move = "";
			string s_box = "";
			// The dungeon test uses the raw value but prints value+1, so CUR_DUNGEON 3 shows "04";
			// the move count pads its own value, so 7 shows "07".
			if (myMap.CUR_DUNGEON < 9) { s_dungeon = "Current Dungeon : 0"; } else { s_dungeon = "Current Dungeon : "; }
			if (myMap.CUR_MOVE < 10) { s_move = "Character Moved : 0"; } else { s_move = "Character Moved : "; }
			s_dungeon = s_dungeon + Convert.ToString(myMap.CUR_DUNGEON+1);
			s_move = s_move + Convert.ToString(myMap.CUR_MOVE);
			s_box = s_box + Convert.ToString(myMap.CUR_BOX);
			if (bEnable)
			{g.DrawImage(menu,430,10);}
			
			Point[] pc ={new Point(610,375),new Point(610,425),new Point(380,375)};
			Point[] pc2 ={new Point(510,20),new Point(600,55),new Point(600,90),new Point(510,110)};
			// Alpha and green both follow speed_up, so with speed_up in 48..128 the triangle
			// pulses between alpha 48 and 128 and green 66 and 146.
			SolidBrush sb_main = new SolidBrush(Color.FromArgb(speed_up,18+speed_up,0,255));
			SolidBrush sb_sub = new SolidBrush(Color.FromArgb(50,255,255,255));
			g.FillPolygon(sb_main,pc);
            g.FillPolygon(sb_sub, pc2);
			// Each label is drawn black and then one pixel further right and down in a light
			// colour, giving a shadow.
			g.DrawString(s_dungeon,arialm,new SolidBrush(Color.Black),416,383);
			g.DrawString(s_dungeon,arialm,new SolidBrush(Color.White),417,384);
			g.DrawString(s_move,arial1m,new SolidBrush(Color.Black),434,403);
			g.DrawString(s_move,arial1m,new SolidBrush(Color.White),435,404);
			g.DrawString(s_box,arialboldm,new SolidBrush(Color.Black),526,40);
			// The box count changes colour with bEnable; the disabled copy is also drawn one pixel
			// lower than its shadow.
			if (bEnable)
            { g.DrawString(s_box, arialboldm, new SolidBrush(Color.FloralWhite), 525, 39); }
			else
            { g.DrawString(s_box, arialboldm, new SolidBrush(Color.OliveDrab), 526, 41); }
			if (b_warp)
			{
				g.DrawImage(smile1,495,177);
			}
			else
			{
				g.DrawImage(smile2,495,177);
			}
			//Matrix
			try
			{
				// For indices below 30 the switch stores 33 + i%10 (i=12 gives 35); indices 33 to
				// 38 get 58 and the rest up to 255 get 33, while indices 256 to 999 keep the
				// default '\0'.
				char[] array = new char[1000];
				int x1 = 41;
				for (int i=0; i<256; i++)
				{
					if (i < 30)
					{
						switch (i)
						{
							case 0: x1 = 33; array[i] = (char)x1; break;
							case 1: x1 = 34; array[i] = (char)x1; break;
							case 2: x1 = 35; array[i] = (char)x1; break;
							case 3: x1 = 36; array[i] = (char)x1; break;
							case 4: x1 = 37; array[i] = (char)x1; break;
							case 5: x1 = 38; array[i] = (char)x1; break;
							case 6: x1 = 39; array[i] = (char)x1; break;
							case 7: x1 = 40; array[i] = (char)x1; break;
							case 8: x1 = 41; array[i] = (char)x1; break;
							case 9: x1 = 42; array[i] = (char)x1; break;
							case 10: x1 = 33; array[i] = (char)x1; break;
							case 11: x1 = 34; array[i] = (char)x1; break;
							case 12: x1 = 35; array[i] = (char)x1; break;
							case 13: x1 = 36; array[i] = (char)x1; break;
							case 14: x1 = 37; array[i] = (char)x1; break;
							case 15: x1 = 38; array[i] = (char)x1; break;
							case 16: x1 = 39; array[i] = (char)x1; break;
							case 17: x1 = 40; array[i] = (char)x1; break;
							case 18: x1 = 41; array[i] = (char)x1; break;
							case 19: x1 = 42; array[i] = (char)x1; break;
							case 20: x1 = 33; array[i] = (char)x1; break;
							case 21: x1 = 34; array[i] = (char)x1; break;
							case 22: x1 = 35; array[i] = (char)x1; break;
							case 23: x1 = 36; array[i] = (char)x1; break;
							case 24: x1 = 37; array[i] = (char)x1; break;
							case 25: x1 = 38; array[i] = (char)x1; break;
							case 26: x1 = 39; array[i] = (char)x1; break;
							case 27: x1 = 40; array[i] = (char)x1; break;
							case 28: x1 = 41; array[i] = (char)x1; break;
							case 29: x1 = 42; array[i] = (char)x1; break;
						}				
					}
					else
					{
						if (i > 32 && i < 39) {array[i] = (char)58;} else {array[i] = (char)33;}
					}
				}
				Font arimm = new Font("Arial",11);
				int q = 0;
				// Draws a fixed background column of 43 rows, 10 pixels apart (y 4 to 424), at x
				// 13 and x 620, using 33 + j%10 for j below 30, 42 for j 33 to 38 and 33
				// otherwise.
				for (int j=0; j<43; j++)
				{
					if (j < 30)
					{
						switch (j)
						{
							case 0: q = 33; break;
							case 1: q = 34; break;
							case 2: q = 35; break;
							case 3: q = 36; break;
							case 4: q = 37; break;
							case 5: q = 38; break;
							case 6: q = 39; break;
							case 7: q = 40; break;
							case 8: q = 41; break;
							case 9: q = 42; break;
							case 10: q = 33; break;
							case 11: q = 34; break;
							case 12: q = 35; break;
							case 13: q = 36; break;
							case 14: q = 37; break;
							case 15: q = 38; break;
							case 16: q = 39; break;
							case 17: q = 40; break;
							case 18: q = 41; break;
							case 19: q = 42; break;
							case 20: q = 33; break;
							case 21: q = 34; break;
							case 22: q = 35; break;
							case 23: q = 36; break;
							case 24: q = 37; break;
							case 25: q = 38; break;
							case 26: q = 39; break;
							case 27: q = 40; break;
							case 28: q = 41; break;
							case 29: q = 42; break;
						}				
					}
					else
					{
						if (j > 32 && j < 39) {q = 42;} else {q = 33;}
					}
					g.DrawString(""+(char)q,arimm,new SolidBrush(Color.Gray),13,4+(j*10));
					g.DrawString(""+(char)q,arimm,new SolidBrush(Color.Gray),620,4+(j*10));
					// With OpenSoundWarp the same glyph is drawn again in red over the gray.
					if (OpenSoundWarp)
					{	
						g.DrawString(""+(char)q,arimm,new SolidBrush(Color.Red),13,4+(j*10));
						g.DrawString(""+(char)q,arimm,new SolidBrush(Color.Red),620,4+(j*10));
					}
				}
				// Each counter picks both a glyph and a row (y = 5 + pos*10), so a counter moves
				// its glyph one row down per tick; pos 7 draws array[7], which is 40, at y 75.
				if (bEBlink)
				{
					Color c = Color.WhiteSmoke;
					// Only in this branch is matrix_pos1 drawn, in white at two heights, while the
					// other heads turn red; otherwise the heads are WhiteSmoke.
					if (OpenSoundWarp)
					{
						c = Color.Red;
						g.DrawString(""+array[matrix_pos1],arimm,new SolidBrush(Color.White),13,5+(matrix_pos1*10));
						g.DrawString(""+array[matrix_pos1],arimm,new SolidBrush(Color.White),13,4+(matrix_pos1*10));
						g.DrawString(""+array[matrix_pos1],arimm,new SolidBrush(Color.White),620,5+(matrix_pos1*10));
						g.DrawString(""+array[matrix_pos1],arimm,new SolidBrush(Color.White),620,4+(matrix_pos1*10));
					}					
					g.DrawString(""+array[matrix_pos2],arimm,new SolidBrush(c),13,5+(matrix_pos2*10));
					g.DrawString(""+array[matrix_pos2],arimm,new SolidBrush(c),620,5+(matrix_pos2*10));
					g.DrawString(""+array[matrix_pos3],arimm,new SolidBrush(c),13,5+(matrix_pos3*10));
					g.DrawString(""+array[matrix_pos3],arimm,new SolidBrush(c),620,5+(matrix_pos3*10));
					g.DrawString(""+array[matrix_pos4],arimm,new SolidBrush(c),13,5+(matrix_pos4*10));
					g.DrawString(""+array[matrix_pos4],arimm,new SolidBrush(c),620,5+(matrix_pos4*10));
					g.DrawString(""+array[matrix_pos5],arimm,new SolidBrush(c),13,5+(matrix_pos5*10));
					g.DrawString(""+array[matrix_pos5],arimm,new SolidBrush(c),620,5+(matrix_pos5*10));
					g.DrawString(""+array[matrix_pos6],arimm,new SolidBrush(c),13,5+(matrix_pos6*10));
					g.DrawString(""+array[matrix_pos6],arimm,new SolidBrush(c),620,5+(matrix_pos6*10));
					g.DrawString(""+array[matrix_pos7],arimm,new SolidBrush(c),13,5+(matrix_pos7*10));
					g.DrawString(""+array[matrix_pos7],arimm,new SolidBrush(c),620,5+(matrix_pos7*10));
					g.DrawString(""+array[matrix_pos8],arimm,new SolidBrush(c),13,5+(matrix_pos8*10));
					g.DrawString(""+array[matrix_pos8],arimm,new SolidBrush(c),620,5+(matrix_pos8*10));
					g.DrawString(""+array[matrix_pos9],arimm,new SolidBrush(c),13,5+(matrix_pos9*10));
					g.DrawString(""+array[matrix_pos9],arimm,new SolidBrush(c),620,5+(matrix_pos9*10));
					g.DrawString(""+array[matrix_pos10],arimm,new SolidBrush(c),13,5+(matrix_pos10*10));
					g.DrawString(""+array[matrix_pos10],arimm,new SolidBrush(c),620,5+(matrix_pos10*10));
				}
				// Wrapping happens after drawing, so a counter at 42 is drawn once at y 425 before
				// returning to 0.
				if (matrix_pos1 > 41) {matrix_pos1=0;} 
				if (matrix_pos2 > 41) {matrix_pos2=0;} 
				if (matrix_pos3 > 41) {matrix_pos3=0;} 
				if (matrix_pos4 > 41) {matrix_pos4=0;} 
				if (matrix_pos5 > 41) {matrix_pos5=0;} 
				if (matrix_pos6 > 41) {matrix_pos6=0;} 
				if (matrix_pos7 > 41) {matrix_pos7=0;} 
				if (matrix_pos8 > 41) {matrix_pos8=0;} 
				if (matrix_pos9 > 41) {matrix_pos9=0;} 
				if (matrix_pos10 > 41) {matrix_pos10=0;} 
			}
			catch
			{
				// If an index goes past the array, for example because a counter climbed far
				// between paints, the exception lands here and every counter restarts at the top.
				matrix_pos1 = 0;
				matrix_pos2 = 0;
				matrix_pos3 = 0;
				matrix_pos4 = 0;
				matrix_pos5 = 0;
				matrix_pos6 = 0;
				matrix_pos7 = 0;
				matrix_pos8 = 0;
				matrix_pos9 = 0;
				matrix_pos10 = 0;
			}
		}


		private void DrawIntroduction(Graphics g)
		{
            Font arialm = new Font("Verdana", 11);
			// The sound is armed only when slow_fadein equals exactly 10, which the +2 step
			// reaches only from an even start; each paint while it is 10 arms and plays it again.
			if (slow_fadein==10) {bPlayIntro = true;}
			if (bPlayIntro == true)
			{
				CalsaDex.SoundFX.PlaySoundIntro();
				bPlayIntro = false;
			}
			g.DrawImage(logo,0,0);
			g.DrawImage(extension_logo,101,135);
			g.DrawString("Press ENTER to start a new game",arialm,new SolidBrush(Color.White),218,210);
			g.DrawString(" \t(C) 2014 BRIGHTLINE CO.,LTD. All right reserved.",arialm,new SolidBrush(Color.Black),85,401);
			g.DrawString(" \t(C) 2014 BRIGHTLINE CO.,LTD. All right reserved.",arialm,new SolidBrush(Color.WhiteSmoke),84,400);
			try
			{
				// For indices below 60, even ones and odd ones with i%3==1 get 46 and the
				// remaining odd ones get 59 (7 gives 46, 5 gives 59); from 60 on the code equals
				// the index.
				char[] barray = new char[256];
				for (int i=0; i<256; i++)
				{
					if (i < 60)
					{
						if (i%2==0) {barray[i] = (char)46;} else if (i%3==1) {barray[i] = (char)46;} else if (i%4==2) {barray[i] = (char)46;} else {barray[i] = (char)59;}
					}
					else
					{
						barray[i] = (char)i;
					}

				}
				Font _ari = new Font("Arial",11);
				// Unlike DrawMenu, only the moving heads are drawn, all white, at x 16 and 620
				// with y = 2 + pos*10.
				g.DrawString("" + barray[matrix_pos1], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos1 * 10));
				g.DrawString("" + barray[matrix_pos1], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos1 * 10));
				g.DrawString("" + barray[matrix_pos2], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos2 * 10));
				g.DrawString("" + barray[matrix_pos2], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos2 * 10));
				g.DrawString("" + barray[matrix_pos3], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos3 * 10));
				g.DrawString("" + barray[matrix_pos3], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos3 * 10));
				g.DrawString("" + barray[matrix_pos4], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos4 * 10));
				g.DrawString("" + barray[matrix_pos4], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos4 * 10));
				g.DrawString("" + barray[matrix_pos5], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos5 * 10));
				g.DrawString("" + barray[matrix_pos5], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos5 * 10));
				g.DrawString("" + barray[matrix_pos6], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos6 * 10));
				g.DrawString("" + barray[matrix_pos6], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos6 * 10));
				g.DrawString("" + barray[matrix_pos7], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos7 * 10));
				g.DrawString("" + barray[matrix_pos7], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos7 * 10));
				g.DrawString("" + barray[matrix_pos8], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos8 * 10));
				g.DrawString("" + barray[matrix_pos8], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos8 * 10));
				g.DrawString("" + barray[matrix_pos9], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos9 * 10));
				g.DrawString("" + barray[matrix_pos9], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos9 * 10));
				g.DrawString("" + barray[matrix_pos10], _ari, new SolidBrush(Color.White), 16, 2 + (matrix_pos10 * 10));
				g.DrawString("" + barray[matrix_pos10], _ari, new SolidBrush(Color.White), 620, 2 + (matrix_pos10 * 10));
				if (matrix_pos1 > 41) {matrix_pos1=0;} 
				if (matrix_pos2 > 41) {matrix_pos2=0;} 
				if (matrix_pos3 > 41) {matrix_pos3=0;} 
				if (matrix_pos4 > 41) {matrix_pos4=0;} 
				if (matrix_pos5 > 41) {matrix_pos5=0;} 
				if (matrix_pos6 > 41) {matrix_pos6=0;} 
				if (matrix_pos7 > 41) {matrix_pos7=0;} 
				if (matrix_pos8 > 41) {matrix_pos8=0;} 
				if (matrix_pos9 > 41) {matrix_pos9=0;} 
				if (matrix_pos10 > 41) {matrix_pos10=0;} 
			}
			catch
			{
				matrix_pos1 = 0;
				matrix_pos2 = 0;
				matrix_pos3 = 0;
				matrix_pos4 = 0;
				matrix_pos5 = 0;
				matrix_pos6 = 0;
				matrix_pos7 = 0;
				matrix_pos8 = 0;
				matrix_pos9 = 0;
				matrix_pos10 = 0;
			}

			// The black cover spans 650 by 500, and its alpha 255-slow_fadein falls as Ticker
			// raises slow_fadein, so the screen fades in from black.
			Point[] pf = {new Point(0,0),new Point(650,0),new Point(650,500),new Point(0,500)};
			SolidBrush sbb = new SolidBrush(Color.FromArgb(255-slow_fadein,0,0,0));
			g.FillPolygon(sbb,pf);
		}

		private void DrawGetFull(Graphics g)
		{
			Font arialm = new Font("Verdana",11);
			// bPlayOrder is cleared after playing, so the sound plays once per time it is set.
			if (bPlayOrder)
			{
				CalsaDex.SoundFX.PlaySoundOrder();
				bPlayOrder = false;
			}
			g.DrawImage(logo,0,0);
			g.DrawString("Online registration using a credit card is available.",arialm,new SolidBrush(Color.Black),119,171);
			g.DrawString("Online registration using a credit card is available.",arialm,new SolidBrush(Color.White),120,170);
			g.DrawString("http://www.brightline.example/garabox",arialm,new SolidBrush(Color.Black),157,201);
			g.DrawString("http://www.brightline.example/garabox",arialm,new SolidBrush(Color.White),158,200);
			// These three menu items are disabled on every paint of this screen, and nothing here
			// enables them again.
			menuItem11.Enabled = false;
			menuItem12.Enabled = false;
			menuItem4.Enabled = false;
			// Setting bg_fadein keeps Ticker advancing g_fadein; the black cover, with alpha
			// 255-g_fadein, is drawn only until that fade sets g_fadein_enable to 1.
			bg_fadein = true;
			if (bg_fadein == true && g_fadein_enable != 1){
				Point[] ne = {new Point(0,0),new Point(650,0),new Point(650,500),new Point(0,500)};
				SolidBrush sbb = new SolidBrush(Color.FromArgb(255-g_fadein,0,0,0));
				g.FillPolygon(sbb,ne);}
		}

    }

}
