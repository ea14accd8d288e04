/*
 * Handles key presses for a box-pushing game played on a 32-pixel tile grid in a WinForms form.
 * During play, each arrow key moves the player one tile. Before the player moves, any of the ten
 * boxes on the target tile is pushed one tile further, if the cell beyond has no other box and no
 * 2 in Set_Box. Space rebuilds the current level through CreateLevel. When GS_STATE is 1, Enter
 * writes a value to a level file, switches to play and builds a level. All of this reads and
 * writes shared form state: player tile and pixel fields, the parallel box arrays, the Set_Walk
 * and Set_Box grids, and myMap's move counter.
 */
using System;
using System.Windows.Forms;
using System.IO;

namespace Garabox
{
	/// <summary>
	/// Summary description for MainForm.
	/// </summary>
	public partial class MainForm : System.Windows.Forms.Form
	{

		/// <summary>
		/// Runs for each key-down event. Every arrow case has the same shape. First comes a bounds
		/// and Set_Walk test on the player's target tile, then ten blocks, one per box index, each
		/// pushing its box if it stands on that tile, and last the player's own step. A refused
		/// push uses break, which leaves the switch but not the method. So the player stays put and
		/// CUR_MOVE is not counted, but the Enter handling and Invalidate below still run.
		/// </summary>
		private void OnKeyDown(object sender, System.Windows.Forms.KeyEventArgs e)
		{	
			// KeyCode carries the key without modifier flags, so Shift+Up still gives the enum
			// name Up, and that name is what the switch matches on.
			string keyDown = e.KeyCode.ToString();
			// Arrow keys and Space are acted on only while enableKeyboard is set and GS_STATE
			// equals GameState.P_PLAY; otherwise the whole switch is skipped and only the Enter
			// branch further down can react.
			if(enableKeyboard && GS_STATE == GameState.P_PLAY)
			{
				
				// Enum names are mixed case, so ToUpper turns Up, Down, Left, Right and Space into
				// the upper-case case labels; any other key matches no case and changes nothing
				// here.
				switch(keyDown.ToUpper())
				{
						//up
					case "UP":
						// Up lowers the row index. && short-circuits, so on row 0 the move is
						// refused before Set_Walk is read at row -1; otherwise a 2 in the target
						// Set_Walk cell refuses it. Set_Walk and Set_Box are indexed [column,
						// row].
						if(C_TileY !=0 && Set_Walk[C_TileX,C_TileY-1] != 2)
						{
							// Box 0 is pushed only when it sits exactly on the player's target
							// tile. Boxes are handled in index order 0 to 9 with this same shape,
							// and only the box on the target tile is ever moved, so a line of two
							// boxes cannot be pushed together.
							if( C_TileX == B_TileX_[0] && C_TileY-1 == B_TileY_[0] )
							{
								
								// The push is refused when any of the nine other boxes is on the
								// tile above box 0, or Set_Box holds 2 there; the box's
								// destination is judged by Set_Box and the other boxes only.
								// Example: player at (4,6), box 0 at (4,5), box 7 at (4,4). The
								// box 7 term matches, break leaves the switch, and neither box nor
								// player moves.
								if(B_TileX_[0]		== B_TileX_[1] && B_TileY_[0]-1		== B_TileY_[1] ||
									B_TileX_[0]		== B_TileX_[2] && B_TileY_[0]-1		== B_TileY_[2] ||
									B_TileX_[0]		== B_TileX_[3] && B_TileY_[0]-1		== B_TileY_[3] ||
									B_TileX_[0]		== B_TileX_[4] && B_TileY_[0]-1		== B_TileY_[4] ||
									B_TileX_[0]		== B_TileX_[5] && B_TileY_[0]-1		== B_TileY_[5] ||
									B_TileX_[0]		== B_TileX_[6] && B_TileY_[0]-1		== B_TileY_[6] ||
									B_TileX_[0]		== B_TileX_[7] && B_TileY_[0]-1		== B_TileY_[7] ||
									B_TileX_[0]		== B_TileX_[8] && B_TileY_[0]-1		== B_TileY_[8] ||
									B_TileX_[0]		== B_TileX_[9] && B_TileY_[0]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[0],B_TileY_[0]-1] == 2)
									break;
								else
								{	
									// Each successful push plays the push sound through the static
									// CalsaDex.SoundFX before the box's coordinates change.
									CalsaDex.SoundFX.PlaySoundPush();
									// Only the pushed box's flag is set, and this handler never
									// clears it.
									bPlayOverlap[0] = true;
									// Up means one row lower in index, so the box's row drops by
									// exactly one tile; its column is unchanged.
									B_TileY_[0]--;
									// The pixel value is rederived from the tile index instead of
									// being adjusted on its own, so the two cannot drift apart: a
									// box moved from row 5 to row 4 gets 4 * 32 = 128.
									B_PosY_[0] = B_TileY_[0] * 32;
								}
							}
								
							// Box 1 is compared with box 0 and boxes 2 to 9. Each block leaves out
							// its own index, and the pattern repeats through box 9.
							if( C_TileX == B_TileX_[1] && C_TileY-1 == B_TileY_[1] )
							{
								if(B_TileX_[1]		== B_TileX_[0] && B_TileY_[1]-1		== B_TileY_[0] ||
									B_TileX_[1]		== B_TileX_[2] && B_TileY_[1]-1		== B_TileY_[2] ||
									B_TileX_[1]		== B_TileX_[3] && B_TileY_[1]-1		== B_TileY_[3] ||
									B_TileX_[1]		== B_TileX_[4] && B_TileY_[1]-1		== B_TileY_[4] ||
									B_TileX_[1]		== B_TileX_[5] && B_TileY_[1]-1		== B_TileY_[5] ||
									B_TileX_[1]		== B_TileX_[6] && B_TileY_[1]-1		== B_TileY_[6] ||
									B_TileX_[1]		== B_TileX_[7] && B_TileY_[1]-1		== B_TileY_[7] ||
									B_TileX_[1]		== B_TileX_[8] && B_TileY_[1]-1		== B_TileY_[8] ||
									B_TileX_[1]		== B_TileX_[9] && B_TileY_[1]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[1],B_TileY_[1]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[1] = true;
									B_TileY_[1]--;
									B_PosY_[1] = B_TileY_[1] * 32;
								}
							}
							// Blocks read the box arrays after earlier blocks may already have
							// changed them, so a box pushed by an earlier block is compared at its
							// new tile here.
							if( C_TileX == B_TileX_[2] && C_TileY-1 == B_TileY_[2] )
							{
								if(B_TileX_[2]		== B_TileX_[0] && B_TileY_[2]-1		== B_TileY_[0] ||
									B_TileX_[2]		== B_TileX_[1] && B_TileY_[2]-1		== B_TileY_[1] ||
									B_TileX_[2]		== B_TileX_[3] && B_TileY_[2]-1		== B_TileY_[3] ||
									B_TileX_[2]		== B_TileX_[4] && B_TileY_[2]-1		== B_TileY_[4] ||
									B_TileX_[2]		== B_TileX_[5] && B_TileY_[2]-1		== B_TileY_[5] ||
									B_TileX_[2]		== B_TileX_[6] && B_TileY_[2]-1		== B_TileY_[6] ||
									B_TileX_[2]		== B_TileX_[7] && B_TileY_[2]-1		== B_TileY_[7] ||
									B_TileX_[2]		== B_TileX_[8] && B_TileY_[2]-1		== B_TileY_[8] ||
									B_TileX_[2]		== B_TileX_[9] && B_TileY_[2]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[2],B_TileY_[2]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[2] = true;
									B_TileY_[2]--;
									B_PosY_[2] = B_TileY_[2] * 32;
								}
							}
							if( C_TileX == B_TileX_[3] && C_TileY-1 == B_TileY_[3] )
							{
								if(B_TileX_[3]		== B_TileX_[0] && B_TileY_[3]-1		== B_TileY_[0] ||
									B_TileX_[3]		== B_TileX_[1] && B_TileY_[3]-1		== B_TileY_[1] ||
									B_TileX_[3]		== B_TileX_[2] && B_TileY_[3]-1		== B_TileY_[2] ||
									B_TileX_[3]		== B_TileX_[4] && B_TileY_[3]-1		== B_TileY_[4] ||
									B_TileX_[3]		== B_TileX_[5] && B_TileY_[3]-1		== B_TileY_[5] ||
									B_TileX_[3]		== B_TileX_[6] && B_TileY_[3]-1		== B_TileY_[6] ||
									B_TileX_[3]		== B_TileX_[7] && B_TileY_[3]-1		== B_TileY_[7] ||
									B_TileX_[3]		== B_TileX_[8] && B_TileY_[3]-1		== B_TileY_[8] ||
									B_TileX_[3]		== B_TileX_[9] && B_TileY_[3]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[3],B_TileY_[3]-1] == 2)
									break ;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[3] = true;
									B_TileY_[3]--;
									B_PosY_[3] = B_TileY_[3] * 32;
								}
							}
							// Example for this block: player at (2,8), box 4 at (2,7), nothing at
							// (2,6) and Set_Box[2,6] not 2. Box 4 moves to row 6 with B_PosY_ 192,
							// and the player then moves to row 7.
							if( C_TileX == B_TileX_[4] && C_TileY-1 == B_TileY_[4] )
							{
								if(B_TileX_[4]		== B_TileX_[0] && B_TileY_[4]-1		== B_TileY_[0] ||
									B_TileX_[4]		== B_TileX_[1] && B_TileY_[4]-1		== B_TileY_[1] ||
									B_TileX_[4]		== B_TileX_[2] && B_TileY_[4]-1		== B_TileY_[2] ||
									B_TileX_[4]		== B_TileX_[3] && B_TileY_[4]-1		== B_TileY_[3] ||
									B_TileX_[4]		== B_TileX_[5] && B_TileY_[4]-1		== B_TileY_[5] ||
									B_TileX_[4]		== B_TileX_[6] && B_TileY_[4]-1		== B_TileY_[6] ||
									B_TileX_[4]		== B_TileX_[7] && B_TileY_[4]-1		== B_TileY_[7] ||
									B_TileX_[4]		== B_TileX_[8] && B_TileY_[4]-1		== B_TileY_[8] ||
									B_TileX_[4]		== B_TileX_[9] && B_TileY_[4]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[4],B_TileY_[4]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[4] = true;
									B_TileY_[4]--;
									B_PosY_[4] = B_TileY_[4] * 32;
								}
							}
							// Blocks for boxes 5 to 9 differ from box 0's only in the index. A
							// change to the push rule has to be made in all forty blocks across
							// the four directions to keep them alike.
							if( C_TileX == B_TileX_[5] && C_TileY-1 == B_TileY_[5] )
							{
								if(B_TileX_[5]		== B_TileX_[0] && B_TileY_[5]-1		== B_TileY_[0] ||
									B_TileX_[5]		== B_TileX_[1] && B_TileY_[5]-1		== B_TileY_[1] ||
									B_TileX_[5]		== B_TileX_[2] && B_TileY_[5]-1		== B_TileY_[2] ||
									B_TileX_[5]		== B_TileX_[3] && B_TileY_[5]-1		== B_TileY_[3] ||
									B_TileX_[5]		== B_TileX_[4] && B_TileY_[5]-1		== B_TileY_[4] ||
									B_TileX_[5]		== B_TileX_[6] && B_TileY_[5]-1		== B_TileY_[6] ||
									B_TileX_[5]		== B_TileX_[7] && B_TileY_[5]-1		== B_TileY_[7] ||
									B_TileX_[5]		== B_TileX_[8] && B_TileY_[5]-1		== B_TileY_[8] ||
									B_TileX_[5]		== B_TileX_[9] && B_TileY_[5]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[5],B_TileY_[5]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[5] = true;
									B_TileY_[5]--;
									B_PosY_[5] = B_TileY_[5] * 32;
								}
							}
							if( C_TileX == B_TileX_[6] && C_TileY-1 == B_TileY_[6] )
							{
								if(B_TileX_[6]		== B_TileX_[0] && B_TileY_[6]-1		== B_TileY_[0] ||
									B_TileX_[6]		== B_TileX_[1] && B_TileY_[6]-1		== B_TileY_[1] ||
									B_TileX_[6]		== B_TileX_[2] && B_TileY_[6]-1		== B_TileY_[2] ||
									B_TileX_[6]		== B_TileX_[3] && B_TileY_[6]-1		== B_TileY_[3] ||
									B_TileX_[6]		== B_TileX_[4] && B_TileY_[6]-1		== B_TileY_[4] ||
									B_TileX_[6]		== B_TileX_[5] && B_TileY_[6]-1		== B_TileY_[5] ||
									B_TileX_[6]		== B_TileX_[7] && B_TileY_[6]-1		== B_TileY_[7] ||
									B_TileX_[6]		== B_TileX_[8] && B_TileY_[6]-1		== B_TileY_[8] ||
									B_TileX_[6]		== B_TileX_[9] && B_TileY_[6]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[6],B_TileY_[6]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[6] = true;
									B_TileY_[6]--;
									B_PosY_[6] = B_TileY_[6] * 32;
								}
							}
							if( C_TileX == B_TileX_[7] && C_TileY-1 == B_TileY_[7] )
							{
								if(B_TileX_[7]		== B_TileX_[0] && B_TileY_[7]-1		== B_TileY_[0] ||
									B_TileX_[7]		== B_TileX_[1] && B_TileY_[7]-1		== B_TileY_[1] ||
									B_TileX_[7]		== B_TileX_[2] && B_TileY_[7]-1		== B_TileY_[2] ||
									B_TileX_[7]		== B_TileX_[3] && B_TileY_[7]-1		== B_TileY_[3] ||
									B_TileX_[7]		== B_TileX_[4] && B_TileY_[7]-1		== B_TileY_[4] ||
									B_TileX_[7]		== B_TileX_[5] && B_TileY_[7]-1		== B_TileY_[5] ||
									B_TileX_[7]		== B_TileX_[6] && B_TileY_[7]-1		== B_TileY_[6] ||
									B_TileX_[7]		== B_TileX_[8] && B_TileY_[7]-1		== B_TileY_[8] ||
									B_TileX_[7]		== B_TileX_[9] && B_TileY_[7]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[7],B_TileY_[7]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[7] = true;
									B_TileY_[7]--;
									B_PosY_[7] = B_TileY_[7] * 32;
								}
							}
							if( C_TileX == B_TileX_[8] && C_TileY-1 == B_TileY_[8] )
							{
								if(B_TileX_[8]		== B_TileX_[0] && B_TileY_[8]-1		== B_TileY_[0] ||
									B_TileX_[8]		== B_TileX_[1] && B_TileY_[8]-1		== B_TileY_[1] ||
									B_TileX_[8]		== B_TileX_[2] && B_TileY_[8]-1		== B_TileY_[2] ||
									B_TileX_[8]		== B_TileX_[3] && B_TileY_[8]-1		== B_TileY_[3] ||
									B_TileX_[8]		== B_TileX_[4] && B_TileY_[8]-1		== B_TileY_[4] ||
									B_TileX_[8]		== B_TileX_[5] && B_TileY_[8]-1		== B_TileY_[5] ||
									B_TileX_[8]		== B_TileX_[6] && B_TileY_[8]-1		== B_TileY_[6] ||
									B_TileX_[8]		== B_TileX_[7] && B_TileY_[8]-1		== B_TileY_[7] ||
									B_TileX_[8]		== B_TileX_[9] && B_TileY_[8]-1		== B_TileY_[9] ||
									Set_Box[B_TileX_[8],B_TileY_[8]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[8] = true;
									B_TileY_[8]--;
									B_PosY_[8] = B_TileY_[8] * 32;
								}
							}
							// Every block reads indexes 0 through 9, so each box array must hold
							// at least ten entries.
							if( C_TileX == B_TileX_[9] && C_TileY-1 == B_TileY_[9] )
							{
								if(B_TileX_[9]		== B_TileX_[0] && B_TileY_[9]-1		== B_TileY_[0] ||
									B_TileX_[9]		== B_TileX_[1] && B_TileY_[9]-1		== B_TileY_[1] ||
									B_TileX_[9]		== B_TileX_[2] && B_TileY_[9]-1		== B_TileY_[2] ||
									B_TileX_[9]		== B_TileX_[3] && B_TileY_[9]-1		== B_TileY_[3] ||
									B_TileX_[9]		== B_TileX_[4] && B_TileY_[9]-1		== B_TileY_[4] ||
									B_TileX_[9]		== B_TileX_[5] && B_TileY_[9]-1		== B_TileY_[5] ||
									B_TileX_[9]		== B_TileX_[6] && B_TileY_[9]-1		== B_TileY_[6] ||
									B_TileX_[9]		== B_TileX_[7] && B_TileY_[9]-1		== B_TileY_[7] ||
									B_TileX_[9]		== B_TileX_[8] && B_TileY_[9]-1		== B_TileY_[8] ||
									Set_Box[B_TileX_[9],B_TileY_[9]-1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[9] = true;
									B_TileY_[9]--;
									B_PosY_[9] = B_TileY_[9] * 32;
								}
							}
							
							// Reached only when no push was refused. The player steps onto the
							// target tile and C_PosY is rederived; row 5, for instance, gives 160
							// pixels.
							C_TileY-- ;
							C_PosY = C_TileY * 32 ;
							// Each arrow case sets only its own direction flag, and none of them
							// is cleared in this handler.
							up = true;
							// Every accepted step adds one move, whether or not a box was pushed;
							// refused steps add nothing.
							myMap.CUR_MOVE += 1;
							// iAnimate gets one value per direction: 0 for down, 1 for up, 2 for
							// left and 3 for right.
							iAnimate = 1;
						}
						break;
						//down
					case "DOWN":
						// This mirrors UP. The target must not be a 2 in Set_Walk, and the player
						// must not already be on row 14.
						if(C_TileY !=14 && Set_Walk[C_TileX,C_TileY+1] != 2)
						{
							// Down applies the same ten box checks with +1 on the row; the order
							// and the break behaviour match the up case.
							if( C_TileX == B_TileX_[0] && C_TileY+1 == B_TileY_[0] )
							{
								
								// Refused when another box is directly below box 0 or Set_Box
								// holds 2 there. Example: player at (3,2), box 0 at (3,3), no box
								// at (3,4) and Set_Box[3,4] not 2. Box 0 moves to row 4 and the
								// player to row 3.
								if(B_TileX_[0]		== B_TileX_[1] && B_TileY_[0]+1		== B_TileY_[1] ||
									B_TileX_[0]		== B_TileX_[2] && B_TileY_[0]+1		== B_TileY_[2] ||
									B_TileX_[0]		== B_TileX_[3] && B_TileY_[0]+1		== B_TileY_[3] ||
									B_TileX_[0]		== B_TileX_[4] && B_TileY_[0]+1		== B_TileY_[4] ||
									B_TileX_[0]		== B_TileX_[5] && B_TileY_[0]+1		== B_TileY_[5] ||
									B_TileX_[0]		== B_TileX_[6] && B_TileY_[0]+1		== B_TileY_[6] ||
									B_TileX_[0]		== B_TileX_[7] && B_TileY_[0]+1		== B_TileY_[7] ||
									B_TileX_[0]		== B_TileX_[8] && B_TileY_[0]+1		== B_TileY_[8] ||
									B_TileX_[0]		== B_TileX_[9] && B_TileY_[0]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[0],B_TileY_[0]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[0] = true;
									// Only the row grows by one; the box keeps its column.
									B_TileY_[0]++;
									// Following the example above, row 4 gives B_PosY_ of 128.
									B_PosY_[0] = B_TileY_[0] * 32;
								}
							}
								
							if( C_TileX == B_TileX_[1] && C_TileY+1 == B_TileY_[1] )
							{
								if(B_TileX_[1]		== B_TileX_[0] && B_TileY_[1]+1		== B_TileY_[0] ||
									B_TileX_[1]		== B_TileX_[2] && B_TileY_[1]+1		== B_TileY_[2] ||
									B_TileX_[1]		== B_TileX_[3] && B_TileY_[1]+1		== B_TileY_[3] ||
									B_TileX_[1]		== B_TileX_[4] && B_TileY_[1]+1		== B_TileY_[4] ||
									B_TileX_[1]		== B_TileX_[5] && B_TileY_[1]+1		== B_TileY_[5] ||
									B_TileX_[1]		== B_TileX_[6] && B_TileY_[1]+1		== B_TileY_[6] ||
									B_TileX_[1]		== B_TileX_[7] && B_TileY_[1]+1		== B_TileY_[7] ||
									B_TileX_[1]		== B_TileX_[8] && B_TileY_[1]+1		== B_TileY_[8] ||
									B_TileX_[1]		== B_TileX_[9] && B_TileY_[1]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[1],B_TileY_[1]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[1] = true;
									B_TileY_[1]++;
									B_PosY_[1] = B_TileY_[1] * 32;
								}
							}
							if( C_TileX == B_TileX_[2] && C_TileY+1 == B_TileY_[2] )
							{
								if(B_TileX_[2]		== B_TileX_[0] && B_TileY_[2]+1		== B_TileY_[0] ||
									B_TileX_[2]		== B_TileX_[1] && B_TileY_[2]+1		== B_TileY_[1] ||
									B_TileX_[2]		== B_TileX_[3] && B_TileY_[2]+1		== B_TileY_[3] ||
									B_TileX_[2]		== B_TileX_[4] && B_TileY_[2]+1		== B_TileY_[4] ||
									B_TileX_[2]		== B_TileX_[5] && B_TileY_[2]+1		== B_TileY_[5] ||
									B_TileX_[2]		== B_TileX_[6] && B_TileY_[2]+1		== B_TileY_[6] ||
									B_TileX_[2]		== B_TileX_[7] && B_TileY_[2]+1		== B_TileY_[7] ||
									B_TileX_[2]		== B_TileX_[8] && B_TileY_[2]+1		== B_TileY_[8] ||
									B_TileX_[2]		== B_TileX_[9] && B_TileY_[2]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[2],B_TileY_[2]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[2] = true;
									B_TileY_[2]++;
									B_PosY_[2] = B_TileY_[2] * 32;
								}
							}
							if( C_TileX == B_TileX_[3] && C_TileY+1 == B_TileY_[3] )
							{
								if(B_TileX_[3]		== B_TileX_[0] && B_TileY_[3]+1		== B_TileY_[0] ||
									B_TileX_[3]		== B_TileX_[1] && B_TileY_[3]+1		== B_TileY_[1] ||
									B_TileX_[3]		== B_TileX_[2] && B_TileY_[3]+1		== B_TileY_[2] ||
									B_TileX_[3]		== B_TileX_[4] && B_TileY_[3]+1		== B_TileY_[4] ||
									B_TileX_[3]		== B_TileX_[5] && B_TileY_[3]+1		== B_TileY_[5] ||
									B_TileX_[3]		== B_TileX_[6] && B_TileY_[3]+1		== B_TileY_[6] ||
									B_TileX_[3]		== B_TileX_[7] && B_TileY_[3]+1		== B_TileY_[7] ||
									B_TileX_[3]		== B_TileX_[8] && B_TileY_[3]+1		== B_TileY_[8] ||
									B_TileX_[3]		== B_TileX_[9] && B_TileY_[3]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[3],B_TileY_[3]+1] == 2)
									break ;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[3] = true;
									B_TileY_[3]++;
									B_PosY_[3] = B_TileY_[3] * 32;
								}
							}
							if( C_TileX == B_TileX_[4] && C_TileY+1 == B_TileY_[4] )
							{
								if(B_TileX_[4]		== B_TileX_[0] && B_TileY_[4]+1		== B_TileY_[0] ||
									B_TileX_[4]		== B_TileX_[1] && B_TileY_[4]+1		== B_TileY_[1] ||
									B_TileX_[4]		== B_TileX_[2] && B_TileY_[4]+1		== B_TileY_[2] ||
									B_TileX_[4]		== B_TileX_[3] && B_TileY_[4]+1		== B_TileY_[3] ||
									B_TileX_[4]		== B_TileX_[5] && B_TileY_[4]+1		== B_TileY_[5] ||
									B_TileX_[4]		== B_TileX_[6] && B_TileY_[4]+1		== B_TileY_[6] ||
									B_TileX_[4]		== B_TileX_[7] && B_TileY_[4]+1		== B_TileY_[7] ||
									B_TileX_[4]		== B_TileX_[8] && B_TileY_[4]+1		== B_TileY_[8] ||
									B_TileX_[4]		== B_TileX_[9] && B_TileY_[4]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[4],B_TileY_[4]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[4] = true;
									B_TileY_[4]++;
									B_PosY_[4] = B_TileY_[4] * 32;
								}
							}
							if( C_TileX == B_TileX_[5] && C_TileY+1 == B_TileY_[5] )
							{
								if(B_TileX_[5]		== B_TileX_[0] && B_TileY_[5]+1		== B_TileY_[0] ||
									B_TileX_[5]		== B_TileX_[1] && B_TileY_[5]+1		== B_TileY_[1] ||
									B_TileX_[5]		== B_TileX_[2] && B_TileY_[5]+1		== B_TileY_[2] ||
									B_TileX_[5]		== B_TileX_[3] && B_TileY_[5]+1		== B_TileY_[3] ||
									B_TileX_[5]		== B_TileX_[4] && B_TileY_[5]+1		== B_TileY_[4] ||
									B_TileX_[5]		== B_TileX_[6] && B_TileY_[5]+1		== B_TileY_[6] ||
									B_TileX_[5]		== B_TileX_[7] && B_TileY_[5]+1		== B_TileY_[7] ||
									B_TileX_[5]		== B_TileX_[8] && B_TileY_[5]+1		== B_TileY_[8] ||
									B_TileX_[5]		== B_TileX_[9] && B_TileY_[5]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[5],B_TileY_[5]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[5] = true;
									B_TileY_[5]++;
									B_PosY_[5] = B_TileY_[5] * 32;
								}
							}
							if( C_TileX == B_TileX_[6] && C_TileY+1 == B_TileY_[6] )
							{
								if(B_TileX_[6]		== B_TileX_[0] && B_TileY_[6]+1		== B_TileY_[0] ||
									B_TileX_[6]		== B_TileX_[1] && B_TileY_[6]+1		== B_TileY_[1] ||
									B_TileX_[6]		== B_TileX_[2] && B_TileY_[6]+1		== B_TileY_[2] ||
									B_TileX_[6]		== B_TileX_[3] && B_TileY_[6]+1		== B_TileY_[3] ||
									B_TileX_[6]		== B_TileX_[4] && B_TileY_[6]+1		== B_TileY_[4] ||
									B_TileX_[6]		== B_TileX_[5] && B_TileY_[6]+1		== B_TileY_[5] ||
									B_TileX_[6]		== B_TileX_[7] && B_TileY_[6]+1		== B_TileY_[7] ||
									B_TileX_[6]		== B_TileX_[8] && B_TileY_[6]+1		== B_TileY_[8] ||
									B_TileX_[6]		== B_TileX_[9] && B_TileY_[6]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[6],B_TileY_[6]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[6] = true;
									B_TileY_[6]++;
									B_PosY_[6] = B_TileY_[6] * 32;
								}
							}
							if( C_TileX == B_TileX_[7] && C_TileY+1 == B_TileY_[7] )
							{
								if(B_TileX_[7]		== B_TileX_[0] && B_TileY_[7]+1		== B_TileY_[0] ||
									B_TileX_[7]		== B_TileX_[1] && B_TileY_[7]+1		== B_TileY_[1] ||
									B_TileX_[7]		== B_TileX_[2] && B_TileY_[7]+1		== B_TileY_[2] ||
									B_TileX_[7]		== B_TileX_[3] && B_TileY_[7]+1		== B_TileY_[3] ||
									B_TileX_[7]		== B_TileX_[4] && B_TileY_[7]+1		== B_TileY_[4] ||
									B_TileX_[7]		== B_TileX_[5] && B_TileY_[7]+1		== B_TileY_[5] ||
									B_TileX_[7]		== B_TileX_[6] && B_TileY_[7]+1		== B_TileY_[6] ||
									B_TileX_[7]		== B_TileX_[8] && B_TileY_[7]+1		== B_TileY_[8] ||
									B_TileX_[7]		== B_TileX_[9] && B_TileY_[7]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[7],B_TileY_[7]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[7] = true;
									B_TileY_[7]++;
									B_PosY_[7] = B_TileY_[7] * 32;
								}
							}
							if( C_TileX == B_TileX_[8] && C_TileY+1 == B_TileY_[8] )
							{
								if(B_TileX_[8]		== B_TileX_[0] && B_TileY_[8]+1		== B_TileY_[0] ||
									B_TileX_[8]		== B_TileX_[1] && B_TileY_[8]+1		== B_TileY_[1] ||
									B_TileX_[8]		== B_TileX_[2] && B_TileY_[8]+1		== B_TileY_[2] ||
									B_TileX_[8]		== B_TileX_[3] && B_TileY_[8]+1		== B_TileY_[3] ||
									B_TileX_[8]		== B_TileX_[4] && B_TileY_[8]+1		== B_TileY_[4] ||
									B_TileX_[8]		== B_TileX_[5] && B_TileY_[8]+1		== B_TileY_[5] ||
									B_TileX_[8]		== B_TileX_[6] && B_TileY_[8]+1		== B_TileY_[6] ||
									B_TileX_[8]		== B_TileX_[7] && B_TileY_[8]+1		== B_TileY_[7] ||
									B_TileX_[8]		== B_TileX_[9] && B_TileY_[8]+1		== B_TileY_[9] ||
									Set_Box[B_TileX_[8],B_TileY_[8]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[8] = true;
									B_TileY_[8]++;
									B_PosY_[8] = B_TileY_[8] * 32;
								}
							}
							if( C_TileX == B_TileX_[9] && C_TileY+1 == B_TileY_[9] )
							{
								if(B_TileX_[9]		== B_TileX_[0] && B_TileY_[9]+1		== B_TileY_[0] ||
									B_TileX_[9]		== B_TileX_[1] && B_TileY_[9]+1		== B_TileY_[1] ||
									B_TileX_[9]		== B_TileX_[2] && B_TileY_[9]+1		== B_TileY_[2] ||
									B_TileX_[9]		== B_TileX_[3] && B_TileY_[9]+1		== B_TileY_[3] ||
									B_TileX_[9]		== B_TileX_[4] && B_TileY_[9]+1		== B_TileY_[4] ||
									B_TileX_[9]		== B_TileX_[5] && B_TileY_[9]+1		== B_TileY_[5] ||
									B_TileX_[9]		== B_TileX_[6] && B_TileY_[9]+1		== B_TileY_[6] ||
									B_TileX_[9]		== B_TileX_[7] && B_TileY_[9]+1		== B_TileY_[7] ||
									B_TileX_[9]		== B_TileX_[8] && B_TileY_[9]+1		== B_TileY_[8] ||
									Set_Box[B_TileX_[9],B_TileY_[9]+1] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[9] = true;
									B_TileY_[9]++;
									B_PosY_[9] = B_TileY_[9] * 32;
								}
							}
							
							// The row index grows by one. Together with the row 14 test above,
							// this keeps C_TileY at most 14 when it starts in range.
							C_TileY++ ;
							C_PosY = C_TileY * 32 ;
							down = true;
							myMap.CUR_MOVE += 1;
							// Zero marks the down direction.
							iAnimate = 0;
						}
						break;
						//left
					case "LEFT":
						// Left lowers the column index. && short-circuits, so on column 0 the move
						// is refused before Set_Walk is read at column -1. Only columns change in
						// this case, so boxes and player keep their rows.
						if(C_TileX !=0 && Set_Walk[C_TileX-1,C_TileY] != 2)
						{
							// A box is pushed left when it is on the player's row, one column to
							// the left.
							if( C_TileX-1 == B_TileX_[0] && C_TileY == B_TileY_[0] )
							{
								
								// Refused when another box is in the column left of box 0 on the
								// same row, or Set_Box holds 2 there.
								if(B_TileX_[0]-1	== B_TileX_[1] && B_TileY_[0]		== B_TileY_[1] ||
									B_TileX_[0]-1	== B_TileX_[2] && B_TileY_[0]		== B_TileY_[2] ||
									B_TileX_[0]-1	== B_TileX_[3] && B_TileY_[0]		== B_TileY_[3] ||
									B_TileX_[0]-1	== B_TileX_[4] && B_TileY_[0]		== B_TileY_[4] ||
									B_TileX_[0]-1	== B_TileX_[5] && B_TileY_[0]		== B_TileY_[5] ||
									B_TileX_[0]-1	== B_TileX_[6] && B_TileY_[0]		== B_TileY_[6] ||
									B_TileX_[0]-1	== B_TileX_[7] && B_TileY_[0]		== B_TileY_[7] ||
									B_TileX_[0]-1	== B_TileX_[8] && B_TileY_[0]		== B_TileY_[8] ||
									B_TileX_[0]-1	== B_TileX_[9] && B_TileY_[0]		== B_TileY_[9] ||
									Set_Box[B_TileX_[0]-1,B_TileY_[0]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[0] = true;
									// The column drops by one tile; B_TileY_ is left as it was.
									B_TileX_[0]--;
									// Only B_PosX_ is rederived here, since a sideways push leaves
									// the row and B_PosY_ unchanged.
									B_PosX_[0] = B_TileX_[0] * 32;
								}
							}
								
							if( C_TileX-1 == B_TileX_[1] && C_TileY == B_TileY_[1] )
							{
								if(B_TileX_[1]-1	== B_TileX_[0] && B_TileY_[1]		== B_TileY_[0] ||
									B_TileX_[1]-1	== B_TileX_[2] && B_TileY_[1]		== B_TileY_[2] ||
									B_TileX_[1]-1	== B_TileX_[3] && B_TileY_[1]		== B_TileY_[3] ||
									B_TileX_[1]-1	== B_TileX_[4] && B_TileY_[1]		== B_TileY_[4] ||
									B_TileX_[1]-1	== B_TileX_[5] && B_TileY_[1]		== B_TileY_[5] ||
									B_TileX_[1]-1	== B_TileX_[6] && B_TileY_[1]		== B_TileY_[6] ||
									B_TileX_[1]-1	== B_TileX_[7] && B_TileY_[1]		== B_TileY_[7] ||
									B_TileX_[1]-1	== B_TileX_[8] && B_TileY_[1]		== B_TileY_[8] ||
									B_TileX_[1]-1	== B_TileX_[9] && B_TileY_[1]		== B_TileY_[9] ||
									Set_Box[B_TileX_[1]-1,B_TileY_[1]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[1] = true;
									B_TileX_[1]--;
									B_PosX_[1] = B_TileX_[1] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[2] && C_TileY == B_TileY_[2] )
							{
								if(B_TileX_[2]-1 == B_TileX_[0] && B_TileY_[2]		== B_TileY_[0] ||
									B_TileX_[2]-1 == B_TileX_[1] && B_TileY_[2]		== B_TileY_[1] ||
									B_TileX_[2]-1 == B_TileX_[3] && B_TileY_[2]		== B_TileY_[3] ||
									B_TileX_[2]-1 == B_TileX_[4] && B_TileY_[2]		== B_TileY_[4] ||
									B_TileX_[2]-1 == B_TileX_[5] && B_TileY_[2]		== B_TileY_[5] ||
									B_TileX_[2]-1 == B_TileX_[6] && B_TileY_[2]		== B_TileY_[6] ||
									B_TileX_[2]-1 == B_TileX_[7] && B_TileY_[2]		== B_TileY_[7] ||
									B_TileX_[2]-1 == B_TileX_[8] && B_TileY_[2]		== B_TileY_[8] ||
									B_TileX_[2]-1 == B_TileX_[9] && B_TileY_[2]		== B_TileY_[9] ||
									Set_Box[B_TileX_[2]-1,B_TileY_[2]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[2] = true;
									B_TileX_[2]--;
									B_PosX_[2] = B_TileX_[2] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[3] && C_TileY == B_TileY_[3] )
							{
								if(B_TileX_[3]-1 == B_TileX_[0] && B_TileY_[3]		== B_TileY_[0] ||
									B_TileX_[3]-1 == B_TileX_[1] && B_TileY_[3]		== B_TileY_[1] ||
									B_TileX_[3]-1 == B_TileX_[2] && B_TileY_[3]		== B_TileY_[2] ||
									B_TileX_[3]-1 == B_TileX_[4] && B_TileY_[3]		== B_TileY_[4] ||
									B_TileX_[3]-1 == B_TileX_[5] && B_TileY_[3]		== B_TileY_[5] ||
									B_TileX_[3]-1 == B_TileX_[6] && B_TileY_[3]		== B_TileY_[6] ||
									B_TileX_[3]-1 == B_TileX_[7] && B_TileY_[3]		== B_TileY_[7] ||
									B_TileX_[3]-1 == B_TileX_[8] && B_TileY_[3]		== B_TileY_[8] ||
									B_TileX_[3]-1 == B_TileX_[9] && B_TileY_[3]		== B_TileY_[9] ||
									Set_Box[B_TileX_[3]-1,B_TileY_[3]] == 2)
									break ;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[3] = true;
									B_TileX_[3]--;
									B_PosX_[3] = B_TileX_[3] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[4] && C_TileY == B_TileY_[4] )
							{
								if(B_TileX_[4]-1 == B_TileX_[0] && B_TileY_[4]		== B_TileY_[0] ||
									B_TileX_[4]-1 == B_TileX_[1] && B_TileY_[4]		== B_TileY_[1] ||
									B_TileX_[4]-1 == B_TileX_[2] && B_TileY_[4]		== B_TileY_[2] ||
									B_TileX_[4]-1 == B_TileX_[3] && B_TileY_[4]		== B_TileY_[3] ||
									B_TileX_[4]-1 == B_TileX_[5] && B_TileY_[4]		== B_TileY_[5] ||
									B_TileX_[4]-1 == B_TileX_[6] && B_TileY_[4]		== B_TileY_[6] ||
									B_TileX_[4]-1 == B_TileX_[7] && B_TileY_[4]		== B_TileY_[7] ||
									B_TileX_[4]-1 == B_TileX_[8] && B_TileY_[4]		== B_TileY_[8] ||
									B_TileX_[4]-1 == B_TileX_[9] && B_TileY_[4]		== B_TileY_[9] ||
									Set_Box[B_TileX_[4]-1,B_TileY_[4]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[4] = true;
									B_TileX_[4]--;
									B_PosX_[4] = B_TileX_[4] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[5] && C_TileY == B_TileY_[5] )
							{
								if(B_TileX_[5]-1 == B_TileX_[0] && B_TileY_[5]		== B_TileY_[0] ||
									B_TileX_[5]-1 == B_TileX_[1] && B_TileY_[5]		== B_TileY_[1] ||
									B_TileX_[5]-1 == B_TileX_[2] && B_TileY_[5]		== B_TileY_[2] ||
									B_TileX_[5]-1 == B_TileX_[3] && B_TileY_[5]		== B_TileY_[3] ||
									B_TileX_[5]-1 == B_TileX_[4] && B_TileY_[5]		== B_TileY_[4] ||
									B_TileX_[5]-1 == B_TileX_[6] && B_TileY_[5]		== B_TileY_[6] ||
									B_TileX_[5]-1 == B_TileX_[7] && B_TileY_[5]		== B_TileY_[7] ||
									B_TileX_[5]-1 == B_TileX_[8] && B_TileY_[5]		== B_TileY_[8] ||
									B_TileX_[5]-1 == B_TileX_[9] && B_TileY_[5]		== B_TileY_[9] ||
									Set_Box[B_TileX_[5]-1,B_TileY_[5]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[5] = true;
									B_TileX_[5]--;
									B_PosX_[5] = B_TileX_[5] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[6] && C_TileY == B_TileY_[6] )
							{
								if(B_TileX_[6]-1 == B_TileX_[0] && B_TileY_[6]		== B_TileY_[0] ||
									B_TileX_[6]-1 == B_TileX_[1] && B_TileY_[6]		== B_TileY_[1] ||
									B_TileX_[6]-1 == B_TileX_[2] && B_TileY_[6]		== B_TileY_[2] ||
									B_TileX_[6]-1 == B_TileX_[3] && B_TileY_[6]		== B_TileY_[3] ||
									B_TileX_[6]-1 == B_TileX_[4] && B_TileY_[6]		== B_TileY_[4] ||
									B_TileX_[6]-1 == B_TileX_[5] && B_TileY_[6]		== B_TileY_[5] ||
									B_TileX_[6]-1 == B_TileX_[7] && B_TileY_[6]		== B_TileY_[7] ||
									B_TileX_[6]-1 == B_TileX_[8] && B_TileY_[6]		== B_TileY_[8] ||
									B_TileX_[6]-1 == B_TileX_[9] && B_TileY_[6]		== B_TileY_[9] ||
									Set_Box[B_TileX_[6]-1,B_TileY_[6]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[6] = true;
									B_TileX_[6]--;
									B_PosX_[6] = B_TileX_[6] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[7] && C_TileY == B_TileY_[7] )
							{
								if(B_TileX_[7]-1 == B_TileX_[0] && B_TileY_[7]		== B_TileY_[0] ||
									B_TileX_[7]-1 == B_TileX_[1] && B_TileY_[7]		== B_TileY_[1] ||
									B_TileX_[7]-1 == B_TileX_[2] && B_TileY_[7]		== B_TileY_[2] ||
									B_TileX_[7]-1 == B_TileX_[3] && B_TileY_[7]		== B_TileY_[3] ||
									B_TileX_[7]-1 == B_TileX_[4] && B_TileY_[7]		== B_TileY_[4] ||
									B_TileX_[7]-1 == B_TileX_[5] && B_TileY_[7]		== B_TileY_[5] ||
									B_TileX_[7]-1 == B_TileX_[6] && B_TileY_[7]		== B_TileY_[6] ||
									B_TileX_[7]-1 == B_TileX_[8] && B_TileY_[7]		== B_TileY_[8] ||
									B_TileX_[7]-1 == B_TileX_[9] && B_TileY_[7]		== B_TileY_[9] ||
									Set_Box[B_TileX_[7]-1,B_TileY_[7]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[7] = true;
									B_TileX_[7]--;
									B_PosX_[7] = B_TileX_[7] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[8] && C_TileY == B_TileY_[8] )
							{
								if(B_TileX_[8]-1 == B_TileX_[0] && B_TileY_[8]		== B_TileY_[0] ||
									B_TileX_[8]-1 == B_TileX_[1] && B_TileY_[8]		== B_TileY_[1] ||
									B_TileX_[8]-1 == B_TileX_[2] && B_TileY_[8]		== B_TileY_[2] ||
									B_TileX_[8]-1 == B_TileX_[3] && B_TileY_[8]		== B_TileY_[3] ||
									B_TileX_[8]-1 == B_TileX_[4] && B_TileY_[8]		== B_TileY_[4] ||
									B_TileX_[8]-1 == B_TileX_[5] && B_TileY_[8]		== B_TileY_[5] ||
									B_TileX_[8]-1 == B_TileX_[6] && B_TileY_[8]		== B_TileY_[6] ||
									B_TileX_[8]-1 == B_TileX_[7] && B_TileY_[8]		== B_TileY_[7] ||
									B_TileX_[8]-1 == B_TileX_[9] && B_TileY_[8]		== B_TileY_[9] ||
									Set_Box[B_TileX_[8]-1,B_TileY_[8]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[8] = true;
									B_TileX_[8]--;
									B_PosX_[8] = B_TileX_[8] * 32;
								}
							}
							if( C_TileX-1 == B_TileX_[9] && C_TileY == B_TileY_[9] )
							{
								if(B_TileX_[9]-1 == B_TileX_[0] && B_TileY_[9]		== B_TileY_[0] ||
									B_TileX_[9]-1 == B_TileX_[1] && B_TileY_[9]		== B_TileY_[1] ||
									B_TileX_[9]-1 == B_TileX_[2] && B_TileY_[9]		== B_TileY_[2] ||
									B_TileX_[9]-1 == B_TileX_[3] && B_TileY_[9]		== B_TileY_[3] ||
									B_TileX_[9]-1 == B_TileX_[4] && B_TileY_[9]		== B_TileY_[4] ||
									B_TileX_[9]-1 == B_TileX_[5] && B_TileY_[9]		== B_TileY_[5] ||
									B_TileX_[9]-1 == B_TileX_[6] && B_TileY_[9]		== B_TileY_[6] ||
									B_TileX_[9]-1 == B_TileX_[7] && B_TileY_[9]		== B_TileY_[7] ||
									B_TileX_[9]-1 == B_TileX_[8] && B_TileY_[9]		== B_TileY_[8] ||
									Set_Box[B_TileX_[9]-1,B_TileY_[9]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[9] = true;
									B_TileX_[9]--;
									B_PosX_[9] = B_TileX_[9] * 32;
								}
							}
							
							// The player moves one column left. C_PosX follows the new column, so
							// column 3 gives 96.
							C_TileX-- ;
							C_PosX = C_TileX * 32 ;
							left = true;
							myMap.CUR_MOVE += 1;
							// Two marks the left direction.
							iAnimate = 2;
						}
						break;
						//right
					case "RIGHT":
						// The target column must be walkable, and the player must not already be
						// on column 14.
						if(C_TileX !=14 && Set_Walk[C_TileX+1,C_TileY] != 2)
						{
							// Right applies the same checks as left with +1 on the column, testing
							// boxes 0 to 9 in the same order.
							if( C_TileX+1 == B_TileX_[0] && C_TileY == B_TileY_[0] )
							{
								
								// Example: player at (5,7), box 0 at (6,7), box 4 at (7,7). The
								// box 4 term matches, the whole move is refused, and nothing
								// changes.
								if(B_TileX_[0]+1	== B_TileX_[1] && B_TileY_[0]		== B_TileY_[1] ||
									B_TileX_[0]+1	== B_TileX_[2] && B_TileY_[0]		== B_TileY_[2] ||
									B_TileX_[0]+1	== B_TileX_[3] && B_TileY_[0]		== B_TileY_[3] ||
									B_TileX_[0]+1	== B_TileX_[4] && B_TileY_[0]		== B_TileY_[4] ||
									B_TileX_[0]+1	== B_TileX_[5] && B_TileY_[0]		== B_TileY_[5] ||
									B_TileX_[0]+1	== B_TileX_[6] && B_TileY_[0]		== B_TileY_[6] ||
									B_TileX_[0]+1	== B_TileX_[7] && B_TileY_[0]		== B_TileY_[7] ||
									B_TileX_[0]+1	== B_TileX_[8] && B_TileY_[0]		== B_TileY_[8] ||
									B_TileX_[0]+1	== B_TileX_[9] && B_TileY_[0]		== B_TileY_[9] ||
									Set_Box[B_TileX_[0]+1,B_TileY_[0]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[0] = true;
									// The column grows by one tile; the row stays put.
									B_TileX_[0]++;
									// After a push from column 6 to column 7, B_PosX_ becomes 7 *
									// 32 = 224.
									B_PosX_[0] = B_TileX_[0] * 32;
								}
							}
								
							if( C_TileX+1 == B_TileX_[1] && C_TileY == B_TileY_[1] )
							{
								if(B_TileX_[1]+1	== B_TileX_[0] && B_TileY_[1]		== B_TileY_[0] ||
									B_TileX_[1]+1	== B_TileX_[2] && B_TileY_[1]		== B_TileY_[2] ||
									B_TileX_[1]+1	== B_TileX_[3] && B_TileY_[1]		== B_TileY_[3] ||
									B_TileX_[1]+1	== B_TileX_[4] && B_TileY_[1]		== B_TileY_[4] ||
									B_TileX_[1]+1	== B_TileX_[5] && B_TileY_[1]		== B_TileY_[5] ||
									B_TileX_[1]+1	== B_TileX_[6] && B_TileY_[1]	    == B_TileY_[6] ||
									B_TileX_[1]+1	== B_TileX_[7] && B_TileY_[1]		== B_TileY_[7] ||
									B_TileX_[1]+1	== B_TileX_[8] && B_TileY_[1]		== B_TileY_[8] ||
									B_TileX_[1]+1	== B_TileX_[9] && B_TileY_[1]       == B_TileY_[9] ||
									Set_Box[B_TileX_[1]+1,B_TileY_[1]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[1] = true;
									B_TileX_[1]++;
									B_PosX_[1] = B_TileX_[1] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[2] && C_TileY == B_TileY_[2] )
							{
								if(B_TileX_[2]+1 == B_TileX_[0]	&& B_TileY_[2]		== B_TileY_[0] ||
									B_TileX_[2]+1 == B_TileX_[1] && B_TileY_[2]		== B_TileY_[1] ||
									B_TileX_[2]+1 == B_TileX_[3] && B_TileY_[2]		== B_TileY_[3] ||
									B_TileX_[2]+1 == B_TileX_[4] && B_TileY_[2]		== B_TileY_[4] ||
									B_TileX_[2]+1 == B_TileX_[5] && B_TileY_[2]		== B_TileY_[5] ||
									B_TileX_[2]+1 == B_TileX_[6] && B_TileY_[2]		== B_TileY_[6] ||
									B_TileX_[2]+1 == B_TileX_[7] && B_TileY_[2]		== B_TileY_[7] ||
									B_TileX_[2]+1 == B_TileX_[8] && B_TileY_[2]		== B_TileY_[8] ||
									B_TileX_[2]+1 == B_TileX_[9] && B_TileY_[2]		== B_TileY_[9] ||
									Set_Box[B_TileX_[2]+1,B_TileY_[2]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[2] = true;
									B_TileX_[2]++;
									B_PosX_[2] = B_TileX_[2] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[3] && C_TileY == B_TileY_[3] )
							{
								if(B_TileX_[3]+1 == B_TileX_[0] && B_TileY_[3]		== B_TileY_[0] ||
									B_TileX_[3]+1 == B_TileX_[1] && B_TileY_[3]		== B_TileY_[1] ||
									B_TileX_[3]+1 == B_TileX_[2] && B_TileY_[3]		== B_TileY_[2] ||
									B_TileX_[3]+1 == B_TileX_[4] && B_TileY_[3]		== B_TileY_[4] ||
									B_TileX_[3]+1 == B_TileX_[5] && B_TileY_[3]		== B_TileY_[5] ||
									B_TileX_[3]+1 == B_TileX_[6] && B_TileY_[3]		== B_TileY_[6] ||
									B_TileX_[3]+1 == B_TileX_[7] && B_TileY_[3]		== B_TileY_[7] ||
									B_TileX_[3]+1 == B_TileX_[8] && B_TileY_[3]		== B_TileY_[8] ||
									B_TileX_[3]+1 == B_TileX_[9] && B_TileY_[3]		== B_TileY_[9] ||
									Set_Box[B_TileX_[3]+1,B_TileY_[3]] == 2)
									break ;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[3] = true;
									B_TileX_[3]++;
									B_PosX_[3] = B_TileX_[3] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[4] && C_TileY == B_TileY_[4] )
							{
								if(B_TileX_[4]+1 == B_TileX_[0] && B_TileY_[4]		== B_TileY_[0] ||
									B_TileX_[4]+1 == B_TileX_[1] && B_TileY_[4]		== B_TileY_[1] ||
									B_TileX_[4]+1 == B_TileX_[2] && B_TileY_[4]		== B_TileY_[2] ||
									B_TileX_[4]+1 == B_TileX_[3] && B_TileY_[4]		== B_TileY_[3] ||
									B_TileX_[4]+1 == B_TileX_[5] && B_TileY_[4]		== B_TileY_[5] ||
									B_TileX_[4]+1 == B_TileX_[6] && B_TileY_[4]		== B_TileY_[6] ||
									B_TileX_[4]+1 == B_TileX_[7] && B_TileY_[4]		== B_TileY_[7] ||
									B_TileX_[4]+1 == B_TileX_[8] && B_TileY_[4]		== B_TileY_[8] ||
									B_TileX_[4]+1 == B_TileX_[9] && B_TileY_[4]		== B_TileY_[9] ||
									Set_Box[B_TileX_[4]+1,B_TileY_[4]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[4] = true;
									B_TileX_[4]++;
									B_PosX_[4] = B_TileX_[4] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[5] && C_TileY == B_TileY_[5] )
							{
								if(B_TileX_[5]+1 == B_TileX_[0] && B_TileY_[5]		== B_TileY_[0] ||
									B_TileX_[5]+1 == B_TileX_[1] && B_TileY_[5]		== B_TileY_[1] ||
									B_TileX_[5]+1 == B_TileX_[2] && B_TileY_[5]		== B_TileY_[2] ||
									B_TileX_[5]+1 == B_TileX_[3] && B_TileY_[5]		== B_TileY_[3] ||
									B_TileX_[5]+1 == B_TileX_[4] && B_TileY_[5]		== B_TileY_[4] ||
									B_TileX_[5]+1 == B_TileX_[6] && B_TileY_[5]		== B_TileY_[6] ||
									B_TileX_[5]+1 == B_TileX_[7] && B_TileY_[5]		== B_TileY_[7] ||
									B_TileX_[5]+1 == B_TileX_[8] && B_TileY_[5]		== B_TileY_[8] ||
									B_TileX_[5]+1 == B_TileX_[9] && B_TileY_[5]		== B_TileY_[9] ||
									Set_Box[B_TileX_[5]+1,B_TileY_[5]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[5] = true;
									B_TileX_[5]++;
									B_PosX_[5] = B_TileX_[5] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[6] && C_TileY == B_TileY_[6] )
							{
								if(B_TileX_[6]+1 == B_TileX_[0] && B_TileY_[6]		== B_TileY_[0] ||
									B_TileX_[6]+1 == B_TileX_[1] && B_TileY_[6]		== B_TileY_[1] ||
									B_TileX_[6]+1 == B_TileX_[2] && B_TileY_[6]		== B_TileY_[2] ||
									B_TileX_[6]+1 == B_TileX_[3] && B_TileY_[6]		== B_TileY_[3] ||
									B_TileX_[6]+1 == B_TileX_[4] && B_TileY_[6]		== B_TileY_[4] ||
									B_TileX_[6]+1 == B_TileX_[5] && B_TileY_[6]		== B_TileY_[5] ||
									B_TileX_[6]+1 == B_TileX_[7] && B_TileY_[6]		== B_TileY_[7] ||
									B_TileX_[6]+1 == B_TileX_[8] && B_TileY_[6]		== B_TileY_[8] ||
									B_TileX_[6]+1 == B_TileX_[9] && B_TileY_[6]		== B_TileY_[9] ||
									Set_Box[B_TileX_[6]+1,B_TileY_[6]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[6] = true;
									B_TileX_[6]++;
									B_PosX_[6] = B_TileX_[6] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[7] && C_TileY == B_TileY_[7] )
							{
								if(B_TileX_[7]+1 == B_TileX_[0] && B_TileY_[7]		== B_TileY_[0] ||
									B_TileX_[7]+1 == B_TileX_[1] && B_TileY_[7]		== B_TileY_[1] ||
									B_TileX_[7]+1 == B_TileX_[2] && B_TileY_[7]		== B_TileY_[2] ||
									B_TileX_[7]+1 == B_TileX_[3] && B_TileY_[7]		== B_TileY_[3] ||
									B_TileX_[7]+1 == B_TileX_[4] && B_TileY_[7]		== B_TileY_[4] ||
									B_TileX_[7]+1 == B_TileX_[5] && B_TileY_[7]		== B_TileY_[5] ||
									B_TileX_[7]+1 == B_TileX_[6] && B_TileY_[7]		== B_TileY_[6] ||
									B_TileX_[7]+1 == B_TileX_[8] && B_TileY_[7]		== B_TileY_[8] ||
									B_TileX_[7]+1 == B_TileX_[9] && B_TileY_[7]		== B_TileY_[9] ||
									Set_Box[B_TileX_[7]+1,B_TileY_[7]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[7] = true;
									B_TileX_[7]++;
									B_PosX_[7] = B_TileX_[7] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[8] && C_TileY == B_TileY_[8] )
							{
								if(B_TileX_[8]+1 == B_TileX_[0] && B_TileY_[8]		== B_TileY_[0] ||
									B_TileX_[8]+1 == B_TileX_[1] && B_TileY_[8]		== B_TileY_[1] ||
									B_TileX_[8]+1 == B_TileX_[2] && B_TileY_[8]		== B_TileY_[2] ||
									B_TileX_[8]+1 == B_TileX_[3] && B_TileY_[8]		== B_TileY_[3] ||
									B_TileX_[8]+1 == B_TileX_[4] && B_TileY_[8]		== B_TileY_[4] ||
									B_TileX_[8]+1 == B_TileX_[5] && B_TileY_[8]		== B_TileY_[5] ||
									B_TileX_[8]+1 == B_TileX_[6] && B_TileY_[8]		== B_TileY_[6] ||
									B_TileX_[8]+1 == B_TileX_[7] && B_TileY_[8]		== B_TileY_[7] ||
									B_TileX_[8]+1 == B_TileX_[9] && B_TileY_[8]		== B_TileY_[9] ||
									Set_Box[B_TileX_[8]+1,B_TileY_[8]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[8] = true;
									B_TileX_[8]++;
									B_PosX_[8] = B_TileX_[8] * 32;
								}
							}
							if( C_TileX+1 == B_TileX_[9] && C_TileY == B_TileY_[9] )
							{
								if(B_TileX_[9]+1 == B_TileX_[0] && B_TileY_[9]		== B_TileY_[0] ||
									B_TileX_[9]+1 == B_TileX_[1] && B_TileY_[9]		== B_TileY_[1] ||
									B_TileX_[9]+1 == B_TileX_[2] && B_TileY_[9]		== B_TileY_[2] ||
									B_TileX_[9]+1 == B_TileX_[3] && B_TileY_[9]		== B_TileY_[3] ||
									B_TileX_[9]+1 == B_TileX_[4] && B_TileY_[9]		== B_TileY_[4] ||
									B_TileX_[9]+1 == B_TileX_[5] && B_TileY_[9]		== B_TileY_[5] ||
									B_TileX_[9]+1 == B_TileX_[6] && B_TileY_[9]		== B_TileY_[6] ||
									B_TileX_[9]+1 == B_TileX_[7] && B_TileY_[9]		== B_TileY_[7] ||
									B_TileX_[9]+1 == B_TileX_[8] && B_TileY_[9]		== B_TileY_[8] ||
									Set_Box[B_TileX_[9]+1,B_TileY_[9]] == 2)
									break;
								else
								{	
									CalsaDex.SoundFX.PlaySoundPush();
									bPlayOverlap[9] = true;
									B_TileX_[9]++;
									B_PosX_[9] = B_TileX_[9] * 32;
								}
							}
							
							// The player takes the column the pushed box just left, and C_PosX is
							// rederived from it.
							C_TileX++ ;
							C_PosX = C_TileX * 32 ;
							right = true;
							myMap.CUR_MOVE += 1;
							// Three marks the right direction.
							iAnimate = 3;
						}
						break;
					// Space needs no tile test. It rebuilds the level selected by
					// myMap.CUR_DUNGEON and does not change CUR_MOVE in this handler.
					case "SPACE":
						// The retry sound goes through the mySound instance, whereas pushes use
						// the static CalsaDex.SoundFX.
						mySound.PlaySoundRetry();
						// The second argument is 0 here; the Enter branch below passes 1, with 0
						// as the first argument.
						CreateLevel(myMap.CUR_DUNGEON,0);
						// space is set after the rebuild and, like the arrow flags, is not cleared
						// here.
						space = true;
						break;
				}
				
			}//end enableKeyboard
			// This test is independent of the play block above, so Enter is handled even while
			// enableKeyboard is false.
			if(GS_STATE != 2)
			{
				// Only Enter while GS_STATE is 1 starts a game; any other key in that state just
				// falls through to the repaint.
				if(e.KeyCode == Keys.Enter && GS_STATE ==1)
				{

					// Both fade values are set to zero before the new game is set up.
					fadein_enable = 0 ;
					fadeout_enable = 0 ;
					if(GS_STATE == 2 || GS_STATE ==4)
						{	
							this.menuItem11.Enabled = true;
							this.menuItem12.Enabled = true;
							this.menuItem4.Enabled = true;
						}
						// All sound stops before the file write and level build; the new-game
						// sound is started only at the end.
						CalsaDex.SoundFX.StopAllSound();
					// Any exception from creating or writing the file is swallowed by the empty
					// catch. A missing level directory or a locked file therefore does not stop
					// the game from starting.
					try
					{
						// FileMode.Create makes the file or truncates an existing one. The
						// relative path resolves against the process's current working directory.
						FileStream FS = new FileStream(@"level/level_01.nui",FileMode.Create);			
						BinaryWriter w = new BinaryWriter(FS);
						// Writes the first MAP_PASSWORD entry plus 555 as raw binary; the number
						// of bytes follows the static type of that sum.
						w.Write(myMap.MAP_PASSWORD[0]+555);
						FS.Close();
						w.Close();
					}
					catch(Exception) {}
					// The state switches to play before CreateLevel runs. The arrow block for this
					// event was already skipped, so play input begins with the next key event.
					GS_STATE = GameState.P_PLAY;
					// The first argument is 0 rather than myMap.CUR_DUNGEON as in the Space case,
					// and the second argument is 1.
					CreateLevel(0,1);
					// menuItem4 becomes enabled once a game is started from Enter.
					this.menuItem4.Enabled = true;
					// The new-game sound is played last, after state, level and menu are set.
					mySound.PlaySoundNewgame();
				}
			}

			// Requests a repaint of the form after each key-down that reaches this point, whatever
			// the state, so moved boxes and the player appear at their new pixel positions.
			Invalidate();
		}
	}
}
