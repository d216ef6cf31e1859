/*
 * Chooses the road piece shown on each tile of a path being drawn, by comparing the BloackVal
 * numbers of the last two or three nodes. Node names held in _CurrentNode, _PreviousNode and
 * _PrevPrevNode are matched against the transform names in PathDraw_Manager.instance.TrackNode,
 * and the matches are kept in the shared fields Cur_Obj, Prev_Obj and PrevPrevObj. The first stage
 * gives the current tile a straight or diagonal piece from the single difference Cur minus Prev.
 * The second stage, run once three nodes exist, goes back to the previous tile and may swap that
 * piece for a curve or a combined piece, chosen from two differences. Each choice sets a bool
 * flag, activates the matching child GameObject and records a name in ActiveSprite.
 */
using UnityEngine;

public partial class Roads_Manager : MonoBehaviour {

    /// <summary>
    /// Returns nothing and may not change this component at all: every write goes to the
    /// Roads_Manager found on the matched tiles. It reads NodeCount and the three node-name fields,
    /// and it overwrites Cur_Obj, Prev_Obj and PrevPrevObj as it searches.
    /// </summary>
    private void Path_Creator() {

        // The first stage needs at least two nodes and a current node different from _Startpoint.
        // With a single node, or while the current node is still the start point, this stage is
        // skipped and the current tile gets no piece here.
        if (NodeCount >= 2 && _Startpoint != _CurrentNode) {
            // Linear scan with no break: if two entries share a name the later one wins, and if no
            // entry matches, Cur_Obj or Prev_Obj keeps whatever it held before this call.
            for (int i = 0; i < PathDraw_Manager.instance.TrackNode.Count; i++) {

                // Matching is by exact transform name, so node names must be unique within
                // TrackNode for the right tile to be picked.
                if (PathDraw_Manager.instance.TrackNode[i].transform.name == _CurrentNode) {
                    Cur_Obj = PathDraw_Manager.instance.TrackNode[i].transform;
                }

                if (PathDraw_Manager.instance.TrackNode[i].transform.name == _PreviousNode) {
                    Prev_Obj = PathDraw_Manager.instance.TrackNode[i].transform;
                }
                
            }

            ///Road Making

            var Cur_RoadScript = Cur_Obj.GetComponent<Roads_Manager>();
            // BloackVal and every piece flag and GameObject used below live on the tiles' own
            // Roads_Manager components, not on the instance running this method.
            var Prev_RoadScript = Prev_Obj.GetComponent<Roads_Manager>();

            ///Straight
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 1) {
                // A difference of +1 or -1 selects Straight_E_W; for example Prev 12 and Cur 13
                // give 1. This stage only switches pieces on; it never clears a piece that Cur
                // already shows.
                Cur_RoadScript.Straight_E_W = true;
                Cur_RoadScript.G_Straight_E_W.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Straight_E_W";
            }
            // The four straight and four diagonal tests each compare the same single difference,
            // so at most one of the eight branches fires per call.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -1) {
                Cur_RoadScript.Straight_E_W = true;
                Cur_RoadScript.G_Straight_E_W.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Straight_E_W";
            }
            // A difference of +5 or -5 selects Straight_N_S; for example Prev 8 and Cur 13 give 5,
            // and Prev 18 and Cur 13 give -5.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 5) {
                Cur_RoadScript.Straight_N_S = true;
                Cur_RoadScript.G_Straight_N_S.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Straight_N_S";
            }
            // Both signs map to the same piece, so the direction of travel between the two tiles
            // does not affect which straight is chosen.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -5) {
                Cur_RoadScript.Straight_N_S = true;
                Cur_RoadScript.G_Straight_N_S.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Straight_N_S";
            }

            ///Diagonal
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 6) {
                // A difference of +6 or -6 selects Diagonal_SE_NW; for example Prev 7 and Cur 13
                // give 6.
                Cur_RoadScript.Diagonal_SE_NW = true;
                Cur_RoadScript.G_Diagonal_SE_NW.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Diagonal_SE_NW";
            }
            // A difference of +4 or -4 selects Diagonal_SW_NE; for example Prev 9 and Cur 13 give
            // 4. Any other difference, such as 0, 2 or 10, matches no branch and leaves Cur
            // unchanged.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 4) {
                Cur_RoadScript.Diagonal_SW_NE = true;
                Cur_RoadScript.G_Diagonal_SW_NE.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Diagonal_SW_NE";
            }
            // Same piece as the +6 case, for Prev 19 and Cur 13.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -6) {
                Cur_RoadScript.Diagonal_SE_NW = true;
                Cur_RoadScript.G_Diagonal_SE_NW.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Diagonal_SE_NW";
            }
            // Same piece as the +4 case, for Prev 17 and Cur 13.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -4) {
                Cur_RoadScript.Diagonal_SW_NE = true;
                Cur_RoadScript.G_Diagonal_SW_NE.SetActive(true);
                Cur_RoadScript.ActiveSprite = "Diagonal_SW_NE";
            }
        }
        

        // The second stage does not check _Startpoint, so it runs whenever NodeCount is three or
        // more, after the first stage has already run for the current tile.
        if (NodeCount >= 3) {
            // The lookup is repeated here because the first stage's lookup is skipped when the
            // current node is the start point. This pass also fills PrevPrevObj, with the same
            // rules on duplicate or missing names.
            for (int i = 0; i < PathDraw_Manager.instance.TrackNode.Count; i++) {

                if (PathDraw_Manager.instance.TrackNode[i].transform.name == _CurrentNode) {
                    Cur_Obj = PathDraw_Manager.instance.TrackNode[i].transform;
                }

                if (PathDraw_Manager.instance.TrackNode[i].transform.name == _PreviousNode) {
                    Prev_Obj = PathDraw_Manager.instance.TrackNode[i].transform;
                }

                // PrevPrevObj keeps its earlier value if _PrevPrevNode matches no entry, just as
                // the other two fields do.
                if (PathDraw_Manager.instance.TrackNode[i].transform.name == _PrevPrevNode) {
                    PrevPrevObj = PathDraw_Manager.instance.TrackNode[i].transform;
                }
            }

            ///Road Making

            var Cur_RoadScript = Cur_Obj.GetComponent<Roads_Manager>();
            var Prev_RoadScript = Prev_Obj.GetComponent<Roads_Manager>();
            // Every branch below tests a pair of differences, Cur minus Prev and Cur minus
            // PrevPrev. No two branches share the same pair, so at most one branch fires and only
            // the previous tile is edited. Prev minus PrevPrev equals the second difference minus
            // the first, and the piece each branch switches off is always the one the first stage
            // picks for that step.
            var PrevPrev_RoadScript = PrevPrevObj.GetComponent<Roads_Manager>();

            // Example: PrevPrev 7, Prev 12, Cur 13 gives 1 and 6. The step into Prev is 5, which
            // the first stage maps to Straight_N_S, so that straight is turned off and the curve
            // turned on.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 6 ) {
                Prev_RoadScript.CurveCenter_Weast_South = true;
                Prev_RoadScript.G_CurveCenter_Weast_South.SetActive(true);
                Prev_RoadScript.Straight_N_S = false;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                // ActiveSprite holds "CurveCenter_West_South" while the flag and GameObject fields
                // are spelled Weast, so any code comparing against ActiveSprite must use this
                // string.
                Prev_RoadScript.ActiveSprite = "CurveCenter_West_South";
            }
            // This test uses Prev minus PrevPrev instead of Cur minus Prev. With Cur minus
            // PrevPrev equal to 6 it is the same as Cur minus Prev equal to 5; for example
            // PrevPrev 7, Prev 8, Cur 13. The step into Prev is 1, so Straight_E_W is cleared.
            if (Prev_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 6) {
                Prev_RoadScript.CurveCenter_North_East = true;
                Prev_RoadScript.G_CurveCenter_North_East.SetActive(true);
                Prev_RoadScript.Straight_E_W = false;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.ActiveSprite = "CurveCenter_North_East";
            }
            // Example: PrevPrev 9, Prev 14, Cur 13 gives -1 and 4. The step into Prev is 5, so
            // Straight_N_S is cleared.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 4) {
                Prev_RoadScript.CurveCenter_East_South = true;
                Prev_RoadScript.G_CurveCenter_East_South.SetActive(true);
                Prev_RoadScript.Straight_N_S = false;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                Prev_RoadScript.ActiveSprite = "CurveCenter_East_South";
            }
            // Example: PrevPrev 9, Prev 8, Cur 13 gives 5 and 4. The step into Prev is -1, so
            // Straight_E_W is cleared.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 5 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 4) {
                Prev_RoadScript.CurveCenter_North_West = true;
                Prev_RoadScript.G_CurveCenter_North_West.SetActive(true);
                Prev_RoadScript.Straight_E_W = false ;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.ActiveSprite = "CurveCenter_North_West";
            }
            // Example: PrevPrev 17, Prev 12, Cur 13 gives 1 and -4. The step is -5, a north-south
            // straight, so Straight_N_S is cleared.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -4) {
                Prev_RoadScript.Straight_N_S = false;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                Prev_RoadScript.CurveCenter_North_West = true;
                Prev_RoadScript.G_CurveCenter_North_West.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveCenter_North_West";
            }
            // Example: PrevPrev 17, Prev 18, Cur 13 gives -5 and -4. The step into Prev is 1, so
            // Straight_E_W is cleared.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -5 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -4) {
                Prev_RoadScript.Straight_E_W = false;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.CurveCenter_East_South = true;
                Prev_RoadScript.G_CurveCenter_East_South.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveCenter_East_South";
            }
            // Example: PrevPrev 19, Prev 14, Cur 13 gives -1 and -6. The step is -5, so
            // Straight_N_S is cleared.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -6) {
                Prev_RoadScript.Straight_N_S = false;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                Prev_RoadScript.CurveCenter_North_East = true;
                Prev_RoadScript.G_CurveCenter_North_East.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveCenter_North_East";
            }
            // Example: PrevPrev 19, Prev 18, Cur 13 gives -5 and -6. The step is -1, so
            // Straight_E_W is cleared.
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -5 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -6) {
                Prev_RoadScript.Straight_E_W = false;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.CurveCenter_Weast_South = true;
                Prev_RoadScript.G_CurveCenter_Weast_South.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveCenter_West_South";
            }

            //// Diagnal And Curve-Straights
            if(Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 1) {
                // Inside this group Cur minus PrevPrev is 1. Example: PrevPrev 12, Prev 7, Cur 13
                // gives 6. The step into Prev is -5, so Straight_N_S is cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 6) {
                    Prev_RoadScript.Straight_N_S = false ;
                    Prev_RoadScript.G_Straight_N_S.SetActive(false);
                    Prev_RoadScript.Strt_N_Dignl_NE = true ;
                    Prev_RoadScript.G_Strt_N_Dignl_NE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_N_Dignl_NE";
                }
                // A first difference of 5 with a second of 1 means a step of -4 into Prev, so
                // Diagonal_SW_NE is the piece cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 5) {
                    Prev_RoadScript.Diagonal_SW_NE = false;
                    Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                    Prev_RoadScript.Strt_N_Dignl_NW = true;
                    Prev_RoadScript.G_Strt_N_Dignl_NW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_N_Dignl_NW";
                }
                // A first difference of -5 means a step of 6 into Prev, so Diagonal_SE_NW is
                // cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -5) {
                    Prev_RoadScript.Diagonal_SE_NW = false;
                    Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                    Prev_RoadScript.Strt_S_Dignl_SW = true ;
                    Prev_RoadScript.G_Strt_S_Dignl_SW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_S_Dignl_SW";
                }
                // A first difference of -4 means a step of 5 into Prev, so Straight_N_S is
                // cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -4) {
                    Prev_RoadScript.Straight_N_S = false;
                    Prev_RoadScript.G_Straight_N_S.SetActive(false);
                    Prev_RoadScript.Strt_S_Dignl_SE = true ;
                    Prev_RoadScript.G_Strt_S_Dignl_SE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_S_Dignl_SE";
                }
            }

            /// Diagnals
            if (Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -5) {
                // Inside this group Cur minus PrevPrev is -5. A first difference of 1 means a step
                // of -6 into Prev, so Diagonal_SE_NW is cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 1) {
                    Prev_RoadScript.Diagonal_SE_NW  = false;
                    Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                    Prev_RoadScript.Strt_W_Dignl_NW  = true ;
                    Prev_RoadScript.G_Strt_W_Dignl_NW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_W_Dignl_NW";
                }
                // A first difference of -1 means a step of -4 into Prev, so Diagonal_SW_NE is
                // cleared.
                if(Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -1) {
                    Prev_RoadScript.Diagonal_SW_NE = false;
                    Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                    Prev_RoadScript.Strt_E_Dignl_NE = true ;
                    Prev_RoadScript.G_Strt_E_Dignl_NE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_E_Dignl_NE";
                }
                // A first difference of -6 means a step of 1 into Prev, so Straight_E_W is
                // cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -6) {
                    Prev_RoadScript.Straight_E_W = false;
                    Prev_RoadScript.G_Straight_E_W.SetActive(false);
                    Prev_RoadScript.Strt_E_Dignl_SE = true ;
                    Prev_RoadScript.G_Strt_E_Dignl_SE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_E_Dignl_SE";
                }
            }

            /// Diagnals 5
            if (Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 5 && Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 1) {
                    Prev_RoadScript.Diagonal_SW_NE = false;
                    Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                    Prev_RoadScript.Strt_W_Dignl_SW = true;
                    Prev_RoadScript.G_Strt_W_Dignl_SW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_W_Dignl_SW";
            }

            /// Diagnals -1
            if (Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -1) {
                // Inside this group Cur minus PrevPrev is -1. Example: PrevPrev 14, Prev 8, Cur 13
                // gives 5. The step into Prev is -6, so Diagonal_SE_NW is cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 5) {
                    Prev_RoadScript.Diagonal_SE_NW = false;
                    Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                    Prev_RoadScript.Strt_N_Dignl_NE = true;
                    Prev_RoadScript.G_Strt_N_Dignl_NE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_N_Dignl_NE";
                }
                // A first difference of 4 means a step of -5 into Prev, so Straight_N_S is
                // cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 4) {
                    Prev_RoadScript.Straight_N_S = false ;
                    Prev_RoadScript.G_Straight_N_S.SetActive(false);
                    Prev_RoadScript.Strt_N_Dignl_NW = true;
                    Prev_RoadScript.G_Strt_N_Dignl_NW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_N_Dignl_NW";
                }
                // A first difference of -6 means a step of 5 into Prev, so Straight_N_S is
                // cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -6) {
                    Prev_RoadScript.Straight_N_S = false;
                    Prev_RoadScript.G_Straight_N_S.SetActive(false);
                    Prev_RoadScript.Strt_S_Dignl_SW = true;
                    Prev_RoadScript.G_Strt_S_Dignl_SW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_S_Dignl_SW";
                }
                // A first difference of -5 means a step of 4 into Prev, so Diagonal_SW_NE is
                // cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -5) {
                    Prev_RoadScript.Diagonal_SW_NE = false;
                    Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                    Prev_RoadScript.Strt_S_Dignl_SE = true;
                    Prev_RoadScript.G_Strt_S_Dignl_SE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_S_Dignl_SE";
                }
            }

            /// Diagnals 5
            if (Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 5) {
                // Inside this group Cur minus PrevPrev is 5. Example: PrevPrev 8, Prev 7, Cur 13
                // gives 6. The step into Prev is -1, so Straight_E_W is cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 6) {
                    Prev_RoadScript.Straight_E_W = false;
                    Prev_RoadScript.G_Straight_E_W.SetActive(false);
                    Prev_RoadScript.Strt_W_Dignl_NW = true;
                    Prev_RoadScript.G_Strt_W_Dignl_NW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_W_Dignl_NW";
                }
                // A first difference of 4 means a step of 1 into Prev, so Straight_E_W is cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 4) {
                    Prev_RoadScript.Straight_E_W = false;
                    Prev_RoadScript.G_Straight_E_W.SetActive(false);
                    Prev_RoadScript.Strt_E_Dignl_NE = true;
                    Prev_RoadScript.G_Strt_E_Dignl_NE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_E_Dignl_NE";
                }
                // A first difference of -1 means a step of 6 into Prev, so Diagonal_SE_NW is
                // cleared.
                if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -1) {
                    Prev_RoadScript.Diagonal_SE_NW = false;
                    Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                    Prev_RoadScript.Strt_E_Dignl_SE = true;
                    Prev_RoadScript.G_Strt_E_Dignl_SE.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_E_Dignl_SE";
                }
            }

            /// Diagnals -5
            if (Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -5 && Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -4) {
                    // Example: PrevPrev 18, Prev 17, Cur 13 gives -4 and -5. The step into Prev is
                    // -1, so Straight_E_W is cleared.
                    Prev_RoadScript.Straight_E_W = false;
                    Prev_RoadScript.G_Straight_E_W.SetActive(false);
                    Prev_RoadScript.Strt_W_Dignl_SW = true;
                    Prev_RoadScript.G_Strt_W_Dignl_SW.SetActive(true);
                    Prev_RoadScript.ActiveSprite = "Strt_W_Dignl_SW";
            }

            /// CurveDiagnol 2
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 2) {
                // The next pieces cover pairs whose second difference is 2, -2, 10 or -10.
                // Example: PrevPrev 11, Prev 17, Cur 13 gives -4 and 2. The step into Prev is 6,
                // so Diagonal_SE_NW is cleared.
                Prev_RoadScript.Diagonal_SE_NW  = false;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.CurveDiagnol_South_East_West = true ;
                Prev_RoadScript.G_CurveDiagnol_South_East_West.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_South_EastWest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -2) {
                // Example: PrevPrev 15, Prev 19, Cur 13 gives -6 and -2. The step into Prev is 4,
                // so Diagonal_SW_NE is cleared.
                Prev_RoadScript.Diagonal_SW_NE = false;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.CurveDiagnol_South_East_West = true ;
                Prev_RoadScript.G_CurveDiagnol_South_East_West.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_South_EastWest";
            }

            //// CurveDiagnol 1
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -10) {
                // Example: PrevPrev 23, Prev 17, Cur 13 gives -4 and -10. The step into Prev is
                // -6, so Diagonal_SE_NW is cleared.
                Prev_RoadScript.Diagonal_SE_NW = false;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.CurveDiagnol_East_North_South = true;
                Prev_RoadScript.G_CurveDiagnol_East_North_South.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_East_NorthSouth";
            }
            if(Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 10) {
                // Example: PrevPrev 3, Prev 7, Cur 13 gives 6 and 10. The step into Prev is 4, so
                // Diagonal_SW_NE is cleared.
                Prev_RoadScript.Diagonal_SW_NE = false ;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.CurveDiagnol_East_North_South = true;
                Prev_RoadScript.G_CurveDiagnol_East_North_South.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_East_NorthSouth";
            }

            /// CurveDiagnol 3
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 2) {
                // The pair 6 and 2 means a step of -4 into Prev, so Diagonal_SW_NE is cleared; the
                // pair 4 and -2 below means a step of -6, so Diagonal_SE_NW is cleared there.
                Prev_RoadScript.Diagonal_SW_NE = false;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.CurveDiagnol_North_East_West = true;
                Prev_RoadScript.G_CurveDiagnol_North_East_West.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_North_EastWest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -2) {
                Prev_RoadScript.Diagonal_SE_NW = false ;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.CurveDiagnol_North_East_West = true;
                Prev_RoadScript.G_CurveDiagnol_North_East_West.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_North_EastWest";
            }

            /// CurveDiagnol 4
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -10) {
                // The pair -6 and -10 means a step of -4 into Prev, so Diagonal_SW_NE is cleared;
                // the pair 4 and 10 below means a step of 6, so Diagonal_SE_NW is cleared there.
                Prev_RoadScript.Diagonal_SW_NE = false;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.CurveDiagnol_West_North_South = true;
                Prev_RoadScript.G_CurveDiagnol_West_North_South.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_West_NorthSouth";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 10) {
                Prev_RoadScript.Diagonal_SE_NW = false;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.CurveDiagnol_West_North_South = true;
                Prev_RoadScript.G_CurveDiagnol_West_North_South.SetActive(true);
                Prev_RoadScript.ActiveSprite = "CurveDiagnol_West_NorthSouth";
            }

            ///DignalCombination

            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -3) {
                // The remaining branches cover second differences of ±3, ±7, ±9 and ±11. Example:
                // PrevPrev 16, Prev 17, Cur 13 gives -4 and -3. The step into Prev is 1, so
                // Straight_E_W is cleared. Only the named straight or diagonal is switched off;
                // any other piece already on Prev stays as it is.
                Prev_RoadScript.Straight_E_W = false;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_West_SouthEast = true ;
                Prev_RoadScript.G_DiagnalAndCenetr_West_SouthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_West_SouthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 3) {
                // The pair -1 and 3 means a step of 4 into Prev, so Diagonal_SW_NE is cleared;
                // both branches select the same DiagnalAndCenetr_West_SouthEast piece.
                Prev_RoadScript.Diagonal_SW_NE =false ;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_West_SouthEast = true ;
                Prev_RoadScript.G_DiagnalAndCenetr_West_SouthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_West_SouthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 7) {
                // The pair 6 and 7 means a step of 1 into Prev, so Straight_E_W is cleared.
                Prev_RoadScript.Straight_E_W = false;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.DiagnalCenter_West_NorthEast = true ;
                Prev_RoadScript.G_DiagnalCenter_West_NorthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_West_NorthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -7) {
                // The pair -1 and -7 means a step of -6 into Prev, so Diagonal_SE_NW is cleared.
                Prev_RoadScript.Diagonal_SE_NW = false;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.DiagnalCenter_West_NorthEast = true ;
                Prev_RoadScript.G_DiagnalCenter_West_NorthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_West_NorthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 5 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 9) {
                // The pair 5 and 9 means a step of 4 into Prev, so Diagonal_SW_NE is cleared; the
                // pair -4 and -9 below means a step of -5, so Straight_N_S is cleared there.
                Prev_RoadScript.Diagonal_SW_NE = false;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.DiagnalCenter_North_SouthEast = true ;
                Prev_RoadScript.G_DiagnalCenter_North_SouthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_North_SouthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -9) {
                Prev_RoadScript.Straight_N_S = false ;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                Prev_RoadScript.DiagnalCenter_North_SouthEast = true;
                Prev_RoadScript.G_DiagnalCenter_North_SouthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_North_SouthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 5 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 11) {
                // The pair 5 and 11 means a step of 6 into Prev, so Diagonal_SE_NW is cleared; the
                // pair -6 and -11 below means a step of -5, so Straight_N_S is cleared there.
                Prev_RoadScript.Diagonal_SE_NW = false;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_North_SouthWest = true;
                Prev_RoadScript.G_DiagnalAndCenetr_North_SouthWest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_North_SouthWest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -11) {
                Prev_RoadScript.Straight_N_S = false;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_North_SouthWest = true;
                Prev_RoadScript.G_DiagnalAndCenetr_North_SouthWest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_North_SouthWest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 11) {
                // The pair 6 and 11 means a step of 5 into Prev, so Straight_N_S is cleared; the
                // pair -5 and -11 below means a step of -6, so Diagonal_SE_NW is cleared there.
                Prev_RoadScript.Straight_N_S = false;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_South_NorthEast = true;
                Prev_RoadScript.G_DiagnalAndCenetr_South_NorthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_South_NorthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -5 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -11) {
                Prev_RoadScript.Diagonal_SE_NW = false;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_South_NorthEast = true;
                Prev_RoadScript.G_DiagnalAndCenetr_South_NorthEast.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_South_NorthEast";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 9) {
                // The pair 4 and 9 means a step of 5 into Prev, so Straight_N_S is cleared; the
                // pair -5 and -9 below means a step of -4, so Diagonal_SW_NE is cleared there.
                Prev_RoadScript.Straight_N_S = false;
                Prev_RoadScript.G_Straight_N_S.SetActive(false);
                Prev_RoadScript.DiagnalCenter_South_Northwest = true;
                Prev_RoadScript.G_DiagnalCenter_South_Northwest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_South_Northwest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -5 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -9) {
                Prev_RoadScript.Diagonal_SW_NE = false;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.DiagnalCenter_South_Northwest = true;
                Prev_RoadScript.G_DiagnalCenter_South_Northwest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_South_Northwest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 7) {
                // The pair 1 and 7 means a step of 6 into Prev, so Diagonal_SE_NW is cleared; the
                // pair -6 and -7 below means a step of -1, so Straight_E_W is cleared there.
                Prev_RoadScript.Diagonal_SE_NW = false;
                Prev_RoadScript.G_Diagonal_SE_NW.SetActive(false);
                Prev_RoadScript.DiagnalCenter_East_Southwest = true;
                Prev_RoadScript.G_DiagnalCenter_East_Southwest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_East_Southwest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == -6 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -7) {
                Prev_RoadScript.Straight_E_W = false;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.DiagnalCenter_East_Southwest = true;
                Prev_RoadScript.G_DiagnalCenter_East_Southwest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalCenter_East_Southwest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 1 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == -3) {
                // The pair 1 and -3 means a step of -4 into Prev, so Diagonal_SW_NE is cleared.
                Prev_RoadScript.Diagonal_SW_NE = false;
                Prev_RoadScript.G_Diagonal_SW_NE.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_east_NorthWest = true;
                Prev_RoadScript.G_DiagnalAndCenetr_east_NorthWest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_east_NorthWest";
            }
            if (Cur_RoadScript.BloackVal - Prev_RoadScript.BloackVal == 4 && Cur_RoadScript.BloackVal - PrevPrev_RoadScript.BloackVal == 3) {
                // Example: PrevPrev 10, Prev 9, Cur 13 gives 4 and 3. The step into Prev is -1, so
                // Straight_E_W is cleared. Any pair not listed in this stage leaves the previous
                // tile unchanged.
                Prev_RoadScript.Straight_E_W = false;
                Prev_RoadScript.G_Straight_E_W.SetActive(false);
                Prev_RoadScript.DiagnalAndCenetr_east_NorthWest = true;
                Prev_RoadScript.G_DiagnalAndCenetr_east_NorthWest.SetActive(true);
                Prev_RoadScript.ActiveSprite = "DiagnalAndCenetr_east_NorthWest";
            }

        }
    }
}
