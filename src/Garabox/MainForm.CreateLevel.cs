    /*
     * Loads one level's layout into the form's grid state and finds where the character and the
     * brown boxes start. CreateLevel first resets the per-level flags and counters. It then clears
     * the three cell grids and the ten box slots. Next it scans the grid row by row, copying each
     * cell from the layout table chosen by the dungeon number into Set_Level, Set_Walk and
     * Set_Box. In the same pass it records the tile and scaled position of each CHAR_KA cell and
     * of the brown boxes in slots 0 to 9. The grids, positions, counters and the x, y and
     * table_pos indices are all fields, so the rest of MainForm reads the new level from them once
     * the call returns.
     */
    using System.Windows.Forms;
    
    namespace Garabox
    {
        /// <summary>
        /// Garabox의 메인폼
        /// </summary>
        public partial class MainForm : System.Windows.Forms.Form {
            /// <summary>
            /// Rebuilds all per-level state for dungeon current_dungeon in one call, and returns
            /// nothing. The loaded level is left in fields: Set_Level, Set_Walk and Set_Box for the
            /// cells, C_TileX/C_TileY and C_PosX/C_PosY for the character,
            /// B_TileX_/B_TileY_/B_PosX_/B_PosY_ for the boxes, and myMap.CUR_BOX for the box
            /// count. process only controls whether GS_STATE changes. Any other value still loads
            /// the layout but leaves the game state as it was.
            /// </summary>
            public void CreateLevel(int current_dungeon, int process){
                // The first ten entries of bPlayOverlap are set to true for every new level, so
                // bPlayOverlap needs at least ten entries. Entries past index 9, if there are any,
                // keep whatever value they had.
                for (int i=0; i < 10; i++) {
                    this.bPlayOverlap[i] = true;
                }

				// Only a process value of exactly 1 switches the state to P_PLAY. With 0, 2 or any
				// other value GS_STATE keeps its current value, so a caller can load a level
				// without starting play.
				if (process == 1)
                    this.GS_STATE = GameState.P_PLAY;

		        // The two warp flags are reset to opposite values here. This way a new level never
		        // inherits the warp flags left behind by the level played before it.
		        this.Open_the_Warp = false;
		        this.b_warp_open = true;

                // The move counter starts again from zero for each level, so moves made in an
                // earlier level do not carry over.
                this.myMap.CUR_MOVE = 0;
                // CUR_BOX is rebuilt by the scan below, which adds one for each brown box cell. It
                // must be zeroed first, or the counts would pile up across levels. For example, a
                // previous level with 3 boxes followed by one with 4 would give 7.
                this.myMap.CUR_BOX = 0;
                // The animation counter restarts at zero, so each level begins from the same
                // animation step.
                this.iAnimate = 0;

                // table_pos is the flat read index into the chosen layout table. It is set to zero
                // again in the loop header below, so both resets must stay in step.
                this.table_pos = 0;

		        // box_point is the next free box slot. It must start at 0 so the first brown box
		        // found fills slot 0 and not a slot left over from the last level.
		        this.box_point = 0;

		        // This pass zeroes every cell of the three grids before any table is read. It
		        // matters when the dungeon number matches no case: then nothing is copied, and the
		        // grids hold zeros instead of the previous level's tiles. For numbers 0 to 99
		        // every cell inside X by Y is overwritten anyway.
		        for(this.table_pos = 0, this.y = 0; this.y < Y; this.y++){
			        for(this.x = 0; this.x < X; this.x++){
				        this.Set_Level[this.x,this.y] = 0;
				        this.Set_Walk [this.x,this.y] = 0;
				        this.Set_Box  [this.x,this.y] = 0;
			        }
		        }

                // The ten box slots are cleared, so a level with fewer boxes than the last one
                // does not keep stale coordinates in its unused slots. The bound of 10 matches the
                // ten cases of the box-slot switch further down.
                for(int j = 0;j < 10;j++)
		        {
			        this.B_TileX_[j] = 0;
			        this.B_TileY_[j] = 0;
			        this.B_PosX_ [j] = 0;
			        this.B_PosY_ [j] = 0;
		        }

		        // CUR_DUNGEON is set before the scan because the switch inside the loop reads it
		        // for every cell to pick the layout table.
		        this.myMap.CUR_DUNGEON = current_dungeon;

		        // Each layout table is read in row-major order: y is the outer loop, x the inner
		        // one, and table_pos goes up by one per cell. So table_pos = y * 15 + x. For example, x = 3,
		        // y = 2 reads entry 33. The last cell, x = 14, y = 14, reads entry 224. Each table
		        // must therefore hold at least 225 entries. Swapping the loops would transpose
		        // every level.
		        for(this.y = 0; this.y < Y; this.y++){
			        // x and y are fields of the form, not locals. Once the scan ends they hold X
			        // and Y, and any other code reading this.x or this.y after the call sees those
			        // end values.
			        for(this.x = 0; this.x < X; this.x++){
				        // Each dungeon number picks the table whose suffix is one higher: dungeon
				        // 0 reads DATA1, dungeon 5 reads DATA6 and dungeon 99 reads DATA100. The
				        // switch runs for every cell, but CUR_DUNGEON does not change during the
				        // scan, so one level always comes from a single table.
				        switch (this.myMap.CUR_DUNGEON){
				            case 0:    
					            // The chained assignment runs right to left. The table entry goes
					            // into Set_Box, that same value into Set_Walk, and then into
					            // Set_Level. Right after loading, all three grids hold identical
					            // values at every cell, which is why the checks below can read
					            // Set_Walk for the character and Set_Box for boxes and still see
					            // the same entry.
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] = 
                                this.myMap.DATA1[this.table_pos];	break;
				            // Dungeon 1 copies from DATA2, following the same one-higher naming.
				            // The index used is the shared table_pos, so every case reads the same
				            // position for a given x and y.
				            case 1:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] = 
                                this.myMap.DATA2[this.table_pos];	break;
				            // Dungeon 2 reads DATA3. Every case writes the same three grids, so
				            // only the table reference differs between cases.
				            case 2:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] = 
                                this.myMap.DATA3[this.table_pos];	break;
				            // From dungeon 3 on, the break sits on its own line, but the control
				            // flow is the same as in the cases above: copy one entry, then leave
				            // the switch.
				            case 3:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA4[this.table_pos];
					            break;
				            case 4:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA5[this.table_pos];
					            break;
				            case 5:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA6[this.table_pos];	break;
				            case 6:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA7[this.table_pos];	break;
				            case 7:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] =
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA8[this.table_pos];	break;
				            case 8:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA9[this.table_pos];	break;
				            // Dungeon 9 reads DATA10, the first table with a two-digit suffix. The
				            // dungeon number and the table suffix keep differing by one here too.
				            case 9:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA10[this.table_pos];
					            break;
				            case 10:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA11[this.table_pos];
					            break;
				            case 11:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA12[this.table_pos];
					            break;
				            case 12:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA13[this.table_pos];
					            break;
				            case 13:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA14[this.table_pos];
					            break;
				            case 14:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA15[this.table_pos];
					            break;
				            case 15:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA16[this.table_pos];
					            break;
				            case 16:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA17[this.table_pos];
					            break;
				            case 17:   
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA18[this.table_pos];
					            break;
				            case 18:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA19[this.table_pos];
					            break;
				            // Dungeon 19 reads DATA20. Adding or moving a level means keeping the
				            // case number and the table suffix one apart, or the wrong layout
				            // loads.
				            case 19:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA20[this.table_pos];
					            break;
				            case 20:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA21[this.table_pos];
					            break;
				            case 21:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA22[this.table_pos];
					            break;
				            case 22:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA23[this.table_pos];
					            break;
				            case 23:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA24[this.table_pos];
					            break;
				            case 24:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA25[this.table_pos];
					            break;
				            case 25:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA26[this.table_pos];
					            break;
				            case 26:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA27[this.table_pos];
					            break;
				            case 27:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA28[this.table_pos];
					            break;
				            case 28:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA29[this.table_pos];
					            break;
				            case 29:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA30[this.table_pos];
					            break;
				            case 30:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA31[this.table_pos];
					            break;
				            case 31:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA32[this.table_pos];
					            break;
				            case 32:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA33[this.table_pos];
					            break;
				            case 33:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA34[this.table_pos];
					            break;
				            case 34:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA35[this.table_pos];
					            break;
				            case 35:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA36[this.table_pos];
					            break;
				            case 36:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA37[this.table_pos];
					            break;
				            case 37:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA38[this.table_pos];
					            break;
				            case 38:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA39[this.table_pos];
					            break;
				            case 39:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA40[this.table_pos];
					            break;
				            case 40:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA41[this.table_pos];
					            break;
				            case 41:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA42[this.table_pos];
					            break;
				            case 42:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA43[this.table_pos];
					            break;
				            case 43:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA44[this.table_pos];
					            break;
				            case 44:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA45[this.table_pos];
					            break;
				            case 45:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA46[this.table_pos];
					            break;
				            case 46:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA47[this.table_pos];
					            break;
				            case 47:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA48[this.table_pos];
					            break;
				            case 48:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA49[this.table_pos];
					            break;
				            // Dungeon 49 reads DATA50. Like every case, it copies one entry per
				            // cell and leaves table_pos for the shared increment after the checks.
				            case 49:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA50[this.table_pos];
					            break;
				            case 50:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA51[this.table_pos];
					            break;
				            case 51:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA52[this.table_pos];
					            break;
				            case 52:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA53[this.table_pos];
					            break;
				            case 53:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA54[this.table_pos];
					            break;
				            case 54:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA55[this.table_pos];
					            break;
				            case 55:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA56[this.table_pos];
					            break;
				            case 56:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA57[this.table_pos];
					            break;
				            case 57:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA58[this.table_pos];
					            break;
				            case 58:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA59[this.table_pos];
					            break;
				            case 59:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA60[this.table_pos];
					            break;
				            case 60:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA61[this.table_pos];
					            break;
				            case 61:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA62[this.table_pos];
					            break;
				            case 62:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA63[this.table_pos];
					            break;
				            case 63:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA64[this.table_pos];
					            break;
				            case 64:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA65[this.table_pos];
					            break;
				            case 65:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA66[this.table_pos];
					            break;
				            case 66:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA67[this.table_pos];
					            break;
				            case 67:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA68[this.table_pos];
					            break;
				            case 68:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA69[this.table_pos];
					            break;
				            case 69:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA70[this.table_pos];
					            break;
				            case 70:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA71[this.table_pos];
					            break;
				            case 71:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA72[this.table_pos];
					            break;
				            case 72:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA73[this.table_pos];
					            break;
				            case 73:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA74[this.table_pos];
					            break;
				            case 74:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA75[this.table_pos];
					            break;
				            case 75:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA76[this.table_pos];
					            break;
				            case 76:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA77[this.table_pos];
					            break;
				            case 77:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA78[this.table_pos];
					            break;
				            case 78:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA79[this.table_pos];
					            break;
				            // Dungeon 79 reads DATA80. Each case reads only its own table for this
				            // level, and all the other tables stay untouched.
				            case 79:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA80[this.table_pos];
					            break;
				            case 80:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA81[this.table_pos];
					            break;
				            case 81:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA82[this.table_pos];
					            break;
				            case 82:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA83[this.table_pos];
					            break;
				            case 83:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA84[this.table_pos];
					            break;
				            case 84:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA85[this.table_pos];
					            break;
				            case 85:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA86[this.table_pos];
					            break;
				            case 86:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA87[this.table_pos];
					            break;
				            case 87:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA88[this.table_pos];
					            break;
				            case 88:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA89[this.table_pos];
					            break;
				            case 89:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA90[this.table_pos];
					            break;
				            case 90:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA91[this.table_pos];
					            break;
				            case 91:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA92[this.table_pos];
					            break;
				            case 92:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA93[this.table_pos];
					            break;
				            case 93:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA94[this.table_pos];
					            break;
				            case 94:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA95[this.table_pos];
					            break;
				            case 95:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA96[this.table_pos];
					            break;
				            case 96:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA97[this.table_pos];
					            break;
				            case 97:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA98[this.table_pos];
					            break;
				            case 98:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA99[this.table_pos];
					            break;
				            // Dungeon 99, read from DATA100, is the highest number with a case.
				            // Any current_dungeon above 99, or below 0, matches nothing. Those
				            // cells then keep the zeros from the clearing pass, while table_pos
				            // still advances.
				            case 99:    
					            this.Set_Level[this.x,this.y] = 
					            this.Set_Walk [this.x,this.y] = 
                                this.Set_Box [this.x,this.y] =
                                this.myMap.DATA100[this.table_pos];
					            break;
				        }

				        /* ------------------------------------------------------------------------------------------------
				        가라캐릭터 읽어오기.
				        ------------------------------------------------------------------------------------------------ */
				        if(this.Set_Walk[this.x,this.y] == (int)MapObject.CHAR_KA){
					        // A cell holding CHAR_KA sets the character's tile. If a layout has
					        // more than one such cell, each later one in scan order overwrites the
					        // last, so the last one found wins, meaning the lowest row and, within
					        // it, the rightmost column. If there is none, the C_ fields keep the
					        // values from before the call.
					        this.C_TileX  = this.x;
					        this.C_TileY  = this.y;
					        // Positions are tile coordinates scaled by 32. For example, the
					        // character at x = 4, y = 2 gets C_PosX = 128 and C_PosY = 64.
					        this.C_PosX   = this.C_TileX * 32;
					        this.C_PosY   = this.C_TileY * 32;
				        }

				        /* ------------------------------------------------------------------------------------------------
				        상자읽어오기.
				        ------------------------------------------------------------------------------------------------ */
				        if(this.Set_Box[this.x,this.y]  == (int)MapObject.B_BROWN){
                            // CUR_BOX counts every brown box cell, including any beyond the tenth.
                            // The slot switch below records coordinates only for box_point 0 to 9.
                            this.myMap.CUR_BOX++;
					        // Every case stores the box at index box_point, so boxes are numbered
					        // in scan order: top row first, then left to right within a row. Once
					        // box_point reaches 10 no case matches, and that box's coordinates are
					        // not stored, while box_point and CUR_BOX still go up.
					        switch(this.box_point)
					        {
						        // The first brown box found goes to slot 0. For example, if it is
						        // at x = 5, y = 7, slot 0 gets tile 5, 7 and position 160, 224.
						        case 0:
							        // Slots keep grid coordinates, which can be used to index
							        // Set_Box and the other grids directly.
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        // Each box position is its tile times 32, the same scale as
							        // the character's, so both are measured alike.
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        // The second brown box in scan order goes to slot 1, with the same
						        // tile and scaled position fields as slot 0.
						        case 1:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        case 2:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        case 3:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        case 4:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        case 5:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        case 6:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        case 7:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        case 8:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
						        // Slot 9 is the last slot that can be filled. The tenth brown box
						        // lands here, and any box after it matches no case.
						        case 9:
							        this.B_TileX_[this.box_point] = this.x;
							        this.B_TileY_[this.box_point] = this.y;
							        this.B_PosX_ [this.box_point] = this.B_TileX_[this.box_point] * 32; 
							        this.B_PosY_ [this.box_point] = this.B_TileY_[this.box_point] * 32; 
							        break;
					        }
					        // box_point goes up only after a box has been handled. Between boxes
					        // it equals the number of brown boxes seen so far, and after the scan
					        // it equals CUR_BOX.
					        this.box_point ++;
				         }
				        // Incremented for every cell, including cells whose level number had no
				        // matching case. This keeps table_pos equal to y * 15 + x throughout the scan.
				        this.table_pos++;
			        }//for
		        }//for
            }
        }
    }
