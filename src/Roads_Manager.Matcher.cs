/*
 * Marks the link to one named neighbor node as a crossroads, or leaves it unmarked, by writing
 * fields of the static PathDraw_Manager.instance, which every caller of Matcher shares. Matcher
 * finds the neighbor's GameObject by name and reads its Roads_Manager flags and its
 * Raycaster.Counter. When the counter is exactly 2, it walks a long ordered else-if chain that
 * compares the neighbor's flags with this node's Is_ flags, and it sets the crossroads fields only
 * when no condition matches. When the counter is above 2, it sets them without looking at any
 * flags. Nothing is returned, so the outcome is visible only through those singleton fields.
 */
using UnityEngine;

public partial class Roads_Manager : MonoBehaviour
{
    /// <summary>
    /// Takes the GameObject name of a neighbor node. When NodeCount is 0 or 1, or the neighbor's
    /// Counter is below 2, neither block below runs, and the PathDraw_Manager fields keep whatever
    /// values they already had. For example, NodeCount 2 with Counter 3 also changes nothing: the
    /// first block needs a Counter of exactly 2, and the second needs NodeCount above 2.
    /// </summary>
    public void Matcher(string nodeName)
    {
        // GameObject.Find matches only active objects by exact name and returns null when none
        // matches. A name that does not resolve therefore throws NullReferenceException here,
        // before any flag is read or written. The object must also carry a Roads_Manager, because
        // every branch of the chain reads that component's flags.
        Roads_Manager Other_Neighbor = GameObject.Find(nodeName).GetComponent<Roads_Manager>();

        // The && short-circuits, so when NodeCount is 1 or less the second lookup and the
        // Raycaster read are skipped. Only a Counter of exactly 2 enters the matching chain;
        // larger counts are handled by the separate block at the end.
        if (NodeCount > 1 && GameObject.Find(nodeName).GetComponent<Raycaster>().Counter == 2)
        {
            // Every neighbor condition in this chain parses as (A && B) || C, because && binds
            // tighter than ||. A branch is taken when the neighbor has both paired flags set, or
            // has the single combined flag set. For example, with Straight_E_W true, Straight_N_S
            // false and Straight_N_E_W_S true, the pair fails but C passes, so this branch is
            // entered.
            if (Other_Neighbor.Straight_E_W && Other_Neighbor.Straight_N_S || Other_Neighbor.Straight_N_E_W_S)
            {
                // The chain is ordered: the first neighbor condition that holds wins, and no later
                // condition is evaluated. Entering any branch, whatever its inner Is_ test gives,
                // keeps control away from the final else. So a matched neighbor leaves the
                // crossroads fields untouched, and reordering branches changes which branch claims
                // a neighbor that has several flags set.
                if (Is_Straight_N_E_W_S)
                {
                }
            }

            else if (Other_Neighbor.Straight_N_S && Other_Neighbor.DiagnalCenter_West_NorthEast || Other_Neighbor.Strt_NWS_Dignl_NE)
            {
                // Each branch pairs a neighbor condition with the Is_ flag of this node that
                // carries the same suffix, here Strt_NWS_Dignl_NE and Is_Strt_NWS_Dignl_NE. A new
                // pairing must follow this pattern and sit above the final else, or it never takes
                // part.
                if (Is_Strt_NWS_Dignl_NE)
                {
                }
            }

            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.Diagonal_SE_NW|| Other_Neighbor.Strt_EW_Dignl_NE_SW)
            {
                if (Is_Strt_EW_Dignl_NE_SW)
                {
                }
            }

            else if (Other_Neighbor.Straight_N_S && Other_Neighbor.Diagonal_SW_NE|| Other_Neighbor.Strt_NS_Dignl_NW_SE)
            {
                if (Is_Strt_NS_Dignl_NW_SE)
                {

                }
            }

            //Dignl connection
            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.Diagonal_SW_NE || Other_Neighbor.Diagonal_N_E_W_S)
            {
                // Worked case: a neighbor with only Diagonal_SE_NW and Diagonal_SW_NE set fails
                // every earlier branch, because each of them needs a Straight flag or its own
                // combined flag. It stops at this branch.
                if (Is_Diagonal_N_E_W_S)
                {

                }
            }

            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.DiagnalAndCenetr_east_NorthWest || Other_Neighbor.Strt_E_Dignl_NW_NE_SW)
            {
                // Other_Neighbor's flags and the Is_ flags belong to the neighbor's Roads_Manager
                // and to this one. If nodeName resolves to this node's own object, both sides read
                // the same instance.
                if (Is_Strt_E_Dignl_NW_NE_SW )
                {

                }

            }

            else if (Other_Neighbor.Diagonal_SW_NE && Other_Neighbor.DiagnalAndCenetr_North_SouthWest || Other_Neighbor.Strt_N_Dignl_NW_SW_SE)
            {
                if (Is_Strt_N_Dignl_NW_SW_SE )
                {

                }

            }

            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.DiagnalAndCenetr_West_SouthEast || Other_Neighbor.Strt_W_Dignl_NE_SE_SW)
            {
                if (Is_Strt_W_Dignl_NE_SE_SW )
                {

                }
            }

            else if (Other_Neighbor.Diagonal_SW_NE && Other_Neighbor.DiagnalAndCenetr_South_NorthEast || Other_Neighbor.Strt_S_Dignl_NW_NE_SE)
            {
                if (Is_Strt_S_Dignl_NW_NE_SE )
                {

                }

            }

            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.DiagnalAndCenetr_North_SouthWest || Other_Neighbor.Strt_NEW_Dignl_SW)
            {
                if (Is_Strt_NEW_Dignl_SW )
                {

                }

            }
            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.DiagnalAndCenetr_North_SouthWest || Other_Neighbor.Strt_NEW_Dignl_SW ) 
            {
                if (Is_Strt_NEW_Dignl_SW)
                {

                }
            }
            else if (Other_Neighbor.Straight_N_S && Other_Neighbor.DiagnalAndCenetr_West_SouthEast || Other_Neighbor.Strt_NWS_Dignl_SE)
            {
                if (Is_Strt_NWS_Dignl_SE)
                {

                }
            }
            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.DiagnalAndCenetr_South_NorthEast || Other_Neighbor.Strt_WES_Dignl_NE)
            {
                if (Is_Strt_WES_Dignl_NE)
                {

                }
            }
            else if (Other_Neighbor.Straight_N_S && Other_Neighbor.DiagnalAndCenetr_east_NorthWest || Other_Neighbor.Strt_NES_Dignl_NW)
            {
                if (Is_Strt_NES_Dignl_NW)
                {

                }
            }
            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.Diagonal_SW_NE || Other_Neighbor.Strt_EW_Dignl_NW_SE)
            {
                // A neighbor with Straight_E_W and Diagonal_SE_NW set has already been claimed by
                // the earlier Straight_E_W && Diagonal_SE_NW branch. This branch needs
                // Diagonal_SW_NE as the partner of Straight_E_W.
                if (Is_Strt_EW_Dignl_NW_SE)
                {

                }
            }
            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.Straight_N_S || Other_Neighbor.Strt_NS_Dignl_NE_SW)
            {
                if (Is_Strt_NS_Dignl_NE_SW)
                {

                }
            }
            else if (Other_Neighbor.Diagonal_SW_NE && Other_Neighbor.DiagnalCenter_East_Southwest || Other_Neighbor.Strt_E_Dignl_NW_SW_SE)
            {
                if (Is_Strt_E_Dignl_NW_SW_SE)
                {

                }
            }
            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.DiagnalCenter_North_SouthEast || Other_Neighbor.Strt_N_Dignl_NE_SW_SE)
            {
                if (Is_Strt_N_Dignl_NE_SW_SE )
                {

                }
            }
            else if (Other_Neighbor.Diagonal_SW_NE && Other_Neighbor.DiagnalCenter_West_NorthEast || Other_Neighbor.Strt_W_Dignl_NE_NW_SE)
            {
                if (Is_Strt_W_Dignl_NE_NW_SE )
                {

                }
            }
            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.DiagnalCenter_South_Northwest || Other_Neighbor.Strt_S_Dignl_NW_NE_SW)
            {
                if (Is_Strt_S_Dignl_NW_NE_SW )
                {

                }
            }
            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.DiagnalCenter_North_SouthEast || Other_Neighbor.Strt_NEW_Dignl_SE )
            {
                if (Is_Strt_NEW_Dignl_SE)
                {

                }
            }

            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.DiagnalCenter_South_Northwest || Other_Neighbor.Strt_WES_Dignl_NW )
            {
                if (Is_Strt_WES_Dignl_NW)
                {

                }
            }

            else if (Other_Neighbor.Straight_N_S && Other_Neighbor.DiagnalCenter_East_Southwest || Other_Neighbor.Strt_NES_Dignl_SW)
            {
                if (Is_Strt_NES_Dignl_SW)
                {

                }

            }

            else if (Other_Neighbor.DiagnalAndCenetr_North_SouthWest && Other_Neighbor.DiagnalAndCenetr_east_NorthWest || Other_Neighbor.Strt_N_E_Dignl_NW_SW )
            {
                // Here the pairs join two DiagnalAndCenetr flags. Because earlier branches are
                // tested first, a neighbor that also has Straight_E_W set alongside
                // DiagnalAndCenetr_North_SouthWest stops at the earlier Straight_E_W branch and
                // never reaches this one.
                if (Is_Strt_N_E_Dignl_NW_SW)
                {

                }
            }

            else if (Other_Neighbor.DiagnalAndCenetr_South_NorthEast && Other_Neighbor.DiagnalAndCenetr_east_NorthWest || Other_Neighbor.Strt_S_E_Dignl_NW_NE )
            {
                if (Is_Strt_S_E_Dignl_NW_NE)
                {

                }
            }
            
            else if (Other_Neighbor.DiagnalAndCenetr_West_SouthEast && Other_Neighbor.DiagnalAndCenetr_South_NorthEast || Other_Neighbor.Strt_S_W_Dignl_SE_NE)
            {
                if (Is_Strt_S_W_Dignl_SE_NE)
                {

                }
            }

            else if (Other_Neighbor.DiagnalAndCenetr_West_SouthEast && Other_Neighbor.DiagnalAndCenetr_North_SouthWest || Other_Neighbor.Strt_N_W_Dignl_SE_SW)
            {
                if (Is_Strt_N_W_Dignl_SE_SW)
                {

                }
            }
            //Dgnl Center

            else if (Other_Neighbor.DiagnalCenter_West_NorthEast && Other_Neighbor.DiagnalCenter_North_SouthEast || Other_Neighbor.Strt_N_W_Dignl_NE_SE)
            {
                // This group pairs two DiagnalCenter flags. A neighbor with
                // DiagnalCenter_West_NorthEast and Straight_N_S also set is claimed earlier, by
                // the Straight_N_S && DiagnalCenter_West_NorthEast branch near the top of the
                // chain.
                if (Is_Strt_N_W_Dignl_NE_SE)
                {

                }

            }

            else if (Other_Neighbor.DiagnalCenter_South_Northwest && Other_Neighbor.DiagnalCenter_West_NorthEast || Other_Neighbor.Strt_S_W_Dignl_NE_NW)
            {
                if (Is_Strt_S_W_Dignl_NE_NW)
                {

                }

            }

            else if (Other_Neighbor.DiagnalCenter_North_SouthEast && Other_Neighbor.DiagnalCenter_East_Southwest || Other_Neighbor.Strt_N_E_Dignl_SW_SE)
            {
                if (Is_Strt_N_E_Dignl_SW_SE)
                {

                }
            }

            else if (Other_Neighbor.DiagnalCenter_South_Northwest && Other_Neighbor.DiagnalCenter_East_Southwest || Other_Neighbor.Strt_S_E_Dignl_SW_NW)
            {
                if (Is_Strt_S_E_Dignl_SW_NW)
                {

                }

            }

            //Dgnl and Center

            else if (Other_Neighbor.DiagnalCenter_North_SouthEast && Other_Neighbor.DiagnalAndCenetr_east_NorthWest || Other_Neighbor.Dgnl_NE_W_Dignl_SW_N )
            {
                // From here each pair mixes one DiagnalCenter flag with one DiagnalAndCenetr flag.
                // The combined flag on the right of || is still enough on its own.
                if (Is_Dgnl_NE_W_Dignl_SW_N)
                {

                }
            }

            else if (Other_Neighbor.DiagnalAndCenetr_South_NorthEast && Other_Neighbor.DiagnalCenter_East_Southwest || Other_Neighbor.Dgnl_NW_S_Dignl_SE_W)
            {
                if (Is_Dgnl_NW_S_Dignl_SE_W)
                {

                }
            }

            else if (Other_Neighbor.DiagnalCenter_West_NorthEast && Other_Neighbor.DiagnalAndCenetr_North_SouthWest || Other_Neighbor.Dgnl_NW_E_Dignl_SE_N)
            {
                if (Is_Dgnl_NW_E_Dignl_SE_N)
                {

                }

            }

            else if (Other_Neighbor.DiagnalAndCenetr_West_SouthEast && Other_Neighbor.DiagnalCenter_South_Northwest || Other_Neighbor.Dgnl_SW_E_Dignl_NE_S)
            {
                if (Is_Dgnl_SW_E_Dignl_NE_S)
                {

                }
            }
            else if (Other_Neighbor.DiagnalCenter_South_Northwest && Other_Neighbor.CurveCenter_North_East || Other_Neighbor.Center_EN_Dignl_NE_S)
            {
                // From here the pairs bring in the CurveCenter flags, each combined with one
                // diagonal-type flag. A neighbor with a CurveCenter flag and no matching partner
                // or combined flag falls through to the final else.
                if (Is_Center_EN_Dignl_NE_S)
                {

                }
            }

            else if (Other_Neighbor.DiagnalAndCenetr_South_NorthEast && Other_Neighbor.CurveCenter_North_West || Other_Neighbor.Center_NW_Dignl_NW_S)
            {
                if (Is_Center_NW_Dignl_NW_S)
                {

                }
            }

            else if (Other_Neighbor.DiagnalCenter_East_Southwest && Other_Neighbor.CurveCenter_East_South || Other_Neighbor.Center_SE_Dignl_SE_W)
            {
                if (Is_Center_SE_Dignl_SE_W)
                {

                }
            }

            else if (Other_Neighbor.DiagnalCenter_North_SouthEast && Other_Neighbor.CurveCenter_Weast_South || Other_Neighbor.Center_SW_Dignl_SW_N)
            {
                if (Is_Center_SW_Dignl_SW_N)
                {

                }
            }

            else if (Other_Neighbor.DiagnalAndCenetr_West_SouthEast && Other_Neighbor.CurveCenter_Weast_South || Other_Neighbor.Center_SW_Dignl_SW_E)
            {
                if (Is_Center_SW_Dignl_SW_E)
                {

                }
            }

            else if (Other_Neighbor.DiagnalAndCenetr_North_SouthWest && Other_Neighbor.CurveCenter_East_South || Other_Neighbor.Center_SE_Dignl_SE_N)
            {
                if (Is_Center_SE_Dignl_SE_N)
                {

                }

            }

            else if (Other_Neighbor.DiagnalAndCenetr_east_NorthWest && Other_Neighbor.CurveCenter_North_East || Other_Neighbor.Center_NE_Dignl_NE_W)
            {
                if (Is_Center_NE_Dignl_NE_W)
                {

                }
            }

            else if (Other_Neighbor.DiagnalCenter_West_NorthEast && Other_Neighbor.CurveCenter_North_West || Other_Neighbor.Center_NW_Dignl_NW_E)
            {
                if (Is_Center_NW_Dignl_NW_E)
                {

                }
            }

            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.CurveCenter_East_South || Other_Neighbor.Center_SE_Dignl_SE_NW)
            {
                if (Is_Center_SE_Dignl_SE_NW)
                {

                }
            }

            else if (Other_Neighbor.Diagonal_SW_NE && Other_Neighbor.CurveCenter_Weast_South || Other_Neighbor.Center_SW_Dignl_SW_NE)
            {
                if (Is_Center_SW_Dignl_SW_NE)
                {

                }
            }

            else if (Other_Neighbor.Diagonal_SW_NE && Other_Neighbor.CurveCenter_North_East || Other_Neighbor.Center_NE_Dignl_SW_NE)
            {
                if (Is_Center_NE_Dignl_SW_NE)
                {

                }
            }

            else if (Other_Neighbor.Diagonal_SE_NW && Other_Neighbor.CurveCenter_North_West || Other_Neighbor.Center_NW_Dignl_SE_NW)
            {
                if (Is_Center_NW_Dignl_SE_NW)
                {

                }
            }

            else if (Other_Neighbor.Straight_N_S && Other_Neighbor.CurveDiagnol_South_East_West || Other_Neighbor.Center_SE_SW_Strt_N_S)
            {
                // These branches pair a Straight or diagonal flag with a CurveDiagnol flag. A
                // neighbor with Straight_N_S and CurveDiagnol_South_East_West set is claimed here
                // only if no branch above matched it first.
                if (Is_Center_SE_SW_Strt_N_S)
                {

                }
            }
            else if (Other_Neighbor.Straight_N_S && Other_Neighbor.CurveDiagnol_North_East_West || Other_Neighbor.Center_NE_NW_Strt_N_S)
            {
                if (Is_Center_NE_NW_Strt_N_S)
                {

                }
            }
            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.CurveDiagnol_West_North_South || Other_Neighbor.Center_NE_SE_Strt_E_W)
            {
                if (Is_Center_NE_SE_Strt_E_W)
                {

                }

            }
            else if (Other_Neighbor.Straight_E_W && Other_Neighbor.CurveDiagnol_East_North_South || Other_Neighbor.Center_NW_SW_Strt_E_W)
            {
                if (Is_Center_NW_SW_Strt_E_W)
                {

                }
            }
            else if (Other_Neighbor.DiagnalAndCenetr_South_NorthEast && Other_Neighbor.CurveDiagnol_South_East_West || Other_Neighbor.Center_SE_SW_Dignl_NW_S)
            {
                if (Is_Center_SE_SW_Dignl_NW_S)
                {

                }
            }
            else if (Other_Neighbor.DiagnalCenter_South_Northwest && Other_Neighbor.CurveDiagnol_South_East_West || Other_Neighbor.Center_SE_SW_Dignl_NE_S)
            {
                if (Is_Center_SE_SW_Dignl_NE_S)
                {

                }
            }
            else if (Other_Neighbor.DiagnalCenter_West_NorthEast && Other_Neighbor.CurveDiagnol_West_North_South || Other_Neighbor.Center_NE_SE_Dignl_NW_E)
            {
                if (Is_Center_NE_SE_Dignl_NW_E)
                {

                }
            }
            else if (Other_Neighbor.DiagnalAndCenetr_east_NorthWest && Other_Neighbor.CurveDiagnol_East_North_South || Other_Neighbor.Center_NW_SW_Dignl_NE_W)
            {
                if (Is_Center_NW_SW_Dignl_NE_W)
                {

                }
            }
            else if (Other_Neighbor.DiagnalAndCenetr_North_SouthWest && Other_Neighbor.CurveDiagnol_North_East_West || Other_Neighbor.Center_NE_NW_Dignl_SE_N)
            {
                if (Is_Center_NE_NW_Dignl_SE_N)
                {

                }
            }
            else if (Other_Neighbor.DiagnalCenter_North_SouthEast && Other_Neighbor.CurveDiagnol_North_East_West || Other_Neighbor.Center_NE_NW_Dignl_SW_N)
            {
                if (Is_Center_NE_NW_Dignl_SW_N)
                {

                }
            }
            else if (Other_Neighbor.DiagnalAndCenetr_West_SouthEast && Other_Neighbor.CurveDiagnol_West_North_South || Other_Neighbor.Center_NE_SE_Dignl_SW_E)
            {
                if (Is_Center_NE_SE_Dignl_SW_E)
                {

                }
            }
            else if (Other_Neighbor.DiagnalCenter_East_Southwest && Other_Neighbor.CurveDiagnol_East_North_South || Other_Neighbor.Center_NW_SW_Dignl_SE_W)
            {
                if (Is_Center_NW_SW_Dignl_SE_W)
                {

                }

            }

            // Crvecenter to crvedignal 

            else if (Other_Neighbor.CurveCenter_Weast_South && Other_Neighbor.CurveDiagnol_South_East_West || Other_Neighbor.Center_SE_SW_Center_S_W)
            {
                // These branches pair a CurveCenter flag with a CurveDiagnol flag. Neither flag
                // appears in a branch above together with the other, so a neighbor that has just
                // these two set reaches this group.
                if (Is_Center_SE_SW_Center_S_W)
                {

                }
            }

            else if (Other_Neighbor.CurveCenter_East_South && Other_Neighbor.CurveDiagnol_South_East_West || Other_Neighbor.Center_SE_SW_Center_S_E )
            {
                if (Is_Center_SE_SW_Center_S_E)
                {

                }
            }
            else if (Other_Neighbor.CurveCenter_North_East && Other_Neighbor.CurveDiagnol_West_North_South || Other_Neighbor.Center_NE_SE_Center_N_E)
            {
                if (Is_Center_NE_SE_Center_N_E)
                {

                }
            }
            else if (Other_Neighbor.CurveCenter_North_West && Other_Neighbor.CurveDiagnol_East_North_South || Other_Neighbor.Center_NW_SW_Center_N_W)
            {
                if (Is_Center_NW_SW_Center_N_W)
                {

                }
            }
            else if (Other_Neighbor.CurveCenter_North_West && Other_Neighbor.CurveDiagnol_North_East_West || Other_Neighbor.Center_NE_NW_Center_N_W )
            {
                
                if (Is_Center_NE_NW_Center_N_W)
                {

                }
            }
            else if (Other_Neighbor.CurveCenter_North_East && Other_Neighbor.CurveDiagnol_North_East_West || Other_Neighbor.Center_NE_NW_Center_N_E)
            {
                if (Is_Center_NE_NW_Center_N_E)
                {

                }
            }
            else if (Other_Neighbor.CurveCenter_East_South && Other_Neighbor.CurveDiagnol_West_North_South || Other_Neighbor.Center_NE_SE_Center_S_E )
            {
                if (Is_Center_NE_SE_Center_S_E)
                {

                }
            }
            else if (Other_Neighbor.CurveCenter_Weast_South && Other_Neighbor.CurveDiagnol_East_North_South || Other_Neighbor.Center_NW_SW_Center_S_W)
            {
                if (Is_Center_NW_SW_Center_S_W)
                {

                }

            }

            else if (Other_Neighbor.DiagnalCenter_North_SouthEast && Other_Neighbor.DiagnalAndCenetr_South_NorthEast || Other_Neighbor.Center_N_SW_Center_S_NW)
            {
                // The last group pairs a DiagnalCenter flag with a DiagnalAndCenetr flag, in the
                // combinations the earlier mixed group did not cover.
                if (Is_Center_N_SW_Center_S_NW)
                {

                }
            }

            else if (Other_Neighbor.DiagnalCenter_West_NorthEast && Other_Neighbor.DiagnalAndCenetr_east_NorthWest || Other_Neighbor.Center_E_NW_Center_W_EN)
            {
                if (Is_Center_E_NW_Center_W_EN)
                {

                }
            }
           
            else if (Other_Neighbor.DiagnalAndCenetr_North_SouthWest && Other_Neighbor.DiagnalCenter_South_Northwest || Other_Neighbor.Center_S_EN_Center_N_SE)
            {
                if (Is_Center_S_EN_Center_N_SE)
                {

                }
            }
            else if (Other_Neighbor.DiagnalAndCenetr_West_SouthEast && Other_Neighbor.DiagnalCenter_East_Southwest || Other_Neighbor.Center_W_ES_Center_E_SW)
            {
                // This is the last matching branch. A neighbor that satisfies none of the
                // conditions above falls to the else, for example one with only Straight_E_W set
                // and no partner flag or combined flag.
                if (Is_Center_W_ES_Center_E_SW)
                {

                }
            }

            else
            {
                // Falling through sets IsCrossroads and clears IscrossroadCallOne on the shared
                // singleton. IsnotCrossroad is not written on this path, unlike in the
                // Counter-above-2 block.
                PathDraw_Manager.instance.IsCrossroads = true;
                PathDraw_Manager.instance.IscrossroadCallOne = false;
            }
        }

        // This is a separate if, not part of the chain, so it is tested after the block above on
        // every call. It does its own lookup and needs NodeCount above 2 rather than above 1. With
        // a Counter of 2 this test fails, so for a given Counter value only one of the two blocks
        // can write the fields.
        if (NodeCount > 2 && GameObject.Find(nodeName).GetComponent<Raycaster>().Counter > 2)
        {
            // In this case IsCrossroads and IsnotCrossroad are both set to true, so code reading
            // them cannot treat the two fields as opposites.
            PathDraw_Manager.instance.IsCrossroads = true;
            PathDraw_Manager.instance.IsnotCrossroad = true;
            // IscrossroadCallOne is cleared on both paths that set IsCrossroads, whichever block
            // takes the call.
            PathDraw_Manager.instance.IscrossroadCallOne = false;
        }
    }
}
