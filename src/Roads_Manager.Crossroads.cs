/*
 * Combines pairs of set flags on each grid cell into one combined flag, and swaps which
 * GameObjects are shown to match. Crossroads_Activator visits the direct children of the first
 * five children of the object named Grid and reads each child's own Roads_Manager. It tests that
 * component's flags against a fixed, ordered list of flag pairs. For the first pair found true,
 * and only if the calling instance's matching Is_ flag is on, both flags and their G_ objects are
 * switched off, and one combined flag and its object are switched on. Combined flags are never
 * reset here, so a repeated call only acts on pairs that are still left.
 */
using UnityEngine;

public partial class Roads_Manager : MonoBehaviour
{

    /// <summary>
    /// Makes one pass over the grid and, for each cell, merges at most one pair of flags. It
    /// returns nothing; its result is the changed flags and active states on the cell components.
    /// The Is_ gates are read from this instance, not from the cells, so whichever component this
    /// is called on decides which merges apply to every cell.
    /// </summary>
    public void Crossroads_Activator()
    {
        // GameObject.Find searches by name and skips inactive objects. If "Grid" is missing or
        // disabled, grid is null and the next line throws before any cell is changed.
        GameObject grid = GameObject.Find("Grid");
        // Only the first five children of Grid are visited. With fewer than five children,
        // GetChild throws once x passes the last index, and any children past the fifth are
        // ignored.
        for (int x = 0; x < 5; x++)
        {
            // For an active row, GetComponentInChildren<Transform> returns the row's own
            // Transform, and enumerating a Transform yields its direct children. So each direct
            // child of the row is visited once, and deeper descendants are not.
            foreach(Transform cell in grid.transform.GetChild(x).GetComponentInChildren<Transform>())
            {
                // Each cell must carry its own Roads_Manager; without one, reading its fields
                // below throws and the pass stops at that cell. The flags and G_ objects below
                // belong to rm, while every Is_ gate belongs to this instance.
                Roads_Manager rm = cell.GetComponent<Roads_Manager>();
                // The branches form one else-if chain, so a cell takes at most one merge per call.
                // The first pair that matches wins even when its gate is off, and in that case no
                // later branch is tried.
                if (rm.Straight_E_W == true && rm.Straight_N_S == true)
                {
                    // With this gate off, a cell holding both straights is left unchanged, even if
                    // it also holds a pair that a later branch would merge.
                    if (Is_Straight_N_E_W_S == true)
                    {
                        // Each merge clears both source flags and hides their objects before
                        // showing the combined one. This keeps every flag equal to the active
                        // state of its G_ object, and the cleared flags stop a repeat call from
                        // merging the same pair again.
                        rm.Straight_N_S = false;
                        // Each G_ field must reference an object; an unassigned one throws at its
                        // SetActive call, after the flag on the line before has already been
                        // cleared.
                        rm.G_Straight_N_S.SetActive(false);
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);


                        // Worked case: a cell with Straight_E_W, Straight_N_S, Diagonal_SE_NW and
                        // Diagonal_SW_NE all true becomes Straight_N_E_W_S here and keeps both
                        // diagonals. On a second call both straights are false, so the second and
                        // third branches fail and the fourth merges the diagonals, if its gate is
                        // on.
                        rm.Straight_N_E_W_S = true;
                        rm.G_Straight_N_E_W_S.SetActive(true);
                    }
                }
                else if (rm.Straight_E_W == true && rm.Diagonal_SE_NW == true)
                {
                    // This branch is reached only if the two straights are not both true. A cell
                    // with Straight_E_W, Straight_N_S and Diagonal_SE_NW therefore goes to the
                    // first branch and keeps its diagonal.
                    if (Is_Strt_EW_Dignl_NE_SW == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);


                        rm.Strt_EW_Dignl_NE_SW = true;
                        rm.G_Strt_EW_Dignl_NE_SW.SetActive(true);
                    }
                }
                else if (rm.Straight_N_S == true && rm.Diagonal_SW_NE == true)
                {
                    // A cell that also holds Straight_E_W never gets here, because the first
                    // branch matches it first.
                    if (Is_Strt_NS_Dignl_NW_SE == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);

                        rm.Strt_NS_Dignl_NW_SE = true;
                        rm.G_Strt_NS_Dignl_NW_SE.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SE_NW == true && rm.Diagonal_SW_NE == true)
                {
                    // Both diagonals merge only when no straight pairs with either of them. For
                    // example, Straight_E_W plus both diagonals is claimed by the second branch,
                    // which leaves Diagonal_SW_NE set on its own.
                    if (Is_Diagonal_N_E_W_S == true)
                    {
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);

                        rm.Diagonal_N_E_W_S = true;
                        rm.G_Diagonal_N_E_W_S.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SE_NW == true && rm.DiagnalAndCenetr_east_NorthWest == true)
                {
                    // This is the first pairing of a diagonal with a DiagnalAndCenetr_ flag, and
                    // these pairings are tested before any straight is paired with such a flag. So
                    // Diagonal_SE_NW, DiagnalAndCenetr_east_NorthWest and Straight_N_S together
                    // merge here, not in a Straight_N_S branch further down.
                    if (Is_Strt_E_Dignl_NW_NE_SW == true)
                    {
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);
                        rm.DiagnalAndCenetr_east_NorthWest = false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);

                        rm.Strt_E_Dignl_NW_NE_SW = true;
                        rm.G_Strt_E_Dignl_NW_NE_SW.SetActive(true);
                    }
                }

                else if (rm.Diagonal_SW_NE == true && rm.DiagnalAndCenetr_North_SouthWest == true)
                {
                    // As in every branch, only the two tested flags are cleared, so any other flag
                    // on the cell stays as it was.
                    if (Is_Strt_N_Dignl_NW_SW_SE == true)
                    {
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);

                        rm.Strt_N_Dignl_NW_SW_SE = true;
                        rm.G_Strt_N_Dignl_NW_SW_SE.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SE_NW == true && rm.DiagnalAndCenetr_West_SouthEast == true)
                {
                    // Diagonal_SE_NW also pairs with DiagnalAndCenetr_east_NorthWest above, and
                    // that branch comes first. A cell with all three therefore merges the diagonal
                    // with the east flag and keeps DiagnalAndCenetr_West_SouthEast set.
                    if (Is_Strt_W_Dignl_NE_SE_SW == true)
                    {
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);
                        rm.DiagnalAndCenetr_West_SouthEast = false;
                        rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);

                        rm.Strt_W_Dignl_NE_SE_SW = true;
                        rm.G_Strt_W_Dignl_NE_SE_SW.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SW_NE == true && rm.DiagnalAndCenetr_South_NorthEast == true)
                {
                    // If DiagnalAndCenetr_North_SouthWest is also true, the Diagonal_SW_NE branch
                    // two above takes the diagonal first.
                    if (Is_Strt_S_Dignl_NW_NE_SE == true)
                    {
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);
                        rm.DiagnalAndCenetr_South_NorthEast = false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);

                        rm.Strt_S_Dignl_NW_NE_SE = true;
                        rm.G_Strt_S_Dignl_NW_NE_SE.SetActive(true);
                    }
                }

                else if (rm.Straight_E_W == true && rm.DiagnalAndCenetr_North_SouthWest == true)
                {
                    // Straights paired with DiagnalAndCenetr_ flags start here, after the diagonal
                    // pairings. So Straight_E_W, DiagnalAndCenetr_North_SouthWest and
                    // Diagonal_SW_NE together merge the diagonal pair above instead.
                    if (Is_Strt_NEW_Dignl_SW == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);

                        rm.Strt_NEW_Dignl_SW = true;
                        rm.G_Strt_NEW_Dignl_SW.SetActive(true);
                    }
                }
                else if (rm.Straight_N_S == true && rm.DiagnalAndCenetr_West_SouthEast == true)
                {
                    // Straight_N_S paired with Diagonal_SW_NE is tested earlier, so that pair
                    // outranks this one when all three flags are true.
                    if (Is_Strt_NWS_Dignl_SE == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.DiagnalAndCenetr_West_SouthEast = false;
                        rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);

                        rm.Strt_NWS_Dignl_SE = true;
                        rm.G_Strt_NWS_Dignl_SE.SetActive(true);
                    }
                }
                else if (rm.Straight_E_W == true && rm.DiagnalAndCenetr_South_NorthEast == true)
                {
                    // If DiagnalAndCenetr_North_SouthWest is also true, the Straight_E_W branch
                    // above takes the cell first.
                    if (Is_Strt_WES_Dignl_NE == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.DiagnalAndCenetr_South_NorthEast = false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);

                        rm.Strt_WES_Dignl_NE = true;
                        rm.G_Strt_WES_Dignl_NE.SetActive(true);
                    }
                }
                else if (rm.Straight_N_S == true && rm.DiagnalAndCenetr_east_NorthWest == true)
                {
                    // A cell that also has DiagnalAndCenetr_West_SouthEast merges in the
                    // Straight_N_S branch above.
                    if (Is_Strt_NES_Dignl_NW == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.DiagnalAndCenetr_east_NorthWest = false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);

                        rm.Strt_NES_Dignl_NW = true;
                        rm.G_Strt_NES_Dignl_NW.SetActive(true);
                    }
                }


                else if (rm.Straight_E_W == true && rm.Diagonal_SW_NE == true)
                {
                    // This pairing comes after the DiagnalAndCenetr_ groups. So Straight_E_W,
                    // Diagonal_SW_NE and DiagnalAndCenetr_South_NorthEast together are merged by
                    // the Diagonal_SW_NE branch further up, not here.
                    if (Is_Strt_EW_Dignl_NW_SE == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);

                        rm.Strt_EW_Dignl_NW_SE = true;
                        rm.G_Strt_EW_Dignl_NW_SE.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SE_NW == true && rm.Straight_N_S == true)
                {
                    // A cell with only Diagonal_SE_NW, Straight_N_S and either
                    // DiagnalAndCenetr_east_NorthWest or DiagnalAndCenetr_West_SouthEast merges
                    // the diagonal with that flag further up instead.
                    if (Is_Strt_NS_Dignl_NE_SW == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);

                        rm.Strt_NS_Dignl_NE_SW = true;
                        rm.G_Strt_NS_Dignl_NE_SW.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SW_NE == true && rm.DiagnalCenter_East_Southwest == true)
                {
                    // DiagnalCenter_ flags first appear here, paired with a diagonal. Any earlier
                    // pairing that also matches the same cell is merged first.
                    if (Is_Strt_E_Dignl_NW_SW_SE == true)
                    {
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);
                        rm.DiagnalCenter_East_Southwest = false;
                        rm.G_DiagnalCenter_East_Southwest.SetActive(false);

                        rm.Strt_E_Dignl_NW_SW_SE = true;
                        rm.G_Strt_E_Dignl_NW_SW_SE.SetActive(true);
                    }
                }

                else if (rm.Diagonal_SE_NW == true && rm.DiagnalCenter_North_SouthEast == true)
                {
                    // After this merge Diagonal_SE_NW is false, so on a later call a leftover
                    // DiagnalCenter_South_Northwest has no diagonal to pair with two branches
                    // down.
                    if (Is_Strt_N_Dignl_NE_SW_SE == true)
                    {
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);

                        rm.Strt_N_Dignl_NE_SW_SE = true;
                        rm.G_Strt_N_Dignl_NE_SW_SE.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SW_NE == true && rm.DiagnalCenter_West_NorthEast == true)
                {
                    // If DiagnalCenter_East_Southwest is also set, the Diagonal_SW_NE branch two
                    // above wins.
                    if (Is_Strt_W_Dignl_NE_NW_SE == true)
                    {
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);

                        rm.Strt_W_Dignl_NE_NW_SE = true;
                        rm.G_Strt_W_Dignl_NE_NW_SE.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SE_NW == true && rm.DiagnalCenter_South_Northwest == true)
                {
                    // This comes behind the DiagnalCenter_North_SouthEast pairing for the same
                    // diagonal, so with both DiagnalCenter_ flags set, that one is merged.
                    if (Is_Strt_S_Dignl_NW_NE_SW == true)
                    {
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);

                        rm.Strt_S_Dignl_NW_NE_SW = true;
                        rm.G_Strt_S_Dignl_NW_NE_SW.SetActive(true);
                    }
                }



                else if (rm.Straight_E_W == true && rm.DiagnalCenter_North_SouthEast == true)
                {
                    // A cell that also holds Straight_N_S goes to the first branch. One that also
                    // holds either diagonal goes to a straight–diagonal branch above.
                    if (Is_Strt_NEW_Dignl_SE == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);

                        rm.Strt_NEW_Dignl_SE = true;
                        rm.G_Strt_NEW_Dignl_SE.SetActive(true);
                    }
                }
                else if (rm.Straight_N_S == true && rm.DiagnalCenter_West_NorthEast == true)
                {
                    // Straight_N_S paired with either diagonal is matched earlier, so those pairs
                    // take precedence over this one.
                    if (Is_Strt_NWS_Dignl_NE == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);

                        rm.Strt_NWS_Dignl_NE = true;
                        rm.G_Strt_NWS_Dignl_NE.SetActive(true);
                    }
                }
                else if (rm.Straight_E_W == true && rm.DiagnalCenter_South_Northwest == true)
                {
                    // This yields to the Straight_E_W and DiagnalCenter_North_SouthEast branch
                    // above when both DiagnalCenter_ flags are set.
                    if (Is_Strt_WES_Dignl_NW == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);

                        rm.Strt_WES_Dignl_NW = true;
                        rm.G_Strt_WES_Dignl_NW.SetActive(true);
                    }
                }
                else if (rm.Straight_N_S == true && rm.DiagnalCenter_East_Southwest == true)
                {
                    // This is the last pairing that uses a straight flag until the CurveDiagnol_
                    // branches further down.
                    if (Is_Strt_NES_Dignl_SW == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.DiagnalCenter_East_Southwest = false;
                        rm.G_DiagnalCenter_East_Southwest.SetActive(false);

                        rm.Strt_NES_Dignl_SW = true;
                        rm.G_Strt_NES_Dignl_SW.SetActive(true);
                    }
                }




                else if (rm.DiagnalAndCenetr_North_SouthWest == true && rm.DiagnalAndCenetr_east_NorthWest == true)
                {
                    // Two DiagnalAndCenetr_ flags merge here only if no earlier branch matched.
                    // For example, with Straight_E_W also set, the cell merges Straight_E_W with
                    // the North_SouthWest flag instead.
                    if (Is_Strt_N_E_Dignl_NW_SW == true)
                    {
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);
                        rm.DiagnalAndCenetr_east_NorthWest= false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);

                        rm.Strt_N_E_Dignl_NW_SW = true;
                        rm.G_Strt_N_E_Dignl_NW_SW.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_South_NorthEast == true && rm.DiagnalAndCenetr_east_NorthWest == true)
                {
                    // If DiagnalAndCenetr_North_SouthWest is also true, the branch above claims
                    // the east flag first.
                    if (Is_Strt_S_E_Dignl_NW_NE == true)
                    {
                        rm.DiagnalAndCenetr_South_NorthEast= false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);
                        rm.DiagnalAndCenetr_east_NorthWest = false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);

                        rm.Strt_S_E_Dignl_NW_NE = true;
                        rm.G_Strt_S_E_Dignl_NW_NE.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_West_SouthEast == true && rm.DiagnalAndCenetr_South_NorthEast == true)
                {
                    // A cell holding these two plus DiagnalAndCenetr_east_NorthWest merges
                    // South_NorthEast with the east flag above.
                    if (Is_Strt_S_W_Dignl_SE_NE == true)
                    {
                        rm.DiagnalAndCenetr_West_SouthEast = false;
                        rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
                        rm.DiagnalAndCenetr_South_NorthEast = false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);

                        rm.Strt_S_W_Dignl_SE_NE = true;
                        rm.G_Strt_S_W_Dignl_SE_NE.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_West_SouthEast == true && rm.DiagnalAndCenetr_North_SouthWest == true)
                {
                    // No branch in the chain tests DiagnalAndCenetr_North_SouthWest with
                    // DiagnalAndCenetr_South_NorthEast, or east_NorthWest with West_SouthEast. A
                    // cell holding only one of those pairs is left as it is.
                    if (Is_Strt_N_W_Dignl_SE_SW == true)
                    {
                        rm.DiagnalAndCenetr_West_SouthEast = false;
                        rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);

                        rm.Strt_N_W_Dignl_SE_SW = true;
                        rm.G_Strt_N_W_Dignl_SE_SW.SetActive(true);
                    }
                }

                else if (rm.DiagnalCenter_West_NorthEast == true && rm.DiagnalCenter_North_SouthEast == true)
                {
                    // These DiagnalCenter_ pairings are tried only after every DiagnalAndCenetr_
                    // pairing has failed for the cell.
                    if (Is_Strt_N_W_Dignl_NE_SE == true)
                    {
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);

                        rm.Strt_N_W_Dignl_NE_SE = true;
                        rm.G_Strt_N_W_Dignl_NE_SE.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_South_Northwest == true && rm.DiagnalCenter_West_NorthEast == true)
                {
                    // If DiagnalCenter_North_SouthEast is also set, the branch above uses up the
                    // West_NorthEast flag.
                    if (Is_Strt_S_W_Dignl_NE_NW == true)
                    {
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);

                        rm.Strt_S_W_Dignl_NE_NW = true;
                        rm.G_Strt_S_W_Dignl_NE_NW.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_North_SouthEast == true && rm.DiagnalCenter_East_Southwest == true)
                {
                    // A cell that also holds DiagnalCenter_West_NorthEast merges North_SouthEast
                    // with West_NorthEast above instead.
                    if (Is_Strt_N_E_Dignl_SW_SE == true)
                    {
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);
                        rm.DiagnalCenter_East_Southwest = false;
                        rm.G_DiagnalCenter_East_Southwest.SetActive(false);

                        rm.Strt_N_E_Dignl_SW_SE = true;
                        rm.G_Strt_N_E_Dignl_SW_SE.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_South_Northwest == true && rm.DiagnalCenter_East_Southwest == true)
                {
                    // Two DiagnalCenter_ pairs are never tested together: North_SouthEast with
                    // South_Northwest, and West_NorthEast with East_Southwest.
                    if (Is_Strt_S_E_Dignl_SW_NW == true)
                    {
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);
                        rm.DiagnalCenter_East_Southwest = false;
                        rm.G_DiagnalCenter_East_Southwest.SetActive(false);

                        rm.Strt_S_E_Dignl_SW_NW = true;
                        rm.G_Strt_S_E_Dignl_SW_NW.SetActive(true);
                    }
                }

                else if (rm.DiagnalCenter_North_SouthEast == true && rm.DiagnalAndCenetr_east_NorthWest == true)
                {
                    // This is the first of four mixed DiagnalCenter_/DiagnalAndCenetr_ pairings,
                    // and they follow both same-kind groups. So DiagnalCenter_North_SouthEast,
                    // DiagnalAndCenetr_east_NorthWest and DiagnalCenter_East_Southwest together
                    // merge the two DiagnalCenter_ flags above.
                    if (Is_Dgnl_NE_W_Dignl_SW_N == true)
                    {
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);
                        rm.DiagnalAndCenetr_east_NorthWest = false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);

                        rm.Dgnl_NE_W_Dignl_SW_N = true;
                        rm.G_Dgnl_NE_W_Dignl_SW_N.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_South_NorthEast == true && rm.DiagnalCenter_East_Southwest == true)
                {
                    // DiagnalCenter_East_Southwest pairs with DiagnalCenter_ flags earlier, so
                    // those pairings outrank this one.
                    if (Is_Dgnl_NW_S_Dignl_SE_W == true)
                    {
                        rm.DiagnalAndCenetr_South_NorthEast = false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);
                        rm.DiagnalCenter_East_Southwest = false;
                        rm.G_DiagnalCenter_East_Southwest.SetActive(false);

                        rm.Dgnl_NW_S_Dignl_SE_W = true;
                        rm.G_Dgnl_NW_S_Dignl_SE_W.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_West_NorthEast == true && rm.DiagnalAndCenetr_North_SouthWest == true)
                {
                    // A cell that also has DiagnalAndCenetr_east_NorthWest merges North_SouthWest
                    // with it in the DiagnalAndCenetr_ group above.
                    if (Is_Dgnl_NW_E_Dignl_SE_N == true)
                    {
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);

                        rm.Dgnl_NW_E_Dignl_SE_N = true;
                        rm.G_Dgnl_NW_E_Dignl_SE_N.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_West_SouthEast == true && rm.DiagnalCenter_South_Northwest == true)
                {
                    // These two flags reappear in later curve pairings, and this branch outranks
                    // all of them.
                    if (Is_Dgnl_SW_E_Dignl_NE_S == true)
                    {
                        rm.DiagnalAndCenetr_West_SouthEast = false;
                        rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);

                        rm.Dgnl_SW_E_Dignl_NE_S = true;
                        rm.G_Dgnl_SW_E_Dignl_NE_S.SetActive(true);
                    }
                }



                else if (rm.DiagnalCenter_South_Northwest == true && rm.CurveCenter_North_East == true)
                {
                    // CurveCenter_ flags first appear here, after every pairing without a curve.
                    // Worked case: DiagnalCenter_South_Northwest, CurveCenter_North_East and
                    // DiagnalCenter_West_NorthEast together merge the two DiagnalCenter_ flags
                    // above, and the curve flag stays set.
                    if (Is_Center_EN_Dignl_NE_S == true)
                    {
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);
                        rm.CurveCenter_North_East = false;
                        rm.G_CurveCenter_North_East.SetActive(false);

                        rm.Center_EN_Dignl_NE_S = true;
                        rm.G_Center_EN_Dignl_NE_S.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_South_NorthEast == true && rm.CurveCenter_North_West == true)
                {
                    // This is the first branch that tests CurveCenter_North_West. A cell that also
                    // has DiagnalCenter_West_NorthEast still merges here.
                    if (Is_Center_NW_Dignl_NW_S== true)
                    {
                        rm.DiagnalAndCenetr_South_NorthEast = false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);
                        rm.CurveCenter_North_West = false;
                        rm.G_CurveCenter_North_West.SetActive(false);

                        rm.Center_NW_Dignl_NW_S = true;
                        rm.G_Center_NW_Dignl_NW_S.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_East_Southwest == true && rm.CurveCenter_East_South == true)
                {
                    // After this merge CurveCenter_East_South is false, so the later branches that
                    // need it cannot fire on this cell until it is set again.
                    if (Is_Center_SE_Dignl_SE_W == true)
                    {
                        rm.DiagnalCenter_East_Southwest = false;
                        rm.G_DiagnalCenter_East_Southwest.SetActive(false);
                        rm.CurveCenter_East_South = false;
                        rm.G_CurveCenter_East_South.SetActive(false);

                        rm.Center_SE_Dignl_SE_W = true;
                        rm.G_Center_SE_Dignl_SE_W.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_North_SouthEast == true && rm.CurveCenter_Weast_South == true)
                {
                    // A cell that also holds DiagnalAndCenetr_West_SouthEast merges here rather
                    // than in the next branch, because both use this curve and this branch comes
                    // first.
                    if (Is_Center_SW_Dignl_SW_N == true)
                    {
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);
                        rm.CurveCenter_Weast_South = false;
                        rm.G_CurveCenter_Weast_South.SetActive(false);

                        rm.Center_SW_Dignl_SW_N = true;
                        rm.G_Center_SW_Dignl_SW_N.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_West_SouthEast == true && rm.CurveCenter_Weast_South == true)
                {
                    // This is reached only when the DiagnalCenter_North_SouthEast branch above did
                    // not match.
                    if (Is_Center_SW_Dignl_SW_E == true)
                    {
                        rm.DiagnalAndCenetr_West_SouthEast = false;
                        rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
                        rm.CurveCenter_Weast_South = false;
                        rm.G_CurveCenter_Weast_South.SetActive(false);

                        rm.Center_SW_Dignl_SW_E = true;
                        rm.G_Center_SW_Dignl_SW_E.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_North_SouthWest == true && rm.CurveCenter_East_South == true)
                {
                    // If DiagnalCenter_East_Southwest is also set, the branch three above takes
                    // the curve instead.
                    if (Is_Center_SE_Dignl_SE_N == true)
                    {
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);
                        rm.CurveCenter_East_South = false;
                        rm.G_CurveCenter_East_South.SetActive(false);

                        rm.Center_SE_Dignl_SE_N = true;
                        rm.G_Center_SE_Dignl_SE_N.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_east_NorthWest == true && rm.CurveCenter_North_East == true)
                {
                    // DiagnalCenter_South_Northwest paired with this curve is checked earlier and
                    // wins if present.
                    if (Is_Center_NE_Dignl_NE_W == true)
                    {
                        rm.DiagnalAndCenetr_east_NorthWest = false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);
                        rm.CurveCenter_North_East = false;
                        rm.G_CurveCenter_North_East.SetActive(false);

                        rm.Center_NE_Dignl_NE_W = true;
                        rm.G_Center_NE_Dignl_NE_W.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_West_NorthEast == true && rm.CurveCenter_North_West == true)
                {
                    // This sits behind the DiagnalAndCenetr_South_NorthEast pairing for the same
                    // curve.
                    if (Is_Center_NW_Dignl_NW_E == true)
                    {
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);
                        rm.CurveCenter_North_West = false;
                        rm.G_CurveCenter_North_West.SetActive(false);

                        rm.Center_NW_Dignl_NW_E = true;
                        rm.G_Center_NW_Dignl_NW_E.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SE_NW == true && rm.CurveCenter_East_South == true)
                {
                    // The four diagonal–curve pairings come last among the CurveCenter_ branches.
                    // Any earlier partner of either flag that is present on the cell is merged
                    // first.
                    if (Is_Center_SE_Dignl_SE_NW == true)
                    {
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);
                        rm.CurveCenter_East_South = false;
                        rm.G_CurveCenter_East_South.SetActive(false);

                        rm.Center_SE_Dignl_SE_NW = true;
                        rm.G_Center_SE_Dignl_SE_NW.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SW_NE == true && rm.CurveCenter_Weast_South == true)
                {
                    // Diagonal_SW_NE also pairs with CurveCenter_North_East in the next branch.
                    // When both curves are set, that branch loses to this one.
                    if (Is_Center_SW_Dignl_SW_NE == true)
                    {
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);
                        rm.CurveCenter_Weast_South = false;
                        rm.G_CurveCenter_Weast_South.SetActive(false);

                        rm.Center_SW_Dignl_SW_NE = true;
                        rm.G_Center_SW_Dignl_SW_NE.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SW_NE == true && rm.CurveCenter_North_East == true)
                {
                    // If the cell also has DiagnalAndCenetr_east_NorthWest, the curve is merged
                    // with that flag above instead.
                    if (Is_Center_NE_Dignl_SW_NE == true)
                    {
                        rm.Diagonal_SW_NE = false;
                        rm.G_Diagonal_SW_NE.SetActive(false);
                        rm.CurveCenter_North_East = false;
                        rm.G_CurveCenter_North_East.SetActive(false);

                        rm.Center_NE_Dignl_SW_NE = true;
                        rm.G_Center_NE_Dignl_SW_NE.SetActive(true);
                    }
                }
                else if (rm.Diagonal_SE_NW == true && rm.CurveCenter_North_West == true)
                {
                    // The curve is taken above if DiagnalAndCenetr_South_NorthEast or
                    // DiagnalCenter_West_NorthEast is also set.
                    if (Is_Center_NW_Dignl_SE_NW == true)
                    {
                        rm.Diagonal_SE_NW = false;
                        rm.G_Diagonal_SE_NW.SetActive(false);
                        rm.CurveCenter_North_West = false;
                        rm.G_CurveCenter_North_West.SetActive(false);

                        rm.Center_NW_Dignl_SE_NW = true;
                        rm.G_Center_NW_Dignl_SE_NW.SetActive(true);
                    }
                }


                else if (rm.Straight_N_S == true && rm.CurveDiagnol_South_East_West == true)
                {
                    // CurveDiagnol_ flags first appear here, paired with a straight. Any
                    // straight–diagonal or straight–DiagnalAndCenetr_/DiagnalCenter_ pairing above
                    // outranks this one.
                    if (Is_Center_SE_SW_Strt_N_S == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.CurveDiagnol_South_East_West= false;
                        rm.G_CurveDiagnol_South_East_West.SetActive(false);

                        rm.Center_SE_SW_Strt_N_S = true;
                        rm.G_Center_SE_SW_Strt_N_S.SetActive(true);
                    }
                }
                else if (rm.Straight_N_S == true && rm.CurveDiagnol_North_East_West == true)
                {
                    // When both this curve and CurveDiagnol_South_East_West are set, the branch
                    // above merges that one and this one stays set.
                    if (Is_Center_NE_NW_Strt_N_S == true)
                    {
                        rm.Straight_N_S = false;
                        rm.G_Straight_N_S.SetActive(false);
                        rm.CurveDiagnol_North_East_West = false;
                        rm.G_CurveDiagnol_North_East_West.SetActive(false);

                        rm.Center_NE_NW_Strt_N_S = true;
                        rm.G_Center_NE_NW_Strt_N_S.SetActive(true);
                    }
                }
                else if (rm.Straight_E_W == true && rm.CurveDiagnol_West_North_South == true)
                {
                    // A cell with Straight_N_S as well never reaches the curve branches, because
                    // the first branch of the chain matches it.
                    if (Is_Center_NE_SE_Strt_E_W == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.CurveDiagnol_West_North_South = false;
                        rm.G_CurveDiagnol_West_North_South.SetActive(false);

                        rm.Center_NE_SE_Strt_E_W = true;
                        rm.G_Center_NE_SE_Strt_E_W.SetActive(true);
                    }
                }
                else if (rm.Straight_E_W == true && rm.CurveDiagnol_East_North_South == true)
                {
                    // This yields to the West_North_South pairing above when both curves are set.
                    if (Is_Center_NW_SW_Strt_E_W == true)
                    {
                        rm.Straight_E_W = false;
                        rm.G_Straight_E_W.SetActive(false);
                        rm.CurveDiagnol_East_North_South = false;
                        rm.G_CurveDiagnol_East_North_South.SetActive(false);

                        rm.Center_NW_SW_Strt_E_W = true;
                        rm.G_Center_NW_SW_Strt_E_W.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_South_NorthEast == true && rm.CurveDiagnol_South_East_West == true)
                {
                    // If Straight_N_S is also true, the straight branch above takes the curve
                    // instead.
                    if (Is_Center_SE_SW_Dignl_NW_S == true)
                    {
                        rm.DiagnalAndCenetr_South_NorthEast = false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);
                        rm.CurveDiagnol_South_East_West = false;
                        rm.G_CurveDiagnol_South_East_West.SetActive(false);

                        rm.Center_SE_SW_Dignl_NW_S = true;
                        rm.G_Center_SE_SW_Dignl_NW_S.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_South_Northwest == true && rm.CurveDiagnol_South_East_West == true)
                {
                    // This comes after the DiagnalAndCenetr_South_NorthEast pairing for the same
                    // curve.
                    if (Is_Center_SE_SW_Dignl_NE_S == true)
                    {
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);
                        rm.CurveDiagnol_South_East_West = false;
                        rm.G_CurveDiagnol_South_East_West.SetActive(false);

                        rm.Center_SE_SW_Dignl_NE_S = true;
                        rm.G_Center_SE_SW_Dignl_NE_S.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_West_NorthEast == true && rm.CurveDiagnol_West_North_South == true)
                {
                    // With Straight_E_W also set, the curve goes to the Straight_E_W branch above.
                    if (Is_Center_NE_SE_Dignl_NW_E == true)
                    {
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);
                        rm.CurveDiagnol_West_North_South = false;
                        rm.G_CurveDiagnol_West_North_South.SetActive(false);

                        rm.Center_NE_SE_Dignl_NW_E = true;
                        rm.G_Center_NE_SE_Dignl_NW_E.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_east_NorthWest == true && rm.CurveDiagnol_East_North_South == true)
                {
                    // With Straight_E_W also set, the Straight_E_W branch above claims the curve.
                    if (Is_Center_NW_SW_Dignl_NE_W == true)
                    {
                        rm.DiagnalAndCenetr_east_NorthWest = false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);
                        rm.CurveDiagnol_East_North_South = false;
                        rm.G_CurveDiagnol_East_North_South.SetActive(false);

                        rm.Center_NW_SW_Dignl_NE_W = true;
                        rm.G_Center_NW_SW_Dignl_NE_W.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_North_SouthWest == true && rm.CurveDiagnol_North_East_West == true)
                {
                    // This curve's other partners are Straight_N_S above, and
                    // DiagnalCenter_North_SouthEast and the two CurveCenter_ flags below.
                    if (Is_Center_NE_NW_Dignl_SE_N == true)
                    {
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);
                        rm.CurveDiagnol_North_East_West = false;
                        rm.G_CurveDiagnol_North_East_West.SetActive(false);

                        rm.Center_NE_NW_Dignl_SE_N = true;
                        rm.G_Center_NE_NW_Dignl_SE_N.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_North_SouthEast == true && rm.CurveDiagnol_North_East_West == true)
                {
                    // This is reached only when the DiagnalAndCenetr_North_SouthWest pairing above
                    // failed.
                    if (Is_Center_NE_NW_Dignl_SW_N == true)
                    {
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);
                        rm.CurveDiagnol_North_East_West = false;
                        rm.G_CurveDiagnol_North_East_West.SetActive(false);

                        rm.Center_NE_NW_Dignl_SW_N = true;
                        rm.G_Center_NE_NW_Dignl_SW_N.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_West_SouthEast == true && rm.CurveDiagnol_West_North_South == true)
                {
                    // If DiagnalCenter_West_NorthEast is also set, the branch two up takes the
                    // curve.
                    if (Is_Center_NE_SE_Dignl_SW_E == true)
                    {
                        rm.DiagnalAndCenetr_West_SouthEast = false;
                        rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
                        rm.CurveDiagnol_West_North_South = false;
                        rm.G_CurveDiagnol_West_North_South.SetActive(false);

                        rm.Center_NE_SE_Dignl_SW_E = true;
                        rm.G_Center_NE_SE_Dignl_SW_E.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_East_Southwest == true && rm.CurveDiagnol_East_North_South == true)
                {
                    // This sits behind the DiagnalAndCenetr_east_NorthWest pairing for the same
                    // curve.
                    if (Is_Center_NW_SW_Dignl_SE_W == true)
                    {
                        rm.DiagnalCenter_East_Southwest = false;
                        rm.G_DiagnalCenter_East_Southwest.SetActive(false);
                        rm.CurveDiagnol_East_North_South = false;
                        rm.G_CurveDiagnol_East_North_South.SetActive(false);

                        rm.Center_NW_SW_Dignl_SE_W = true;
                        rm.G_Center_NW_SW_Dignl_SE_W.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_Weast_South == true && rm.CurveDiagnol_South_East_West == true)
                {
                    // A CurveCenter_ flag joins a CurveDiagnol_ flag only after every non-curve
                    // partner of both has been ruled out. Worked case: CurveCenter_Weast_South,
                    // CurveDiagnol_South_East_West and Straight_N_S together merge the straight
                    // with the CurveDiagnol_ flag, and CurveCenter_Weast_South stays set.
                    if (Is_Center_SE_SW_Center_S_W == true)
                    {
                        rm.CurveCenter_Weast_South = false;
                        rm.G_CurveCenter_Weast_South.SetActive(false);
                        rm.CurveDiagnol_South_East_West = false;
                        rm.G_CurveDiagnol_South_East_West.SetActive(false);

                        rm.Center_SE_SW_Center_S_W = true;
                        rm.G_Center_SE_SW_Center_S_W.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_East_South == true && rm.CurveDiagnol_South_East_West == true)
                {
                    // If CurveCenter_Weast_South is also set, the branch above uses up the
                    // CurveDiagnol_ flag first.
                    if (Is_Center_SE_SW_Center_S_E == true)
                    {
                        rm.CurveCenter_East_South = false;
                        rm.G_CurveCenter_East_South.SetActive(false);
                        rm.CurveDiagnol_South_East_West = false;
                        rm.G_CurveDiagnol_South_East_West.SetActive(false);

                        rm.Center_SE_SW_Center_S_E = true;
                        rm.G_Center_SE_SW_Center_S_E.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_North_East == true && rm.CurveDiagnol_West_North_South == true)
                {
                    // CurveCenter_North_East pairs with two CurveDiagnol_ flags, and this one is
                    // checked before North_East_West.
                    if (Is_Center_NE_SE_Center_N_E == true)
                    {
                        rm.CurveCenter_North_East = false;
                        rm.G_CurveCenter_North_East.SetActive(false);
                        rm.CurveDiagnol_West_North_South = false;
                        rm.G_CurveDiagnol_West_North_South.SetActive(false);

                        rm.Center_NE_SE_Center_N_E = true;
                        rm.G_Center_NE_SE_Center_N_E.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_North_West == true && rm.CurveDiagnol_East_North_South == true)
                {
                    // This is checked before this curve's pairing with
                    // CurveDiagnol_North_East_West just below. With both set, East_North_South is
                    // used.
                    if (Is_Center_NW_SW_Center_N_W == true)
                    {
                        rm.CurveCenter_North_West = false;
                        rm.G_CurveCenter_North_West.SetActive(false);
                        rm.CurveDiagnol_East_North_South = false;
                        rm.G_CurveDiagnol_East_North_South.SetActive(false);

                        rm.Center_NW_SW_Center_N_W = true;
                        rm.G_Center_NW_SW_Center_N_W.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_North_West == true && rm.CurveDiagnol_North_East_West == true)
                {
                    // This is reached only if CurveDiagnol_East_North_South did not pair in the
                    // branch above.
                    if (Is_Center_NE_NW_Center_N_W == true)
                    {
                        rm.CurveCenter_North_West = false;
                        rm.G_CurveCenter_North_West.SetActive(false);
                        rm.CurveDiagnol_North_East_West = false;
                        rm.G_CurveDiagnol_North_East_West.SetActive(false);

                        rm.Center_NE_NW_Center_N_W = true;
                        rm.G_Center_NE_NW_Center_N_W.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_North_East == true && rm.CurveDiagnol_North_East_West == true)
                {
                    // With CurveCenter_North_West also set, the branch above takes the
                    // CurveDiagnol_ flag.
                    if (Is_Center_NE_NW_Center_N_E == true)
                    {
                        rm.CurveCenter_North_East = false;
                        rm.G_CurveCenter_North_East.SetActive(false);
                        rm.CurveDiagnol_North_East_West = false;
                        rm.G_CurveDiagnol_North_East_West.SetActive(false);

                        rm.Center_NE_NW_Center_N_E = true;
                        rm.G_Center_NE_NW_Center_N_E.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_East_South == true && rm.CurveDiagnol_West_North_South == true)
                {
                    // If CurveDiagnol_South_East_West is also set, the earlier
                    // CurveCenter_East_South pairing wins.
                    if (Is_Center_NE_SE_Center_S_E == true)
                    {
                        rm.CurveCenter_East_South = false;
                        rm.G_CurveCenter_East_South.SetActive(false);
                        rm.CurveDiagnol_West_North_South = false;
                        rm.G_CurveDiagnol_West_North_South.SetActive(false);

                        rm.Center_NE_SE_Center_S_E = true;
                        rm.G_Center_NE_SE_Center_S_E.SetActive(true);
                    }
                }
                else if (rm.CurveCenter_Weast_South == true && rm.CurveDiagnol_East_North_South == true)
                {
                    // This is the last curve pairing. With CurveDiagnol_South_East_West also set,
                    // the first curve-with-curve branch wins.
                    if (Is_Center_NW_SW_Center_S_W == true)
                    {
                        rm.CurveCenter_Weast_South = false;
                        rm.G_CurveCenter_Weast_South.SetActive(false);
                        rm.CurveDiagnol_East_North_South = false;
                        rm.G_CurveDiagnol_East_North_South.SetActive(false);

                        rm.Center_NW_SW_Center_S_W = true;
                        rm.G_Center_NW_SW_Center_S_W.SetActive(true);
                    }
                }

                else if (rm.DiagnalCenter_North_SouthEast == true && rm.DiagnalAndCenetr_South_NorthEast == true)
                {
                    // The last four branches again mix one DiagnalCenter_ and one
                    // DiagnalAndCenetr_ flag. They come after the curve groups, so a curve partner
                    // of either flag is merged first.
                    if (Is_Center_N_SW_Center_S_NW == true)
                    {
                        rm.DiagnalCenter_North_SouthEast = false;
                        rm.G_DiagnalCenter_North_SouthEast.SetActive(false);
                        rm.DiagnalAndCenetr_South_NorthEast = false;
                        rm.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);

                        rm.Center_N_SW_Center_S_NW = true;
                        rm.G_Center_N_SW_Center_S_NW.SetActive(true);
                    }
                }
                else if (rm.DiagnalCenter_West_NorthEast == true && rm.DiagnalAndCenetr_east_NorthWest == true)
                {
                    // A cell that also holds DiagnalCenter_North_SouthEast merges the two
                    // DiagnalCenter_ flags in the earlier group instead.
                    if (Is_Center_E_NW_Center_W_EN == true)
                    {
                        rm.DiagnalCenter_West_NorthEast = false;
                        rm.G_DiagnalCenter_West_NorthEast.SetActive(false);
                        rm.DiagnalAndCenetr_east_NorthWest = false;
                        rm.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);

                        rm.Center_E_NW_Center_W_EN = true;
                        rm.G_Center_E_NW_Center_W_EN.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_North_SouthWest == true && rm.DiagnalCenter_South_Northwest == true)
                {
                    // With DiagnalAndCenetr_West_SouthEast also set, the DiagnalAndCenetr_ group
                    // above merges North_SouthWest first.
                    if (Is_Center_S_EN_Center_N_SE == true)
                    {
                        rm.DiagnalAndCenetr_North_SouthWest = false;
                        rm.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);
                        rm.DiagnalCenter_South_Northwest = false;
                        rm.G_DiagnalCenter_South_Northwest.SetActive(false);

                        rm.Center_S_EN_Center_N_SE = true;
                        rm.G_Center_S_EN_Center_N_SE.SetActive(true);
                    }
                }
                else if (rm.DiagnalAndCenetr_West_SouthEast == true && rm.DiagnalCenter_East_Southwest == true && Is_Center_W_ES_Center_E_SW == true)
                {
                    // Here the gate sits in the branch condition rather than in a nested if. When
                    // it is off the chain simply ends with no change, which is the same outcome
                    // the nested form gives, since no branch follows.
                    rm.DiagnalAndCenetr_West_SouthEast = false;
                    rm.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
                    rm.DiagnalCenter_East_Southwest = false;
                    rm.G_DiagnalCenter_East_Southwest.SetActive(false);

                    rm.Center_W_ES_Center_E_SW = true;
                    rm.G_Center_W_ES_Center_E_SW.SetActive(true);
                }
            }
        }
    }

}
