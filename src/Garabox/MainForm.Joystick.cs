/*
 * Turns joystick input into grid steps for a player and ten box slots, then acts on pressed
 * buttons. The form's fields hold the shared state: C_TileX/C_TileY and C_PosX/C_PosY for the
 * player, the B_TileX_/B_TileY_ and B_PosX_/B_PosY_ arrays for boxes 0 to 9, and Set_Walk and
 * Set_Box as the cells that stop the player and the boxes. Directions are tried in the order up,
 * down, left, right. Each one checks the player's destination, then any box standing there and
 * that box's own destination. A blocked push uses return, which ends the whole call before later
 * directions and the button scan. The button pass can rebuild the level through CreateLevel, and
 * for a new game it writes a one-value file first.
 */
using System;
using System.IO;
using System.Windows.Forms;

namespace Garabox
{
    public partial class MainForm : System.Windows.Forms.Form
    {
        /// <summary>
        /// Per-frame joystick handler. It moves the player at most one tile per axis on a grid
        /// whose edge checks allow tile 0 to 14 on both axes, pushing a box ahead when allowed. It
        /// then scans the button bytes for restart and new game. The vertical and horizontal blocks
        /// are tested independently, so one call can take a vertical step and a horizontal step,
        /// each counted as a move.
        /// </summary>
        public void UpdateUI()
        {
            state.GetPointOfView();
            // Button bytes are read on every call, even when the joystick is disabled. They are
            // only examined inside the enableJoystick branch, where each byte stands for one
            // button index.
            byte[] b = state.GetButtons();
            // With enableJoystick false nothing below runs: no movement, no restart and no new
            // game, even though the device was still queried above.
            if (enableJoystick)
            {
                // The four direction blocks share one try with an empty catch. An exception
                // anywhere in them skips the remaining direction blocks, but the button scan after
                // the catch still runs in the same call.
                try
                {
                    /***********************************Box A sliding************************************/
                    /* UP*/
                    if (state.Y == -1000 && j_up == true)
                    {
                        // Up fires only when state.Y is exactly -1000 and j_up is set, so a
                        // partial deflection does nothing. C_TileY != 0 is tested first so
                        // Set_Walk is never indexed with row -1, and a Set_Walk cell of 2 stops
                        // the player. Example: from (3,5) the cell Set_Walk[3,4] is read; from
                        // (3,0) nothing happens.
                        if (C_TileY != 0 && Set_Walk[C_TileX, (C_TileY - 1)] != 2)
                        {
                            // Box 0 is pushed only when it stands exactly on the player's
                            // destination: same column, one row up. Its own destination is one
                            // more row up, and the nine tests below reject the push when any other
                            // box already holds that tile.
                            if (C_TileX == B_TileX_[0] && C_TileY - 1 == B_TileY_[0])
                            {
                                // Each of these returns leaves UpdateUI at once: the player stays
                                // put, no move is counted, and the horizontal blocks and button
                                // scan wait for the next call. Example: player (4,6), box 0 at
                                // (4,5), box 1 at (4,4); 4 == 4 and 5 - 1 == 4, so the call
                                // returns.
                                if (B_TileX_[0] == B_TileX_[1] && B_TileY_[0] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[0] == B_TileX_[2] && B_TileY_[0] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[0] == B_TileX_[3] && B_TileY_[0] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[0] == B_TileX_[4] && B_TileY_[0] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[0] == B_TileX_[5] && B_TileY_[0] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[0] == B_TileX_[6] && B_TileY_[0] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[0] == B_TileX_[7] && B_TileY_[0] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[0] == B_TileX_[8] && B_TileY_[0] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[0] == B_TileX_[9] && B_TileY_[0] - 1 == B_TileY_[9]) return;

                                // Set_Box is a separate grid from Set_Walk, so a tile can let the
                                // player through yet stop a box when its value is 2. A box that
                                // cannot move means the player cannot step into its tile, hence
                                // the else return.
                                if (Set_Box[B_TileX_[0], (B_TileY_[0] - 1)] != 2)
                                {
                                    // The push sound plays only once every test has passed, just
                                    // before the box coordinates change.
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    // Only the pushed slot's flag is raised. Nothing in this
                                    // method sets it back to false.
                                    bPlayOverlap[0] = true;
                                    // Up means a smaller row number, the same way C_TileY is
                                    // lowered for the player further down.
                                    B_TileY_[0]--;
                                    // The pixel row is rebuilt from the tile instead of being
                                    // stepped, so it always equals tile times 32. Tile row 4 gives
                                    // 128.
                                    B_PosY_[0] = B_TileY_[0] * 32;
                                }
                                else return;
                            }
                            // Box 1 gets the same tests as box 0. The slot checks run in order 0
                            // to 9 after one another, not as an else chain.
                            if (C_TileX == B_TileX_[1] && C_TileY - 1 == B_TileY_[1])
                            {
                                // The list leaves out slot 1 itself and tests the other nine
                                // slots, one line each.
                                if (B_TileX_[1] == B_TileX_[0] && B_TileY_[1] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[1] == B_TileX_[2] && B_TileY_[1] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[1] == B_TileX_[3] && B_TileY_[1] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[1] == B_TileX_[4] && B_TileY_[1] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[1] == B_TileX_[5] && B_TileY_[1] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[1] == B_TileX_[6] && B_TileY_[1] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[1] == B_TileX_[7] && B_TileY_[1] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[1] == B_TileX_[8] && B_TileY_[1] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[1] == B_TileX_[9] && B_TileY_[1] - 1 == B_TileY_[9]) return;

                                // On success box 1 moves one row up. A value of 2 in Set_Box at
                                // its destination ends the call with nothing moved.
                                if (Set_Box[B_TileX_[1], (B_TileY_[1] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[1] = true;
                                    B_TileY_[1]--;
                                    B_PosY_[1] = B_TileY_[1] * 32;
                                }
                                else return;
                            }
                            // Box 2 block; it differs from the others only in the slot index.
                            // Adding a box slot would need a new test line in every block of every
                            // direction, plus a new block in each direction.
                            if (C_TileX == B_TileX_[2] && C_TileY - 1 == B_TileY_[2])
                            {
                                if (B_TileX_[2] == B_TileX_[0] && B_TileY_[2] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[2] == B_TileX_[1] && B_TileY_[2] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[2] == B_TileX_[3] && B_TileY_[2] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[2] == B_TileX_[4] && B_TileY_[2] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[2] == B_TileX_[5] && B_TileY_[2] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[2] == B_TileX_[6] && B_TileY_[2] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[2] == B_TileX_[7] && B_TileY_[2] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[2] == B_TileX_[8] && B_TileY_[2] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[2] == B_TileX_[9] && B_TileY_[2] - 1 == B_TileY_[9]) return;

                                // The destination cell comes from the box's own coordinates.
                                // Because the box is one row above the player, this is the cell
                                // two rows above the player.
                                if (Set_Box[B_TileX_[2], (B_TileY_[2] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[2] = true;
                                    B_TileY_[2]--;
                                    B_PosY_[2] = B_TileY_[2] * 32;
                                }
                                else return;
                            }
                            // Example for box 3: player at (7,9), box 3 at (7,8), no other box at
                            // (7,7) and Set_Box[7,7] not 2. The box moves to (7,7), its pixel Y
                            // becomes 224, and the player then moves to (7,8).
                            if (C_TileX == B_TileX_[3] && C_TileY - 1 == B_TileY_[3])
                            {
                                // The other-box tests run before Set_Box is read, so a box blocked
                                // by both a box and a wall returns here first. The outcome is the
                                // same either way.
                                if (B_TileX_[3] == B_TileX_[0] && B_TileY_[3] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[3] == B_TileX_[1] && B_TileY_[3] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[3] == B_TileX_[2] && B_TileY_[3] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[3] == B_TileX_[4] && B_TileY_[3] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[3] == B_TileX_[5] && B_TileY_[3] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[3] == B_TileX_[6] && B_TileY_[3] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[3] == B_TileX_[7] && B_TileY_[3] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[3] == B_TileX_[8] && B_TileY_[3] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[3] == B_TileX_[9] && B_TileY_[3] - 1 == B_TileY_[9]) return;

                                // Set_Box is indexed [column, row], like Set_Walk: column
                                // B_TileX_[3], row one above the box.
                                if (Set_Box[B_TileX_[3], (B_TileY_[3] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[3] = true;
                                    B_TileY_[3]--;
                                    B_PosY_[3] = B_TileY_[3] * 32;
                                }
                                else return;
                            }
                            // Box 4 block. Its destination test reads B_TileY_[4] - 1, which here
                            // equals C_TileY - 2.
                            if (C_TileX == B_TileX_[4] && C_TileY - 1 == B_TileY_[4])
                            {
                                if (B_TileX_[4] == B_TileX_[0] && B_TileY_[4] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[4] == B_TileX_[1] && B_TileY_[4] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[4] == B_TileX_[2] && B_TileY_[4] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[4] == B_TileX_[3] && B_TileY_[4] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[4] == B_TileX_[5] && B_TileY_[4] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[4] == B_TileX_[6] && B_TileY_[4] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[4] == B_TileX_[7] && B_TileY_[4] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[4] == B_TileX_[8] && B_TileY_[4] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[4] == B_TileX_[9] && B_TileY_[4] - 1 == B_TileY_[9]) return;

                                // Only the value 2 blocks a box. Any other value in Set_Box lets
                                // it through.
                                if (Set_Box[B_TileX_[4], (B_TileY_[4] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[4] = true;
                                    B_TileY_[4]--;
                                    B_PosY_[4] = B_TileY_[4] * 32;
                                }
                                else return;
                            }
                            // Box 5 block. Set_Walk was read only for the player's destination
                            // tile. For the box's destination only Set_Box and the other box slots
                            // are consulted.
                            if (C_TileX == B_TileX_[5] && C_TileY - 1 == B_TileY_[5])
                            {
                                if (B_TileX_[5] == B_TileX_[0] && B_TileY_[5] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[5] == B_TileX_[1] && B_TileY_[5] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[5] == B_TileX_[2] && B_TileY_[5] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[5] == B_TileX_[3] && B_TileY_[5] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[5] == B_TileX_[4] && B_TileY_[5] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[5] == B_TileX_[6] && B_TileY_[5] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[5] == B_TileX_[7] && B_TileY_[5] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[5] == B_TileX_[8] && B_TileY_[5] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[5] == B_TileX_[9] && B_TileY_[5] - 1 == B_TileY_[9]) return;

                                // A successful push also raises bPlayOverlap[5] and plays the push
                                // sound, as in every other slot block.
                                if (Set_Box[B_TileX_[5], (B_TileY_[5] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[5] = true;
                                    B_TileY_[5]--;
                                    B_PosY_[5] = B_TileY_[5] * 32;
                                }
                                else return;
                            }
                            // Box 6 block, tested against slots 0 to 5 and 7 to 9.
                            if (C_TileX == B_TileX_[6] && C_TileY - 1 == B_TileY_[6])
                            {
                                if (B_TileX_[6] == B_TileX_[0] && B_TileY_[6] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[6] == B_TileX_[1] && B_TileY_[6] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[6] == B_TileX_[2] && B_TileY_[6] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[6] == B_TileX_[3] && B_TileY_[6] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[6] == B_TileX_[4] && B_TileY_[6] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[6] == B_TileX_[5] && B_TileY_[6] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[6] == B_TileX_[7] && B_TileY_[6] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[6] == B_TileX_[8] && B_TileY_[6] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[6] == B_TileX_[9] && B_TileY_[6] - 1 == B_TileY_[9]) return;

                                // Only the Y tile and Y pixel change on a vertical push;
                                // B_TileX_[6] and B_PosX_[6] stay as they were.
                                if (Set_Box[B_TileX_[6], (B_TileY_[6] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[6] = true;
                                    B_TileY_[6]--;
                                    B_PosY_[6] = B_TileY_[6] * 32;
                                }
                                else return;
                            }
                            // Box 7 block. Example: player (1,3), box 7 at (1,2), box 9 at (1,1);
                            // the test against slot 9 matches and the call returns with no
                            // movement.
                            if (C_TileX == B_TileX_[7] && C_TileY - 1 == B_TileY_[7])
                            {
                                if (B_TileX_[7] == B_TileX_[0] && B_TileY_[7] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[7] == B_TileX_[1] && B_TileY_[7] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[7] == B_TileX_[2] && B_TileY_[7] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[7] == B_TileX_[3] && B_TileY_[7] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[7] == B_TileX_[4] && B_TileY_[7] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[7] == B_TileX_[5] && B_TileY_[7] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[7] == B_TileX_[6] && B_TileY_[7] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[7] == B_TileX_[8] && B_TileY_[7] - 1 == B_TileY_[8]) return;
                                if (B_TileX_[7] == B_TileX_[9] && B_TileY_[7] - 1 == B_TileY_[9]) return;

                                // On success row 2 becomes 1 and B_PosY_[7] becomes 32.
                                if (Set_Box[B_TileX_[7], (B_TileY_[7] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[7] = true;
                                    B_TileY_[7]--;
                                    B_PosY_[7] = B_TileY_[7] * 32;
                                }
                                else return;
                            }
                            // Box 8 block, same tests with slot 8 as the pushed box.
                            if (C_TileX == B_TileX_[8] && C_TileY - 1 == B_TileY_[8])
                            {
                                if (B_TileX_[8] == B_TileX_[0] && B_TileY_[8] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[8] == B_TileX_[1] && B_TileY_[8] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[8] == B_TileX_[2] && B_TileY_[8] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[8] == B_TileX_[3] && B_TileY_[8] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[8] == B_TileX_[4] && B_TileY_[8] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[8] == B_TileX_[5] && B_TileY_[8] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[8] == B_TileX_[6] && B_TileY_[8] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[8] == B_TileX_[7] && B_TileY_[8] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[8] == B_TileX_[9] && B_TileY_[8] - 1 == B_TileY_[9]) return;

                                // The pushed box moves before the player, so when the player's
                                // tile is updated below, the two no longer share a tile.
                                if (Set_Box[B_TileX_[8], (B_TileY_[8] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[8] = true;
                                    B_TileY_[8]--;
                                    B_PosY_[8] = B_TileY_[8] * 32;
                                }
                                else return;
                            }
                            // Last slot. After it, control reaches the player step only if no
                            // return above was taken.
                            if (C_TileX == B_TileX_[9] && C_TileY - 1 == B_TileY_[9])
                            {
                                // For slot 9 the other boxes are slots 0 to 8.
                                if (B_TileX_[9] == B_TileX_[0] && B_TileY_[9] - 1 == B_TileY_[0]) return;
                                if (B_TileX_[9] == B_TileX_[1] && B_TileY_[9] - 1 == B_TileY_[1]) return;
                                if (B_TileX_[9] == B_TileX_[2] && B_TileY_[9] - 1 == B_TileY_[2]) return;
                                if (B_TileX_[9] == B_TileX_[3] && B_TileY_[9] - 1 == B_TileY_[3]) return;
                                if (B_TileX_[9] == B_TileX_[4] && B_TileY_[9] - 1 == B_TileY_[4]) return;
                                if (B_TileX_[9] == B_TileX_[5] && B_TileY_[9] - 1 == B_TileY_[5]) return;
                                if (B_TileX_[9] == B_TileX_[6] && B_TileY_[9] - 1 == B_TileY_[6]) return;
                                if (B_TileX_[9] == B_TileX_[7] && B_TileY_[9] - 1 == B_TileY_[7]) return;
                                if (B_TileX_[9] == B_TileX_[8] && B_TileY_[9] - 1 == B_TileY_[8]) return;

                                // A blocked destination for box 9 ends the call, exactly as for
                                // the other slots.
                                if (Set_Box[B_TileX_[9], (B_TileY_[9] - 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[9] = true;
                                    B_TileY_[9]--;
                                    B_PosY_[9] = B_TileY_[9] * 32;
                                }
                                else return;
                            }
                            // Player step up. It runs when no box was ahead, or after the box
                            // ahead was pushed. Example: C_TileY 5 becomes 4 and C_PosY becomes
                            // 128.
                            C_TileY--;
                            C_PosY = C_TileY * 32;
                            // up is set true here, and nothing in this method sets it back to
                            // false. The down, left and right flags follow the same pattern.
                            up = true;
                            // One step adds one to the move count whether or not a box moved. A
                            // diagonal input can add two in one call because the horizontal blocks
                            // run after this one.
                            myMap.CUR_MOVE += 1;
                            // iAnimate gets 1 for up, 0 for down, 2 for left and 3 for right. When
                            // two directions fire in one call, the later block's value remains.
                            iAnimate = 1;
                        }
                    }
                    /* DOWN*/
                    if (state.Y == 1000 && j_down == true)
                    {
                        // Down needs state.Y exactly 1000 and j_down set. Row 14 is the bottom
                        // edge. Positive Y points down, matching pixel rows, which grow by 32 per
                        // tile.
                        if (C_TileY != 14 && Set_Walk[C_TileX, (C_TileY + 1)] != 2)
                        {
                            // Down, box slot 0: the box must share the player's column and sit one
                            // row lower. The box's destination is then two rows below the player.
                            if (C_TileX == B_TileX_[0] && C_TileY + 1 == B_TileY_[0])
                            {
                                // Any other box directly below box 0 stops the push and ends the
                                // call. Example: player (2,3), box 0 at (2,4), box 5 at (2,5); the
                                // test against slot 5 matches and the call returns.
                                if (B_TileX_[0] == B_TileX_[1] && B_TileY_[0] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[0] == B_TileX_[2] && B_TileY_[0] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[0] == B_TileX_[3] && B_TileY_[0] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[0] == B_TileX_[4] && B_TileY_[0] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[0] == B_TileX_[5] && B_TileY_[0] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[0] == B_TileX_[6] && B_TileY_[0] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[0] == B_TileX_[7] && B_TileY_[0] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[0] == B_TileX_[8] && B_TileY_[0] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[0] == B_TileX_[9] && B_TileY_[0] + 1 == B_TileY_[9]) return;

                                // Set_Box is read one row below the box. A value of 2 there blocks
                                // both the box and the player.
                                if (Set_Box[B_TileX_[0], (B_TileY_[0] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[0] = true;
                                    // Down raises the row. Row 10 becomes 11 and B_PosY_[0]
                                    // becomes 352.
                                    B_TileY_[0]++;
                                    B_PosY_[0] = B_TileY_[0] * 32;
                                }
                                else return;
                            }
                            // Box 1 in the down direction, same shape as slot 0 with the
                            // comparisons mirrored to + 1.
                            if (C_TileX == B_TileX_[1] && C_TileY + 1 == B_TileY_[1])
                            {
                                // Slot 1 is compared with every other slot, 0 and 2 to 9.
                                if (B_TileX_[1] == B_TileX_[0] && B_TileY_[1] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[1] == B_TileX_[2] && B_TileY_[1] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[1] == B_TileX_[3] && B_TileY_[1] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[1] == B_TileX_[4] && B_TileY_[1] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[1] == B_TileX_[5] && B_TileY_[1] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[1] == B_TileX_[6] && B_TileY_[1] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[1] == B_TileX_[7] && B_TileY_[1] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[1] == B_TileX_[8] && B_TileY_[1] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[1] == B_TileX_[9] && B_TileY_[1] + 1 == B_TileY_[9]) return;

                                // On success, sound, overlap flag, tile and pixel are updated in
                                // that order, as in every block.
                                if (Set_Box[B_TileX_[1], (B_TileY_[1] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[1] = true;
                                    B_TileY_[1]++;
                                    B_PosY_[1] = B_TileY_[1] * 32;
                                }
                                else return;
                            }
                            // Box 2 going down. Example: player (8,1), box 2 at (8,2), nothing at
                            // (8,3) and Set_Box[8,3] not 2; box 2 ends at (8,3) with B_PosY_[2]
                            // 96, and the player at (8,2).
                            if (C_TileX == B_TileX_[2] && C_TileY + 1 == B_TileY_[2])
                            {
                                if (B_TileX_[2] == B_TileX_[0] && B_TileY_[2] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[2] == B_TileX_[1] && B_TileY_[2] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[2] == B_TileX_[3] && B_TileY_[2] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[2] == B_TileX_[4] && B_TileY_[2] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[2] == B_TileX_[5] && B_TileY_[2] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[2] == B_TileX_[6] && B_TileY_[2] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[2] == B_TileX_[7] && B_TileY_[2] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[2] == B_TileX_[8] && B_TileY_[2] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[2] == B_TileX_[9] && B_TileY_[2] + 1 == B_TileY_[9]) return;

                                // A 2 in Set_Box below the box ends the call before any coordinate
                                // changes.
                                if (Set_Box[B_TileX_[2], (B_TileY_[2] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[2] = true;
                                    B_TileY_[2]++;
                                    B_PosY_[2] = B_TileY_[2] * 32;
                                }
                                else return;
                            }
                            // Box 3 going down.
                            if (C_TileX == B_TileX_[3] && C_TileY + 1 == B_TileY_[3])
                            {
                                if (B_TileX_[3] == B_TileX_[0] && B_TileY_[3] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[3] == B_TileX_[1] && B_TileY_[3] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[3] == B_TileX_[2] && B_TileY_[3] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[3] == B_TileX_[4] && B_TileY_[3] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[3] == B_TileX_[5] && B_TileY_[3] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[3] == B_TileX_[6] && B_TileY_[3] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[3] == B_TileX_[7] && B_TileY_[3] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[3] == B_TileX_[8] && B_TileY_[3] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[3] == B_TileX_[9] && B_TileY_[3] + 1 == B_TileY_[9]) return;

                                // Only the pushed slot's row and pixel Y change; the other nine
                                // slots are read but not written.
                                if (Set_Box[B_TileX_[3], (B_TileY_[3] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[3] = true;
                                    B_TileY_[3]++;
                                    B_PosY_[3] = B_TileY_[3] * 32;
                                }
                                else return;
                            }
                            // Box 4 going down.
                            if (C_TileX == B_TileX_[4] && C_TileY + 1 == B_TileY_[4])
                            {
                                if (B_TileX_[4] == B_TileX_[0] && B_TileY_[4] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[4] == B_TileX_[1] && B_TileY_[4] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[4] == B_TileX_[2] && B_TileY_[4] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[4] == B_TileX_[3] && B_TileY_[4] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[4] == B_TileX_[5] && B_TileY_[4] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[4] == B_TileX_[6] && B_TileY_[4] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[4] == B_TileX_[7] && B_TileY_[4] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[4] == B_TileX_[8] && B_TileY_[4] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[4] == B_TileX_[9] && B_TileY_[4] + 1 == B_TileY_[9]) return;

                                // The destination comes from the box's own row, B_TileY_[4] + 1,
                                // not from the player's row.
                                if (Set_Box[B_TileX_[4], (B_TileY_[4] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[4] = true;
                                    B_TileY_[4]++;
                                    B_PosY_[4] = B_TileY_[4] * 32;
                                }
                                else return;
                            }
                            // Box 5 going down.
                            if (C_TileX == B_TileX_[5] && C_TileY + 1 == B_TileY_[5])
                            {
                                if (B_TileX_[5] == B_TileX_[0] && B_TileY_[5] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[5] == B_TileX_[1] && B_TileY_[5] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[5] == B_TileX_[2] && B_TileY_[5] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[5] == B_TileX_[3] && B_TileY_[5] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[5] == B_TileX_[4] && B_TileY_[5] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[5] == B_TileX_[6] && B_TileY_[5] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[5] == B_TileX_[7] && B_TileY_[5] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[5] == B_TileX_[8] && B_TileY_[5] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[5] == B_TileX_[9] && B_TileY_[5] + 1 == B_TileY_[9]) return;

                                // A successful push lets the player step into the tile the box
                                // left.
                                if (Set_Box[B_TileX_[5], (B_TileY_[5] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[5] = true;
                                    B_TileY_[5]++;
                                    B_PosY_[5] = B_TileY_[5] * 32;
                                }
                                else return;
                            }
                            // Box 6 going down; its nine tests leave out slot 6 itself.
                            if (C_TileX == B_TileX_[6] && C_TileY + 1 == B_TileY_[6])
                            {
                                if (B_TileX_[6] == B_TileX_[0] && B_TileY_[6] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[6] == B_TileX_[1] && B_TileY_[6] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[6] == B_TileX_[2] && B_TileY_[6] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[6] == B_TileX_[3] && B_TileY_[6] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[6] == B_TileX_[4] && B_TileY_[6] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[6] == B_TileX_[5] && B_TileY_[6] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[6] == B_TileX_[7] && B_TileY_[6] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[6] == B_TileX_[8] && B_TileY_[6] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[6] == B_TileX_[9] && B_TileY_[6] + 1 == B_TileY_[9]) return;

                                // Blocked by Set_Box: the call returns, so left and right input in
                                // the same call is not processed either.
                                if (Set_Box[B_TileX_[6], (B_TileY_[6] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[6] = true;
                                    B_TileY_[6]++;
                                    B_PosY_[6] = B_TileY_[6] * 32;
                                }
                                else return;
                            }
                            // Box 7 going down.
                            if (C_TileX == B_TileX_[7] && C_TileY + 1 == B_TileY_[7])
                            {
                                if (B_TileX_[7] == B_TileX_[0] && B_TileY_[7] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[7] == B_TileX_[1] && B_TileY_[7] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[7] == B_TileX_[2] && B_TileY_[7] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[7] == B_TileX_[3] && B_TileY_[7] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[7] == B_TileX_[4] && B_TileY_[7] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[7] == B_TileX_[5] && B_TileY_[7] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[7] == B_TileX_[6] && B_TileY_[7] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[7] == B_TileX_[8] && B_TileY_[7] + 1 == B_TileY_[8]) return;
                                if (B_TileX_[7] == B_TileX_[9] && B_TileY_[7] + 1 == B_TileY_[9]) return;

                                // Row 12 becomes 13 here and the pixel row becomes 416.
                                if (Set_Box[B_TileX_[7], (B_TileY_[7] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[7] = true;
                                    B_TileY_[7]++;
                                    B_PosY_[7] = B_TileY_[7] * 32;
                                }
                                else return;
                            }
                            // Box 8 going down.
                            if (C_TileX == B_TileX_[8] && C_TileY + 1 == B_TileY_[8])
                            {
                                if (B_TileX_[8] == B_TileX_[0] && B_TileY_[8] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[8] == B_TileX_[1] && B_TileY_[8] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[8] == B_TileX_[2] && B_TileY_[8] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[8] == B_TileX_[3] && B_TileY_[8] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[8] == B_TileX_[4] && B_TileY_[8] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[8] == B_TileX_[5] && B_TileY_[8] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[8] == B_TileX_[6] && B_TileY_[8] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[8] == B_TileX_[7] && B_TileY_[8] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[8] == B_TileX_[9] && B_TileY_[8] + 1 == B_TileY_[9]) return;

                                // Same sound call as the vertical-up and horizontal pushes:
                                // CalsaDex.SoundFX.PlaySoundPush.
                                if (Set_Box[B_TileX_[8], (B_TileY_[8] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[8] = true;
                                    B_TileY_[8]++;
                                    B_PosY_[8] = B_TileY_[8] * 32;
                                }
                                else return;
                            }
                            // Box 9 going down, last slot in this direction.
                            if (C_TileX == B_TileX_[9] && C_TileY + 1 == B_TileY_[9])
                            {
                                if (B_TileX_[9] == B_TileX_[0] && B_TileY_[9] + 1 == B_TileY_[0]) return;
                                if (B_TileX_[9] == B_TileX_[1] && B_TileY_[9] + 1 == B_TileY_[1]) return;
                                if (B_TileX_[9] == B_TileX_[2] && B_TileY_[9] + 1 == B_TileY_[2]) return;
                                if (B_TileX_[9] == B_TileX_[3] && B_TileY_[9] + 1 == B_TileY_[3]) return;
                                if (B_TileX_[9] == B_TileX_[4] && B_TileY_[9] + 1 == B_TileY_[4]) return;
                                if (B_TileX_[9] == B_TileX_[5] && B_TileY_[9] + 1 == B_TileY_[5]) return;
                                if (B_TileX_[9] == B_TileX_[6] && B_TileY_[9] + 1 == B_TileY_[6]) return;
                                if (B_TileX_[9] == B_TileX_[7] && B_TileY_[9] + 1 == B_TileY_[7]) return;
                                if (B_TileX_[9] == B_TileX_[8] && B_TileY_[9] + 1 == B_TileY_[8]) return;

                                // After this block, reaching the player step means the path down
                                // is clear.
                                if (Set_Box[B_TileX_[9], (B_TileY_[9] + 1)] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[9] = true;
                                    B_TileY_[9]++;
                                    B_PosY_[9] = B_TileY_[9] * 32;
                                }
                                else return;
                            }
                            // Player step down after any push. C_TileY 9 becomes 10 and C_PosY
                            // 320.
                            C_TileY++;
                            C_PosY = C_TileY * 32;
                            // down stays set; this method never resets it.
                            down = true;
                            // Counted once per step, as in every direction block.
                            myMap.CUR_MOVE += 1;
                            // Down uses animation value 0.
                            iAnimate = 0;
                        }
                    }
                    /* LEFT*/
                    if (state.X == -1000 && j_left == true)
                    {
                        // Left fires only for state.X exactly -1000 with j_left set. C_TileX != 0
                        // guards column -1. The grids are indexed [column, row], so the player's
                        // destination is Set_Walk[C_TileX - 1, C_TileY].
                        if (C_TileX != 0 && Set_Walk[(C_TileX - 1), C_TileY] != 2)
                        {
                            // Box 0 is ahead when it is one column to the left in the same row.
                            // Its own destination is one more column to the left.
                            if (C_TileX - 1 == B_TileX_[0] && C_TileY == B_TileY_[0])
                            {
                                // For horizontal pushes the row must match and the column differs
                                // by one. Example: player (6,2), box 0 at (5,2), box 3 at (4,2); 5
                                // - 1 == 4 and 2 == 2 for slot 3, so the call returns.
                                if (B_TileX_[0] - 1 == B_TileX_[1] && B_TileY_[0] == B_TileY_[1]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[2] && B_TileY_[0] == B_TileY_[2]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[3] && B_TileY_[0] == B_TileY_[3]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[4] && B_TileY_[0] == B_TileY_[4]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[5] && B_TileY_[0] == B_TileY_[5]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[6] && B_TileY_[0] == B_TileY_[6]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[7] && B_TileY_[0] == B_TileY_[7]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[8] && B_TileY_[0] == B_TileY_[8]) return;
                                if (B_TileX_[0] - 1 == B_TileX_[9] && B_TileY_[0] == B_TileY_[9]) return;

                                // The first index is the box's column minus one and the second its
                                // row. A value of 2 blocks the push and ends the call.
                                if (Set_Box[B_TileX_[0] - 1, B_TileY_[0]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[0] = true;
                                    // Left lowers the column. B_PosX_ rather than B_PosY_ is
                                    // updated for horizontal pushes.
                                    B_TileX_[0]--;
                                    // Column 4 gives 128 pixels.
                                    B_PosX_[0] = B_TileX_[0] * 32;
                                }
                                else return;
                            }
                            // Box 1 going left.
                            if (C_TileX - 1 == B_TileX_[1] && C_TileY == B_TileY_[1])
                            {
                                // The other nine slots are compared with box 1's left neighbour
                                // tile.
                                if (B_TileX_[1] - 1 == B_TileX_[0] && B_TileY_[1] == B_TileY_[0]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[2] && B_TileY_[1] == B_TileY_[2]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[3] && B_TileY_[1] == B_TileY_[3]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[4] && B_TileY_[1] == B_TileY_[4]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[5] && B_TileY_[1] == B_TileY_[5]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[6] && B_TileY_[1] == B_TileY_[6]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[7] && B_TileY_[1] == B_TileY_[7]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[8] && B_TileY_[1] == B_TileY_[8]) return;
                                if (B_TileX_[1] - 1 == B_TileX_[9] && B_TileY_[1] == B_TileY_[9]) return;

                                // On success box 1 moves one column left; otherwise the call ends.
                                if (Set_Box[B_TileX_[1] - 1, B_TileY_[1]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[1] = true;
                                    B_TileX_[1]--;
                                    B_PosX_[1] = B_TileX_[1] * 32;
                                }
                                else return;
                            }
                            // Box 2 going left. Example: player (9,7), box 2 at (8,7), free (7,7);
                            // box 2 goes to (7,7), pixel X 224, and the player to (8,7).
                            if (C_TileX - 1 == B_TileX_[2] && C_TileY == B_TileY_[2])
                            {
                                if (B_TileX_[2] - 1 == B_TileX_[0] && B_TileY_[2] == B_TileY_[0]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[1] && B_TileY_[2] == B_TileY_[1]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[3] && B_TileY_[2] == B_TileY_[3]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[4] && B_TileY_[2] == B_TileY_[4]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[5] && B_TileY_[2] == B_TileY_[5]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[6] && B_TileY_[2] == B_TileY_[6]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[7] && B_TileY_[2] == B_TileY_[7]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[8] && B_TileY_[2] == B_TileY_[8]) return;
                                if (B_TileX_[2] - 1 == B_TileX_[9] && B_TileY_[2] == B_TileY_[9]) return;

                                // Set_Box is read at column B_TileX_[2] - 1, which is C_TileX - 2
                                // in this case.
                                if (Set_Box[B_TileX_[2] - 1, B_TileY_[2]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[2] = true;
                                    B_TileX_[2]--;
                                    B_PosX_[2] = B_TileX_[2] * 32;
                                }
                                else return;
                            }
                            // Box 3 going left.
                            if (C_TileX - 1 == B_TileX_[3] && C_TileY == B_TileY_[3])
                            {
                                if (B_TileX_[3] - 1 == B_TileX_[0] && B_TileY_[3] == B_TileY_[0]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[1] && B_TileY_[3] == B_TileY_[1]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[2] && B_TileY_[3] == B_TileY_[2]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[4] && B_TileY_[3] == B_TileY_[4]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[5] && B_TileY_[3] == B_TileY_[5]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[6] && B_TileY_[3] == B_TileY_[6]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[7] && B_TileY_[3] == B_TileY_[7]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[8] && B_TileY_[3] == B_TileY_[8]) return;
                                if (B_TileX_[3] - 1 == B_TileX_[9] && B_TileY_[3] == B_TileY_[9]) return;

                                // Only B_TileX_[3] and B_PosX_[3] change; the row fields stay as
                                // they are.
                                if (Set_Box[B_TileX_[3] - 1, B_TileY_[3]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[3] = true;
                                    B_TileX_[3]--;
                                    B_PosX_[3] = B_TileX_[3] * 32;
                                }
                                else return;
                            }
                            // Box 4 going left.
                            if (C_TileX - 1 == B_TileX_[4] && C_TileY == B_TileY_[4])
                            {
                                if (B_TileX_[4] - 1 == B_TileX_[0] && B_TileY_[4] == B_TileY_[0]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[1] && B_TileY_[4] == B_TileY_[1]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[2] && B_TileY_[4] == B_TileY_[2]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[3] && B_TileY_[4] == B_TileY_[3]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[5] && B_TileY_[4] == B_TileY_[5]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[6] && B_TileY_[4] == B_TileY_[6]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[7] && B_TileY_[4] == B_TileY_[7]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[8] && B_TileY_[4] == B_TileY_[8]) return;
                                if (B_TileX_[4] - 1 == B_TileX_[9] && B_TileY_[4] == B_TileY_[9]) return;

                                // A wall for boxes here ends the call before the player can move.
                                if (Set_Box[B_TileX_[4] - 1, B_TileY_[4]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[4] = true;
                                    B_TileX_[4]--;
                                    B_PosX_[4] = B_TileX_[4] * 32;
                                }
                                else return;
                            }
                            // Box 5 going left.
                            if (C_TileX - 1 == B_TileX_[5] && C_TileY == B_TileY_[5])
                            {
                                if (B_TileX_[5] - 1 == B_TileX_[0] && B_TileY_[5] == B_TileY_[0]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[1] && B_TileY_[5] == B_TileY_[1]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[2] && B_TileY_[5] == B_TileY_[2]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[3] && B_TileY_[5] == B_TileY_[3]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[4] && B_TileY_[5] == B_TileY_[4]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[6] && B_TileY_[5] == B_TileY_[6]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[7] && B_TileY_[5] == B_TileY_[7]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[8] && B_TileY_[5] == B_TileY_[8]) return;
                                if (B_TileX_[5] - 1 == B_TileX_[9] && B_TileY_[5] == B_TileY_[9]) return;

                                // Destination taken from box 5's own column.
                                if (Set_Box[B_TileX_[5] - 1, B_TileY_[5]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[5] = true;
                                    B_TileX_[5]--;
                                    B_PosX_[5] = B_TileX_[5] * 32;
                                }
                                else return;
                            }
                            // Box 6 going left.
                            if (C_TileX - 1 == B_TileX_[6] && C_TileY == B_TileY_[6])
                            {
                                if (B_TileX_[6] - 1 == B_TileX_[0] && B_TileY_[6] == B_TileY_[0]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[1] && B_TileY_[6] == B_TileY_[1]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[2] && B_TileY_[6] == B_TileY_[2]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[3] && B_TileY_[6] == B_TileY_[3]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[4] && B_TileY_[6] == B_TileY_[4]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[5] && B_TileY_[6] == B_TileY_[5]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[7] && B_TileY_[6] == B_TileY_[7]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[8] && B_TileY_[6] == B_TileY_[8]) return;
                                if (B_TileX_[6] - 1 == B_TileX_[9] && B_TileY_[6] == B_TileY_[9]) return;

                                // A successful push raises bPlayOverlap[6] before moving the tile.
                                if (Set_Box[B_TileX_[6] - 1, B_TileY_[6]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[6] = true;
                                    B_TileX_[6]--;
                                    B_PosX_[6] = B_TileX_[6] * 32;
                                }
                                else return;
                            }
                            // Box 7 going left.
                            if (C_TileX - 1 == B_TileX_[7] && C_TileY == B_TileY_[7])
                            {
                                if (B_TileX_[7] - 1 == B_TileX_[0] && B_TileY_[7] == B_TileY_[0]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[1] && B_TileY_[7] == B_TileY_[1]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[2] && B_TileY_[7] == B_TileY_[2]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[3] && B_TileY_[7] == B_TileY_[3]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[4] && B_TileY_[7] == B_TileY_[4]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[5] && B_TileY_[7] == B_TileY_[5]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[6] && B_TileY_[7] == B_TileY_[6]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[8] && B_TileY_[7] == B_TileY_[8]) return;
                                if (B_TileX_[7] - 1 == B_TileX_[9] && B_TileY_[7] == B_TileY_[9]) return;

                                // Column 3 would become 2 here, with B_PosX_[7] 64.
                                if (Set_Box[B_TileX_[7] - 1, B_TileY_[7]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[7] = true;
                                    B_TileX_[7]--;
                                    B_PosX_[7] = B_TileX_[7] * 32;
                                }
                                else return;
                            }
                            // Box 8 going left.
                            if (C_TileX - 1 == B_TileX_[8] && C_TileY == B_TileY_[8])
                            {
                                if (B_TileX_[8] - 1 == B_TileX_[0] && B_TileY_[8] == B_TileY_[0]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[1] && B_TileY_[8] == B_TileY_[1]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[2] && B_TileY_[8] == B_TileY_[2]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[3] && B_TileY_[8] == B_TileY_[3]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[4] && B_TileY_[8] == B_TileY_[4]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[5] && B_TileY_[8] == B_TileY_[5]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[6] && B_TileY_[8] == B_TileY_[6]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[7] && B_TileY_[8] == B_TileY_[7]) return;
                                if (B_TileX_[8] - 1 == B_TileX_[9] && B_TileY_[8] == B_TileY_[9]) return;

                                // Same pattern: sound, flag, column, then pixel X.
                                if (Set_Box[B_TileX_[8] - 1, B_TileY_[8]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[8] = true;
                                    B_TileX_[8]--;
                                    B_PosX_[8] = B_TileX_[8] * 32;
                                }
                                else return;
                            }
                            // Box 9 going left, last slot.
                            if (C_TileX - 1 == B_TileX_[9] && C_TileY == B_TileY_[9])
                            {
                                if (B_TileX_[9] - 1 == B_TileX_[0] && B_TileY_[9] == B_TileY_[0]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[1] && B_TileY_[9] == B_TileY_[1]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[2] && B_TileY_[9] == B_TileY_[2]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[3] && B_TileY_[9] == B_TileY_[3]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[4] && B_TileY_[9] == B_TileY_[4]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[5] && B_TileY_[9] == B_TileY_[5]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[6] && B_TileY_[9] == B_TileY_[6]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[7] && B_TileY_[9] == B_TileY_[7]) return;
                                if (B_TileX_[9] - 1 == B_TileX_[8] && B_TileY_[9] == B_TileY_[8]) return;

                                // Reaching past this block means no box blocked the move.
                                if (Set_Box[B_TileX_[9] - 1, B_TileY_[9]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[9] = true;
                                    B_TileX_[9]--;
                                    B_PosX_[9] = B_TileX_[9] * 32;
                                }
                                else return;
                            }
                            // Player steps left. C_TileX 6 becomes 5 and C_PosX 160.
                            C_TileX--;
                            C_PosX = C_TileX * 32;
                            // left stays set; this method never resets it.
                            left = true;
                            // One more move counted, on top of any vertical step taken in the same
                            // call.
                            myMap.CUR_MOVE += 1;
                            // Left uses animation value 2. After a diagonal step the horizontal
                            // value replaces the vertical one.
                            iAnimate = 2;
                        }
                    }
                    /* RIGHT*/
                    if (state.X == 1000 && j_right == true)
                    {
                        // Right needs state.X exactly 1000 and j_right set. Column 14 is the right
                        // edge.
                        if (C_TileX != 14 && Set_Walk[(C_TileX + 1), C_TileY] != 2)
                        {
                            // Right, box slot 0: the box must be one column to the right in the
                            // same row. Its destination is then two columns right of the player.
                            if (C_TileX + 1 == B_TileX_[0] && C_TileY == B_TileY_[0])
                            {
                                // Any box in the tile right of box 0 ends the call. Example:
                                // player (1,4), box 0 at (2,4), box 6 at (3,4); 2 + 1 == 3 and 4
                                // == 4, so the call returns.
                                if (B_TileX_[0] + 1 == B_TileX_[1] && B_TileY_[0] == B_TileY_[1]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[2] && B_TileY_[0] == B_TileY_[2]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[3] && B_TileY_[0] == B_TileY_[3]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[4] && B_TileY_[0] == B_TileY_[4]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[5] && B_TileY_[0] == B_TileY_[5]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[6] && B_TileY_[0] == B_TileY_[6]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[7] && B_TileY_[0] == B_TileY_[7]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[8] && B_TileY_[0] == B_TileY_[8]) return;
                                if (B_TileX_[0] + 1 == B_TileX_[9] && B_TileY_[0] == B_TileY_[9]) return;

                                // Set_Box is read one column right of the box; 2 there blocks the
                                // push and the step.
                                if (Set_Box[B_TileX_[0] + 1, B_TileY_[0]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[0] = true;
                                    // Right raises the column.
                                    B_TileX_[0]++;
                                    // Column 12 becomes 13 and B_PosX_[0] becomes 416.
                                    B_PosX_[0] = B_TileX_[0] * 32;
                                }
                                else return;
                            }
                            // Box 1 going right.
                            if (C_TileX + 1 == B_TileX_[1] && C_TileY == B_TileY_[1])
                            {
                                if (B_TileX_[1] + 1 == B_TileX_[0] && B_TileY_[1] == B_TileY_[0]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[2] && B_TileY_[1] == B_TileY_[2]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[3] && B_TileY_[1] == B_TileY_[3]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[4] && B_TileY_[1] == B_TileY_[4]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[5] && B_TileY_[1] == B_TileY_[5]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[6] && B_TileY_[1] == B_TileY_[6]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[7] && B_TileY_[1] == B_TileY_[7]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[8] && B_TileY_[1] == B_TileY_[8]) return;
                                if (B_TileX_[1] + 1 == B_TileX_[9] && B_TileY_[1] == B_TileY_[9]) return;

                                // Same success path as slot 0.
                                if (Set_Box[B_TileX_[1] + 1, B_TileY_[1]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[1] = true;
                                    B_TileX_[1]++;
                                    B_PosX_[1] = B_TileX_[1] * 32;
                                }
                                else return;
                            }
                            // Box 2 going right.
                            if (C_TileX + 1 == B_TileX_[2] && C_TileY == B_TileY_[2])
                            {
                                if (B_TileX_[2] + 1 == B_TileX_[0] && B_TileY_[2] == B_TileY_[0]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[1] && B_TileY_[2] == B_TileY_[1]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[3] && B_TileY_[2] == B_TileY_[3]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[4] && B_TileY_[2] == B_TileY_[4]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[5] && B_TileY_[2] == B_TileY_[5]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[6] && B_TileY_[2] == B_TileY_[6]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[7] && B_TileY_[2] == B_TileY_[7]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[8] && B_TileY_[2] == B_TileY_[8]) return;
                                if (B_TileX_[2] + 1 == B_TileX_[9] && B_TileY_[2] == B_TileY_[9]) return;

                                if (Set_Box[B_TileX_[2] + 1, B_TileY_[2]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[2] = true;
                                    B_TileX_[2]++;
                                    B_PosX_[2] = B_TileX_[2] * 32;
                                }
                                else return;
                            }
                            // Box 3 going right. Example: player (10,6), box 3 at (11,6), free
                            // (12,6); box 3 ends at (12,6), pixel X 384, and the player at (11,6).
                            if (C_TileX + 1 == B_TileX_[3] && C_TileY == B_TileY_[3])
                            {
                                if (B_TileX_[3] + 1 == B_TileX_[0] && B_TileY_[3] == B_TileY_[0]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[1] && B_TileY_[3] == B_TileY_[1]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[2] && B_TileY_[3] == B_TileY_[2]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[4] && B_TileY_[3] == B_TileY_[4]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[5] && B_TileY_[3] == B_TileY_[5]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[6] && B_TileY_[3] == B_TileY_[6]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[7] && B_TileY_[3] == B_TileY_[7]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[8] && B_TileY_[3] == B_TileY_[8]) return;
                                if (B_TileX_[3] + 1 == B_TileX_[9] && B_TileY_[3] == B_TileY_[9]) return;

                                if (Set_Box[B_TileX_[3] + 1, B_TileY_[3]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[3] = true;
                                    B_TileX_[3]++;
                                    B_PosX_[3] = B_TileX_[3] * 32;
                                }
                                else return;
                            }
                            // Box 4 going right.
                            if (C_TileX + 1 == B_TileX_[4] && C_TileY == B_TileY_[4])
                            {
                                if (B_TileX_[4] + 1 == B_TileX_[0] && B_TileY_[4] == B_TileY_[0]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[1] && B_TileY_[4] == B_TileY_[1]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[2] && B_TileY_[4] == B_TileY_[2]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[3] && B_TileY_[4] == B_TileY_[3]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[5] && B_TileY_[4] == B_TileY_[5]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[6] && B_TileY_[4] == B_TileY_[6]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[7] && B_TileY_[4] == B_TileY_[7]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[8] && B_TileY_[4] == B_TileY_[8]) return;
                                if (B_TileX_[4] + 1 == B_TileX_[9] && B_TileY_[4] == B_TileY_[9]) return;

                                if (Set_Box[B_TileX_[4] + 1, B_TileY_[4]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[4] = true;
                                    B_TileX_[4]++;
                                    B_PosX_[4] = B_TileX_[4] * 32;
                                }
                                else return;
                            }
                            // Box 5 going right.
                            if (C_TileX + 1 == B_TileX_[5] && C_TileY == B_TileY_[5])
                            {
                                if (B_TileX_[5] + 1 == B_TileX_[0] && B_TileY_[5] == B_TileY_[0]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[1] && B_TileY_[5] == B_TileY_[1]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[2] && B_TileY_[5] == B_TileY_[2]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[3] && B_TileY_[5] == B_TileY_[3]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[4] && B_TileY_[5] == B_TileY_[4]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[6] && B_TileY_[5] == B_TileY_[6]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[7] && B_TileY_[5] == B_TileY_[7]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[8] && B_TileY_[5] == B_TileY_[8]) return;
                                if (B_TileX_[5] + 1 == B_TileX_[9] && B_TileY_[5] == B_TileY_[9]) return;

                                if (Set_Box[B_TileX_[5] + 1, B_TileY_[5]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[5] = true;
                                    B_TileX_[5]++;
                                    B_PosX_[5] = B_TileX_[5] * 32;
                                }
                                else return;
                            }
                            // Box 6 going right.
                            if (C_TileX + 1 == B_TileX_[6] && C_TileY == B_TileY_[6])
                            {
                                if (B_TileX_[6] + 1 == B_TileX_[0] && B_TileY_[6] == B_TileY_[0]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[1] && B_TileY_[6] == B_TileY_[1]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[2] && B_TileY_[6] == B_TileY_[2]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[3] && B_TileY_[6] == B_TileY_[3]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[4] && B_TileY_[6] == B_TileY_[4]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[5] && B_TileY_[6] == B_TileY_[5]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[7] && B_TileY_[6] == B_TileY_[7]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[8] && B_TileY_[6] == B_TileY_[8]) return;
                                if (B_TileX_[6] + 1 == B_TileX_[9] && B_TileY_[6] == B_TileY_[9]) return;

                                if (Set_Box[B_TileX_[6] + 1, B_TileY_[6]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[6] = true;
                                    B_TileX_[6]++;
                                    B_PosX_[6] = B_TileX_[6] * 32;
                                }
                                else return;
                            }
                            // Box 7 going right.
                            if (C_TileX + 1 == B_TileX_[7] && C_TileY == B_TileY_[7])
                            {
                                if (B_TileX_[7] + 1 == B_TileX_[0] && B_TileY_[7] == B_TileY_[0]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[1] && B_TileY_[7] == B_TileY_[1]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[2] && B_TileY_[7] == B_TileY_[2]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[3] && B_TileY_[7] == B_TileY_[3]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[4] && B_TileY_[7] == B_TileY_[4]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[5] && B_TileY_[7] == B_TileY_[5]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[6] && B_TileY_[7] == B_TileY_[6]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[8] && B_TileY_[7] == B_TileY_[8]) return;
                                if (B_TileX_[7] + 1 == B_TileX_[9] && B_TileY_[7] == B_TileY_[9]) return;

                                if (Set_Box[B_TileX_[7] + 1, B_TileY_[7]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[7] = true;
                                    B_TileX_[7]++;
                                    B_PosX_[7] = B_TileX_[7] * 32;
                                }
                                else return;
                            }
                            // Box 8 going right.
                            if (C_TileX + 1 == B_TileX_[8] && C_TileY == B_TileY_[8])
                            {
                                if (B_TileX_[8] + 1 == B_TileX_[0] && B_TileY_[8] == B_TileY_[0]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[1] && B_TileY_[8] == B_TileY_[1]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[2] && B_TileY_[8] == B_TileY_[2]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[3] && B_TileY_[8] == B_TileY_[3]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[4] && B_TileY_[8] == B_TileY_[4]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[5] && B_TileY_[8] == B_TileY_[5]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[6] && B_TileY_[8] == B_TileY_[6]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[7] && B_TileY_[8] == B_TileY_[7]) return;
                                if (B_TileX_[8] + 1 == B_TileX_[9] && B_TileY_[8] == B_TileY_[9]) return;

                                if (Set_Box[B_TileX_[8] + 1, B_TileY_[8]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[8] = true;
                                    B_TileX_[8]++;
                                    B_PosX_[8] = B_TileX_[8] * 32;
                                }
                                else return;
                            }
                            // Box 9 going right, last slot of the last direction block.
                            if (C_TileX + 1 == B_TileX_[9] && C_TileY == B_TileY_[9])
                            {
                                if (B_TileX_[9] + 1 == B_TileX_[0] && B_TileY_[9] == B_TileY_[0]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[1] && B_TileY_[9] == B_TileY_[1]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[2] && B_TileY_[9] == B_TileY_[2]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[3] && B_TileY_[9] == B_TileY_[3]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[4] && B_TileY_[9] == B_TileY_[4]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[5] && B_TileY_[9] == B_TileY_[5]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[6] && B_TileY_[9] == B_TileY_[6]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[7] && B_TileY_[9] == B_TileY_[7]) return;
                                if (B_TileX_[9] + 1 == B_TileX_[8] && B_TileY_[9] == B_TileY_[8]) return;

                                // A blocked destination for the last slot ends the call before the
                                // player step.
                                if (Set_Box[B_TileX_[9] + 1, B_TileY_[9]] != 2)
                                {
                                    CalsaDex.SoundFX.PlaySoundPush();
                                    bPlayOverlap[9] = true;
                                    B_TileX_[9]++;
                                    B_PosX_[9] = B_TileX_[9] * 32;
                                }
                                else return;
                            }
                            // Player steps right. C_TileX 3 becomes 4 and C_PosX 128.
                            C_TileX++;
                            C_PosX = C_TileX * 32;
                            // right stays set; this method never resets it.
                            right = true;
                            myMap.CUR_MOVE += 1;
                            // Right uses animation value 3, the last value this method can assign
                            // in one call.
                            iAnimate = 3;
                        }
                    }
                }
                catch { }

                // i tracks the button index alongside the foreach, which yields only the byte. It
                // must go up once per byte so it matches the byte's position in b.
                int i = 0;
                foreach (byte bb in b)
                {
                    // Only the high bit of a button byte counts as pressed: 0x80 or 0xFF is
                    // pressed, 0x7F is not. No earlier state is kept, so a held button acts again
                    // on every call.
                    if ((bb & 0x80) != 0)
                    {
                        // Button index 0 restarts the current level, and only while GS_STATE
                        // equals GameState.P_PLAY.
                        if (i == 0)
                        {
                            if (GS_STATE == GameState.P_PLAY)
                            {
                                // The retry sound goes through mySound, while the pushes above use
                                // CalsaDex.SoundFX.
                                mySound.PlaySoundRetry();
                                // The level is rebuilt from myMap.CUR_DUNGEON with 0 as the second
                                // argument. The new-game call below passes 1 instead.
                                CreateLevel(myMap.CUR_DUNGEON, 0);
                            }
                        }
                        // Button index 8 starts a new game, but only when GS_STATE equals 1.
                        if (i == 8)
                        {
                            if (GS_STATE == 1)
                            {
                                if (GS_STATE == 1)
                                {
                                    // Both fade flags are zeroed before the level is rebuilt.
                                    fadein_enable = 0;
                                    fadeout_enable = 0;

                                    // Everything playing is stopped first, so the new-game sound
                                    // below starts on its own.
                                    CalsaDex.SoundFX.StopAllSound();
                                    try
                                    {
                                        // FileMode.Create replaces an existing file or makes a new
                                        // one, so afterwards the file holds only the value written
                                        // below. The path is relative to the process's current
                                        // directory. Any failure lands in the empty catch, and the
                                        // new game still starts.
                                        FileStream fos = new FileStream("level/level_01.nui", FileMode.Create);
                                        // BinaryWriter writes the value's raw bytes in
                                        // little-endian order. How many bytes depends on the
                                        // element type of MAP_PASSWORD.
                                        BinaryWriter bw = new BinaryWriter(fos);
                                        // The file holds the first password entry plus 555, not
                                        // the entry itself.
                                        bw.Write(myMap.MAP_PASSWORD[0] + 555);
                                        fos.Close();
                                        bw.Close();
                                    }
                                    catch (Exception)
                                    {
                                    }
                                    // GS_STATE becomes P_PLAY before CreateLevel runs. From the
                                    // next call on, button 0 acts as restart.
                                    GS_STATE = GameState.P_PLAY;
                                    // A new game always starts from first argument 0, whatever
                                    // myMap.CUR_DUNGEON holds, with second argument 1.
                                    CreateLevel(0, 1);
                                    // menuItem4 is enabled here and nowhere else in this method.
                                    menuItem4.Enabled = true;
                                    // The new-game sound plays after the level is built.
                                    mySound.PlaySoundNewgame();
                                }
                            }
                        }
                    }
                    // Incremented for every byte, pressed or not, so the index stays aligned with
                    // the byte order of b.
                    i++;
                }
            }
        }
    }
}
