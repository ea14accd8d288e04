/*
 * Draws the main window's screens and loads a saved map. The screens are the scrolling credits,
 * the warp animation, the puzzle board with its boxes and player, and the map-loading bar.
 * DrawMainGame draws tiles from Set_Level and counts the boxes that sit on target cells in Set_Box
 * to update myMap.CUR_BOX. When every box is placed it opens the warp, and after the fade-out it
 * advances CUR_DUNGEON, builds that level and writes a password file. GS_STATE is set to 2 when an
 * unregistered player reaches the locked level, 3 after a file load and 4 for the credits. The
 * fade counters d_fadein, l_fadein and c_fadein are only read here, and d_fadeout is only reset to
 * 0, never advanced.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using System.IO;

namespace Garabox
{
	/// <summary>
	/// Main game window.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{
		/// <summary>
		/// Draws one frame of the credits. Every line of text is placed relative to scr_y, so
		/// moving scr_y scrolls the whole block. Ten falling "matrix" characters are drawn at
		/// positions held in matrix_pos1..matrix_pos10. Once scr_y drops below -930, a game-over
		/// title and a highlighted thank-you line are shown.
		/// </summary>
		private void DrawCredits(Graphics g)
		{
			try
			{
				// bPlayEnding is set when dungeon 100 is reached and cleared here, so the ending
				// music starts once per credits run, not on every frame.
				if(bPlayEnding == true)
				{
					CalsaDex.SoundFX.StopAllSound();
					CalsaDex.SoundFX.PlaySoundEnding();
					bPlayEnding = false;
				}
				// The '@' acts as an end marker. The letter loop and the text_pos wrap below both
				// stop on it, so the drawn text is the 28 characters before it.
				char[] str = new char[29]{'T','h','a','n','k',
											 's',' ','f','o','r',
											' ','p','l','a','y','i','n','g','!',' ','G','a','r','a','b','o','x',' ','@'};
				//soft the matrix
				char[] ma = new char[256];
				// Every slot holds '*', so each matrix column draws a single asterisk wherever its
				// position lies.
				for(int a = 0; a < 256 ; a++)
					ma[a] = '*';
				
				System.Drawing.Font vDXFont1 = new System.Drawing.Font("Arial",11);
				System.Drawing.Font vDXFont2 = new System.Drawing.Font("Arial Black",34);
				System.Drawing.Font vDXFont3 = new System.Drawing.Font("Arial Black",20);

				// The background goes first and the text over it. The top and bottom images are
				// drawn last so they cover text that has scrolled into those bands.
				g.DrawImage(this.credits,0 , 0);
				// The offsets are fixed gaps below the title. For example, with scr_y at 390 the
				// "Special Thanks" heading sits at y 1040, off screen, until scr_y falls.
				g.DrawString("Garabox",vDXFont2,new SolidBrush(Color.White),186,this.scr_y);
				g.DrawString("was developed by",vDXFont1, new SolidBrush(Color.White), 240,this.scr_y + 60);
				g.DrawString("   BLUEPINE CO.,LTD.",vDXFont3, new SolidBrush(Color.White), 126,this.scr_y + 75);	
				g.DrawString("~~~~~~~~~~~~~~~~~~~~",vDXFont1, new SolidBrush(Color.White), 210,this.scr_y + 150);
				g.DrawString("Game Programmer - Alex Sample",vDXFont1, new SolidBrush(Color.White),167,this.scr_y + 210);
				g.DrawString("Game Graphics - Alex Sample",vDXFont1, new SolidBrush(Color.White),175,this.scr_y + 300);
				g.DrawString("Game Design - Alex Sample",vDXFont1, new SolidBrush(Color.White),180,this.scr_y + 390);
				g.DrawString("Sound & Music - Alex Sample",vDXFont1, new SolidBrush(Color.White),182,this.scr_y + 480);
				g.DrawString("Project Advisor & Game Tester - Jordan Example",vDXFont1, new SolidBrush(Color.White),145,this.scr_y + 570);
				g.DrawString("Special Thanks",vDXFont3,new SolidBrush(Color.White),180,this.scr_y + 650);
				g.DrawString("~~~~~~~~~~~~~~~~~~",vDXFont1, new SolidBrush(Color.White), 214,this.scr_y + 725);
				g.DrawString("Thank you for playing our game.",vDXFont1, new SolidBrush(Color.White), 185,this.scr_y + 728 + 90);
				g.DrawString("May the force be with you !",vDXFont1, new SolidBrush(Color.White), 204,this.scr_y + 728 + 180);
				
				//matrix
				g.DrawString(""+ma[this.matrix_pos1],vDXFont1, new SolidBrush(Color.GreenYellow), 70,this.matrix_pos1 * 10);
				// Each column's y is its position times 10 pixels. A position of 0..51 therefore
				// covers y 0..510, and the x values fix each column's place.
				g.DrawString(""+ma[this.matrix_pos2],vDXFont1, new SolidBrush(Color.GreenYellow), 140,this.matrix_pos2 * 10);
				g.DrawString(""+ma[this.matrix_pos3],vDXFont1, new SolidBrush(Color.GreenYellow), 200,this.matrix_pos3 * 10);	
				g.DrawString(""+ma[this.matrix_pos4],vDXFont1, new SolidBrush(Color.GreenYellow), 160,this.matrix_pos4 * 10);
				g.DrawString(""+ma[this.matrix_pos5],vDXFont1, new SolidBrush(Color.GreenYellow), 420,this.matrix_pos5 * 10);
				g.DrawString(""+ma[this.matrix_pos6],vDXFont1, new SolidBrush(Color.GreenYellow), 440,this.matrix_pos6 * 10);
				g.DrawString(""+ma[this.matrix_pos7],vDXFont1, new SolidBrush(Color.GreenYellow), 500,this.matrix_pos7 * 10);	
				g.DrawString(""+ma[this.matrix_pos8],vDXFont1, new SolidBrush(Color.GreenYellow), 560,this.matrix_pos8 * 10);
				g.DrawString(""+ma[this.matrix_pos9],vDXFont1, new SolidBrush(Color.GreenYellow), 320,this.matrix_pos9 * 10);
				g.DrawString(""+ma[this.matrix_pos10],vDXFont1, new SolidBrush(Color.GreenYellow), 340,this.matrix_pos10 * 10);			
				// A position above 50 restarts at 0. A column drawn at 51 (y 510) reappears at the
				// top on the next frame.
				if(this.matrix_pos1 > 50)
					this.matrix_pos1 = 0;
				if(this.matrix_pos2 > 50)
					this.matrix_pos2 = 0;
				if(this.matrix_pos3 > 50)
					this.matrix_pos3 = 0;
				if(this.matrix_pos4 > 50)
					this.matrix_pos4 = 0;
				if(this.matrix_pos5 > 50)
					this.matrix_pos5 = 0;
				if(this.matrix_pos6 > 50)
					this.matrix_pos6 = 0;
				if(this.matrix_pos7 > 50)
					this.matrix_pos7 = 0;
				if(this.matrix_pos8 > 50)
					this.matrix_pos8 = 0;
				if(this.matrix_pos9 > 50)
					this.matrix_pos9 = 0;
				if(this.matrix_pos10 > 50)
					this.matrix_pos10 = 0;
				
				//GameOver Text
				if(this.scr_y < -930)
				{
					// b_scr records that the scroll has reached the game-over part.
					this.b_scr = true;
					// g_scr starts at -10 when the credits begin and is capped at 150, so the
					// title stops at y 150.
					if(this.g_scr > 150)
						this.g_scr = 150;
					g.DrawString("GAME OVER",vDXFont2, new SolidBrush(Color.White), 140,this.g_scr);
					// The full white line appears only after the title has settled. Letter i is
					// drawn at x 105 + 15·i, so index 4 lands at 165.
					if(this.g_scr >= 150)
					{
						for ( int i = 0 ; str[i] != '@' ; i++)
							g.DrawString(""+str[i],vDXFont1, new SolidBrush(Color.White),105 + i * 15 ,210 );
					}
					// When text_pos reaches the '@' (index 28) it wraps to 0, so the yellow
					// highlight cycles through the letters 0..27.
					if(str[text_pos] == '@')
						text_pos = 0;
					// The yellow letter is drawn at the same spot as its white copy, so it covers
					// the white one.
					g.DrawString(""+str[text_pos],vDXFont1, new SolidBrush(Color.Yellow),105 + text_pos * 15 ,210 );
					g.DrawString(""+str[text_pos],vDXFont1, new SolidBrush(Color.Yellow),105 + text_pos * 15 ,210 );
				}
				g.DrawImage(this.top_credits,0,0);
				g.DrawImage(this.bottom_credits,0,400);

				// scr_y is held at 2003 or less.
				if(this.scr_y > 2003)
					this.scr_y = 2003;
				// The three menu items are disabled while the credits run; openMapFile enables
				// them again after a successful load.
				this.menuItem11.Enabled = false;
				this.menuItem12.Enabled = false;
				this.menuItem4.Enabled = false;
			}
			catch
			{
				// If anything in the block throws, the credits state falls back to these values:
				// scroll at -930, title at 150 and every matrix column at 0.
				this.scr_y = -930;
				this.g_scr = 150;
				this.b_scr = false;
				this.text_pos = 0;
				this.matrix_pos1 = 0;
				this.matrix_pos2 = 0;
				this.matrix_pos3 = 0;
				this.matrix_pos4 = 0;
				this.matrix_pos5 = 0;
				this.matrix_pos6 = 0;
				this.matrix_pos7 = 0;
				this.matrix_pos8 = 0;
				this.matrix_pos9 = 0;
				this.matrix_pos10 = 0;
			}
			// This runs outside the try, so it runs even after a reset. The green overlay's alpha
			// is 255 - c_fadein: 0 is fully opaque and 255 is clear.
			if(this.bc_fadein && this.c_fadein_enable != 1)
			{
				Point[] myPolygon = new Point[4];
				myPolygon[0] = new Point(0,0);
				myPolygon[1] = new Point(650,0);
				myPolygon[2] = new Point(650,500);
				myPolygon[3] = new Point(0,500);
				
				SolidBrush myPolygonBrush = new SolidBrush(Color.FromArgb(255 - this.c_fadein,0,255,0));
				g.FillPolygon(myPolygonBrush, myPolygon);
			}
			// The fade ends once c_fadein passes 254.
			if(this.c_fadein > 254)
				this.bc_fadein = false;
		}
		//When Open the warp.
		private void OpenWarp(Graphics g,int warp_x,int warp_y)
		{
			// warp_frame picks one of six warp frames. Any value outside 0..5 draws nothing.
			switch(warp_frame)
			{
				case 0:
					// The tile coordinates are multiplied by the 32-pixel tile size; tile (3,2)
					// lands at pixel (96,64).
					g.DrawImage(this.warp1,(warp_x*32),(warp_y*32));
					break;
				case 1:
					g.DrawImage(this.warp2,(warp_x*32),(warp_y*32));
					break;
				case 2:
					g.DrawImage(this.warp3,(warp_x*32),(warp_y*32));
					break;
				case 3:
					g.DrawImage(this.warp4,(warp_x*32),(warp_y*32));
					break;
				case 4:
					g.DrawImage(this.warp5,(warp_x*32),(warp_y*32));
					break;
				case 5:
					g.DrawImage(this.warp6,(warp_x*32),(warp_y*32));
					break;
			}	
		}
		//The main code.
		private void DrawMainGame(Graphics g)
		{
			// The loops use the fields x and y, not locals, so after drawing they hold X and Y.
			for (y = 0;y<Y;y++)
			{
				for(x=0;x<X;x++)
				{
					// Codes 1, 5 and 9 all show floor. 2 is a wall, 3 a target and 8 the warp; any
					// other code draws nothing on that cell.
					if(Set_Level[x,y] == 1 || Set_Level[x,y] == 5|| Set_Level[x,y] == 9)
					{
						g.DrawImage(this.back,(x*32),(y*32));
					}
					else if(Set_Level[x,y] == 2)
					{
						g.DrawImage(this.wall,(x*32),(y*32));
					}
					else if(Set_Level[x,y] == 3)
					{
						g.DrawImage(this.point,(x*32),(y*32));
					}
					else if(Set_Level[x,y] == 8)
					{
						// OpenSoundWarp makes the warp sound start only on the first frame the
						// warp is open. A closed warp stops the sound, clears the flag and shows
						// floor.
						if(Open_the_Warp == true)
						{
							if(OpenSoundWarp == false)
							{
								CalsaDex.SoundFX.PlaySoundWarp();
								OpenSoundWarp = !OpenSoundWarp;
							}
							OpenWarp(g,x,y);
						}
						else
						{
							//Stop Sound.
							CalsaDex.SoundFX.StopSoundWarp();
							OpenSoundWarp = false;
							g.DrawImage(this.back,(x*32),(y*32));
						}
					}
				}
			}
			//Number of Rocks.
				int iOverlap = 0;
				// All ten box slots are checked, whatever box_point is. A slot whose box sits on a
				// target plays the overlap sound once, then its bPlayOverlap flag is cleared.
				for(int i = 0;i<10;i++)
				{
					if(Set_Box[B_TileX_[i],B_TileY_[i]] == 3 && bPlayOverlap[i] == true)
					{
						CalsaDex.SoundFX.StopAllSound();
						CalsaDex.SoundFX.PlaySoundOverlap();
						bPlayOverlap[i] = false;
					}
				}
				// With no box on a target, every box is left.
				this.myMap.CUR_BOX = this.box_point;
				// Only the first box_point boxes are drawn and counted.
				for( int i = 0;i<this.box_point;i++)
				{
					// A box counts as placed when Set_Box at its tile holds 3.
					if(Set_Box[B_TileX_[i],B_TileY_[i]] == 3 )
					{
						if(bRock == true)
							g.DrawImage(this.overlap,(B_PosX_[i]),(B_PosY_[i]));
						iOverlap++;
						// For every box count this chain gives CUR_BOX = box_point - iOverlap. For
						// example, 5 boxes with 2 on targets gives 3. It runs only for boxes on a
						// target.
						if(box_point == 3)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						else if(box_point == 4)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 3;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 3)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						else if(box_point == 5)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 4;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 3;
							else if (iOverlap == 3)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 4)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						else if(box_point == 6)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 5;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 4;
							else if (iOverlap == 3)
								this.myMap.CUR_BOX = 3;
							else if (iOverlap == 4)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 5)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						else if(box_point == 7)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 6;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 5;
							else if (iOverlap == 3)
								this.myMap.CUR_BOX = 4;
							else if (iOverlap == 4)
								this.myMap.CUR_BOX = 3;
							else if (iOverlap == 5)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 6)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						else if(box_point == 8)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 7;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 6;
							else if (iOverlap == 3)
								this.myMap.CUR_BOX = 5;
							else if (iOverlap == 4)
								this.myMap.CUR_BOX = 4;
							else if (iOverlap == 5)
								this.myMap.CUR_BOX = 3;
							else if (iOverlap == 6)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 7)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						else if(box_point == 9)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 8;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 7;
							else if (iOverlap == 3)
								this.myMap.CUR_BOX = 6;
							else if (iOverlap == 4)
								this.myMap.CUR_BOX = 5;
							else if (iOverlap == 5)
								this.myMap.CUR_BOX = 4;
							else if (iOverlap == 6)
								this.myMap.CUR_BOX = 3;
							else if (iOverlap == 7)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 8)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						else if(box_point == 10)
						{
							if(iOverlap == 1)
								this.myMap.CUR_BOX = 9;
							else if (iOverlap == 2)
								this.myMap.CUR_BOX = 8;
							else if (iOverlap == 3)
								this.myMap.CUR_BOX = 7;
							else if (iOverlap == 4)
								this.myMap.CUR_BOX = 6;
							else if (iOverlap == 5)
								this.myMap.CUR_BOX = 5;
							else if (iOverlap == 6)
								this.myMap.CUR_BOX = 4;
							else if (iOverlap == 7)
								this.myMap.CUR_BOX = 3;
							else if (iOverlap == 8)
								this.myMap.CUR_BOX = 2;
							else if (iOverlap == 9)
								this.myMap.CUR_BOX = 1;
							else
								this.myMap.CUR_BOX = 0;
						}
						// The warp is closed on each placed box and reopened only when the count
						// reaches box_point. With every box placed it ends the frame open; with
						// none placed this line never runs.
						this.Open_the_Warp = false;
						// The fade-out sound plays once, when the player's Set_Walk cell is 0;
						// bPlayFadeout is cleared again after the level advances.
						if(Set_Walk[C_TileX,C_TileY] == 0 && this.bPlayFadeout == false)
						{
							CalsaDex.SoundFX.PlaySoundFadeout();
							bPlayFadeout = true;
						}
						// Only the box that brings the count to box_point enters this branch.
						if(iOverlap == this.box_point)
						{
							this.Open_the_Warp = true;
							//Fade Out
							if(this.fadeout_enable == 1)
								Set_Walk[C_TileX,C_TileY] = 8;
							// Set_Walk 8 under the player marks completion. On the first pass the
							// fade starts and the cell returns to 0. After the overlay sets
							// fadeout_enable to 1, the next frame marks the cell 8 again and this
							// branch advances the level.
							if(Set_Walk[C_TileX,C_TileY] == 8)
							{
								if(this.fadeout_enable == 0)
								{
									this.bd_fadeout = true;
									this.d_fadeout = 0;
									this.Set_Walk[C_TileX,C_TileY] = 0;
								}
								iOverlap = 0;
								if(this.fadeout_enable == 1)
									this.myMap.CUR_DUNGEON += 1;
								// Unregistered play stops at dungeon 15. The return skips the rest
								// of the frame, including the player, the menu and the overlays.
								if(this.myMap.CUR_DUNGEON == 15 && this.RegisteredUser == false)
								{
									CalsaDex.SoundFX.StopAllSound();
									bPlayOrder = true;
									GS_STATE = 2;
									return;
								}
								// A registered player reaching dungeon 100 goes to the credits
								// state. Scrolling starts at 390 with the title above the screen
								// at -10.
								if(this.myMap.CUR_DUNGEON == 100 && RegisteredUser == true)
								{
									bc_fadein = true;
									c_fadein = 0;
									c_fadein_enable = 0;
									GS_STATE = 4;
									//Credits
									this.scr_y = 390;
									this.g_scr = -10;
									this.b_scr = false;
									this.text_pos = 0;
									this.matrix_pos1 = 0;
									this.matrix_pos2 = 0;
									this.matrix_pos3 = 0;
									this.matrix_pos4 = 0;
									this.matrix_pos5 = 0;
									this.matrix_pos6 = 0;
									this.matrix_pos7 = 0;
									this.matrix_pos8 = 0;
									this.matrix_pos9 = 0;
									this.matrix_pos10 = 0;
							        bPlayEnding = true;
							      	return;
								}
								// The next level is built only on the advancing pass, not when the
								// fade starts.
								if(this.fadeout_enable == 1)
									CreateLevel(this.myMap.CUR_DUNGEON,1);
								//Save Level_01.nui file
								try
								{
									
									//Save to file
									FileStream myFile = null;
									BinaryWriter myWriter = null;
									// The folder is "level/" when the current dungeon's file
									// exists there under either name form, otherwise "../level/".
									// Numbers below 10 get a leading 0: CUR_DUNGEON 8 writes
									// level_09.nui and 9 writes level_10.nui.
									if(File.Exists("level/level_0" + this.myMap.CUR_DUNGEON + ".nui") || 
										File.Exists("level/level_" + this.myMap.CUR_DUNGEON + ".nui"))
									{
										if((this.myMap.CUR_DUNGEON + 1) < 10)
										{
											myFile = new FileStream("level/level_0" + (this.myMap.CUR_DUNGEON + 1) + ".nui", FileMode.Create);
											myWriter = new BinaryWriter(myFile);
										}
										else
										{
											myFile = new FileStream("level/level_" + (this.myMap.CUR_DUNGEON + 1) + ".nui", FileMode.Create);
											myWriter = new BinaryWriter(myFile);
										}
									}
									else
									{
										if((this.myMap.CUR_DUNGEON + 1) < 10)
										{
											myFile = new FileStream("../level/level_0" + (this.myMap.CUR_DUNGEON + 1) + ".nui", FileMode.Create);
											myWriter = new BinaryWriter(myFile);
										}
										else
										{
											myFile = new FileStream("../level/level_" + (this.myMap.CUR_DUNGEON + 1) + ".nui", FileMode.Create);
											myWriter = new BinaryWriter(myFile);
										}
									}
									// The stored value is the MAP_PASSWORD entry at CUR_DUNGEON
									// plus 555. openMapFile subtracts the 555 after reading an
									// Int32.
									myWriter.Write(this.myMap.MAP_PASSWORD[this.myMap.CUR_DUNGEON] + 555);
									myFile.Close();
									myWriter.Close();
									this.OpenSoundWarp = false;
									CalsaDex.SoundFX.StopAllSound();
								} 
								catch (Exception e) 
								{
								}
								// The win sound and the flag resets below come after the save
								// attempt, so a failed save does not block them.
								if(this.fadeout_enable == 1)
									this.mySound.PlaySoundWin();
								// Both fade flags return to 0 so the next level's fades can run.
								this.fadein_enable = 0;
								this.fadeout_enable = 0;
								bPlayFadeout = false;
							}
						}
					}
					else if(bRock == true)
						g.DrawImage(this.box,(B_PosX_[i]),(B_PosY_[i]));
				}
			// iAnimate picks the facing: 0 down, 1 up, 2 left, 3 right. The matching b_ flag
			// chooses between two walk frames, and any other value draws no player.
			switch(iAnimate)
			{
				case 0:
					if(b_down == true)
						g.DrawImage(this.c_down1,C_PosX,C_PosY);
					else
						g.DrawImage(this.c_down2,C_PosX,C_PosY);
					break;
				case 1:
					if(b_up == true)
						g.DrawImage(this.c_up1,C_PosX,C_PosY);
					else
						g.DrawImage(this.c_up2,C_PosX,C_PosY);
					break;
				case 2:
					if(b_left == true)
						g.DrawImage(this.c_left1,C_PosX,C_PosY);
					else
						g.DrawImage(this.c_left2,C_PosX,C_PosY);
					break;
				case 3:
					if(b_right == true)
						g.DrawImage(this.c_right1,C_PosX,C_PosY);
					else
						g.DrawImage(this.c_right2,C_PosX,C_PosY);
					break;
			}
			// The menu is drawn after the board and player so it sits on top of them.
			this.DrawMenu(g);
			if(this.RegisteredUser == false)
			{
				//Unregistered version
				System.Drawing.Font vDXFont1 = new System.Drawing.Font("Arial Black",10);
				System.Drawing.Font vDXFont2 = new System.Drawing.Font("Arial",10);
				System.Drawing.Font jFont = new System.Drawing.Font("Arial",10);
				// The asterisk's x works out to speed_up - 20, so it moves with speed_up.
				g.DrawString("*",jFont, Brushes.Orange, 13 + speed_up - 33,16);
				g.DrawString("UNREGISTERED",vDXFont1,Brushes.White,14,10);
				g.DrawString(": v e r s i o n",vDXFont2,Brushes.Red,32,26);
				// The fonts are made each frame, so each is released here.
				vDXFont1.Dispose();
				vDXFont2.Dispose();
				jFont.Dispose();
			}
			//Fade Out
			if(this.bd_fadeout == true && fadeout_enable != 1)
			{
				// The green overlay's alpha follows d_fadeout, rising toward opaque.
				Point[] myPolygon = new Point[4];
				myPolygon[0] = new Point(0,0);
				myPolygon[1] = new Point(650,0);
				myPolygon[2] = new Point(650,500);
				myPolygon[3] = new Point(0,500);
				
				SolidBrush myPolygonBrush = new SolidBrush(Color.FromArgb(d_fadeout,0,255,0));
				g.FillPolygon(myPolygonBrush, myPolygon);
				// Setting fadeout_enable to 1 hides this overlay on later frames and lets the
				// completion branch above advance the level.
				if(this.d_fadeout > 255)
					this.fadeout_enable = 1;
			}
			//Fade In
			if(this.bd_fadein == true && this.fadein_enable != 1)
			{
				// The black fade-in uses alpha 255 - d_fadein, so it clears as d_fadein grows, and
				// it stops once fadein_enable is 1.
				Point[] myPolygon = new Point[4];
				myPolygon[0] = new Point(0,0);
				myPolygon[1] = new Point(650,0);
				myPolygon[2] = new Point(650,500);
				myPolygon[3] = new Point(0,500);
				
				SolidBrush myPolygonBrush = new SolidBrush(Color.FromArgb(255-d_fadein,0,0,0));
				g.FillPolygon(myPolygonBrush, myPolygon);
				if(this.d_fadein > 254)
					this.fadein_enable = 1;
			}
		}
		//for loading map
		private void DrawLoading(Graphics g)
		{
			// The bar's width is x_loading - 4 at x 180, sitting 30 pixels above mid-height. For
			// example, x_loading 104 gives a 100-pixel bar.
			System.Drawing.Rectangle Rec = new Rectangle(180,this.ClientSize.Height/2 -30,this.x_loading - 4,30);
			System.Drawing.Drawing2D.LinearGradientBrush b = new System.Drawing.Drawing2D.LinearGradientBrush(Rec,Color.Red,Color.Orange,System.Drawing.Drawing2D.LinearGradientMode.Horizontal);
			g.FillRectangle(b,Rec);
		
			// Both the border's x and the caption's x are taken from the client height.
			g.DrawImage(this.l_border,this.ClientSize.Height/2 - 45,194);
				
			System.Drawing.Font vDXFont1 = new System.Drawing.Font("Arial",16);
			g.DrawString("Map Loading ...",vDXFont1,new SolidBrush(Color.White),this.ClientSize.Height/2 + 5,152);
			//Fade In
			bl_fadein = true;
			// bl_fadein is set true just before this test, so the black overlay (alpha 255 -
			// l_fadein) is drawn on every call.
			if(this.bl_fadein == true)
			{
				Point[] myPolygon = new Point[4];
				myPolygon[0] = new Point(0,0);
				myPolygon[1] = new Point(650,0);
				myPolygon[2] = new Point(650,500);
				myPolygon[3] = new Point(0,500);
				
				SolidBrush myPolygonBrush = new SolidBrush(Color.FromArgb(255-this.l_fadein,0,0,0));
				g.FillPolygon(myPolygonBrush, myPolygon);
				if(this.l_fadein > 254)
					this.bl_fadein = false;
			}
		}
		//Open file dialog
		private void openMapFile()
		{
			// bPlayOrder is set before the dialog opens and stays set whatever the outcome.
			bPlayOrder = true;
			FileStream myFile = null;
			try
			{
				// "level" is used as the start folder only when none is set.
				if (this.ofdOpen.InitialDirectory == null || this.ofdOpen.InitialDirectory == String.Empty)
				{
					this.ofdOpen.InitialDirectory = "level";
				}
				this.ofdOpen.Filter = filterText;
				this.ofdOpen.Title = "Load Dungeon";
				// A cancelled dialog loads nothing, not the file chosen last time.
				if(this.ofdOpen.ShowDialog(this) != DialogResult.OK)
					return;
                
				//Read File.
				myFile = new FileStream(this.ofdOpen.FileName,FileMode.Open,FileAccess.Read);
				BinaryReader reader = new BinaryReader(myFile);
				
				//monitor
				int DC_monitor = 0;
				// Removing 555 reverses the offset that DrawMainGame adds when it saves.
				DC_monitor = reader.ReadInt32() - 555;
				int lo;
				lo = 0;
				// VerifyPassword turns the stored value into a level number through lo, which
				// starts at 0.
				this.myMap.VerifyPassword(DC_monitor,ref lo);
				// Levels above 14 are refused when unregistered; the finally block still closes
				// the file after this return.
				if(lo > 14 && this.RegisteredUser == false)
				{
					myFile.Close();
					reader.Close();
					GS_STATE = 2;
					return;
				}
				// The loaded level is built and the game moves to the play state, 3.
				CreateLevel(lo,1);
				CalsaDex.SoundFX.StopAllSound();
				GS_STATE = 3;
				this.menuItem4.Enabled = true;
				//Stream Close.
				myFile.Close();
				reader.Close();
				//Keyboard
				this.menuItem11.Enabled = true;
				//Joystick
				this.menuItem12.Enabled = true;
				//Retry
				this.menuItem4.Enabled = true;
			}
			catch (Exception e)
			{
				// Read or format errors are reported in a message box, then execution continues to
				// the fade reset below.
				MessageBox.Show(e.Message, "Load Dungeon");
			}
			finally
			{
				// The file is closed when the read fails too.
				if(myFile != null)
					myFile.Close();
			}
			// These resets run after a load or an error. A cancelled dialog and a refused level
			// return before they are reached.
			this.fadein_enable = 0;
			this.fadeout_enable = 0;
			if(GS_STATE == 2)
			{

			}
			else if(GS_STATE == 3)
			{
				// The new-game sound plays only when GS_STATE is 3 at this point.
				CalsaDex.SoundFX.StopAllSound();
				this.mySound.PlaySoundNewgame();
			}
		}
		
		/// <summary>
		/// The timers are stopped first so no tick runs during teardown. The input device is
		/// released when present, before the components and the base form are disposed.
		/// </summary>
		protected override void Dispose( bool disposing )
		{
			this.timer1.Stop();
			this.timer2.Stop();
			if(null != this.applicationDevice)
				this.applicationDevice.Unacquire();
			if( disposing && components != null )
			{
				components.Dispose();
			}
			base.Dispose( disposing );
		}
	}
}
