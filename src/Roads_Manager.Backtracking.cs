/*
 * Switches off road pieces as the drawn path is walked back. The method finds the current,
 * previous and one-before-previous node names in the path manager's TrackNode list and stores the
 * matches in shared fields. It then reads each node's Roads_Manager and compares their BloackVal
 * numbers. The step from previous to current picks straight and diagonal pieces on the current
 * node. The same step, together with the step before it, picks curve and junction pieces on the
 * previous node. Each match clears a bool flag and deactivates the matching GameObject, and
 * nothing here turns a piece back on.
 */
using UnityEngine;

public partial class Roads_Manager : MonoBehaviour
{
    /// <summary>
    /// Needs _CurrentNode, _PreviousNode, _PrevPrevNode and NodeCount to be set before the call.
    /// Every test below is an independent if rather than an else-if, so one call can clear several
    /// pieces at once.
    /// </summary>
    public void DisablerBacktracking_Roads()
    {
        // Scans the whole list without stopping at a hit, so if two nodes share a name the later
        // one wins. A name that matches nothing leaves its field holding the object stored by an
        // earlier call.
        for (int i = 0; i < PathDraw_Manager.instance.TrackNode.Count; i++)
        {
            if (PathDraw_Manager.instance.TrackNode[i].transform.name == _CurrentNode)
            {
                Cur_Obj = PathDraw_Manager.instance.TrackNode[i];
            }
            if (PathDraw_Manager.instance.TrackNode[i].transform.name == _PreviousNode)
            {
                Prev_Obj = PathDraw_Manager.instance.TrackNode[i];
            }
            if (PathDraw_Manager.instance.TrackNode[i].transform.name == _PrevPrevNode)
            {
                PrevPrevObj = PathDraw_Manager.instance.TrackNode[i];
            }
        }
        Roads_Manager CurScr, PrevScr, PrevPrevScr;
        // The components are used directly below, so each of the three resolved objects must carry
        // a Roads_Manager.
        CurScr = Cur_Obj.GetComponent<Roads_Manager>();
        PrevScr = Prev_Obj.GetComponent<Roads_Manager>();
        PrevPrevScr = PrevPrevObj.GetComponent<Roads_Manager>();

        // A step of +1 or -1 from previous to current clears the current node's E_W straight
        // piece. The sign does not matter, which is why both tests have identical bodies.
        if (CurScr.BloackVal - PrevScr.BloackVal == 1)
        {
            CurScr.Straight_E_W = false;
            CurScr.G_Straight_E_W.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -1)
        {
            CurScr.Straight_E_W = false;
            CurScr.G_Straight_E_W.SetActive(false);
        }

       
        // Same rule for a step of +5 or -5, which maps to the N_S straight piece.
        if (CurScr.BloackVal - PrevScr.BloackVal == 5)
        {
            CurScr.Straight_N_S = false;
            CurScr.G_Straight_N_S.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -5)
        {
            CurScr.Straight_N_S = false;
            CurScr.G_Straight_N_S.SetActive(false);
        }

        // From here the previous node's pieces are chosen from two differences, and the first step
        // of the walk is (cur-prevprev) minus (cur-prev). Example: PrevPrev 6, Prev 11, Cur 12
        // gives cur-prev 1 and cur-prevprev 6, so the steps are +5 then +1. That clears
        // CurveCenter_Weast_South here, and the ±1 test above also clears the current node's
        // Straight_E_W.
        if (CurScr.BloackVal - PrevScr.BloackVal == 1 && CurScr.BloackVal - PrevPrevScr.BloackVal == 6)
        {
            PrevScr.CurveCenter_Weast_South = false;
            PrevScr.G_CurveCenter_Weast_South.SetActive(false);
        }

        // This one reads the first step directly: PrevPrev to Prev is +1 and the total is 6, so
        // Prev to Cur is +5, as in 6, 7, 12.
        if (PrevScr.BloackVal - PrevPrevScr.BloackVal == 1 && CurScr.BloackVal - PrevPrevScr.BloackVal == 6)
        {
            PrevScr.CurveCenter_North_East = false;
            PrevScr.G_CurveCenter_North_East.SetActive(false);
        }
        // Tests here come in pairs, where one is the other's walk reversed: steps (a, b) become
        // (-b, -a). For example, the +5 then +1 case reappears as -1 then -5, which gives cur-prev
        // -5 and cur-prevprev -6 and clears the same CurveCenter_Weast_South piece.
        if (CurScr.BloackVal - PrevScr.BloackVal == -1 && CurScr.BloackVal - PrevPrevScr.BloackVal == 4)
        {
            PrevScr.CurveCenter_East_South = false;
            PrevScr.G_CurveCenter_East_South.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 5 && CurScr.BloackVal - PrevPrevScr.BloackVal == 4)
        {
            PrevScr.CurveCenter_North_West = false;
            PrevScr.G_CurveCenter_North_West.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 1 && CurScr.BloackVal - PrevPrevScr.BloackVal == -4)
        {
            PrevScr.CurveCenter_North_West = false;
            PrevScr.G_CurveCenter_North_West.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -5 && CurScr.BloackVal - PrevPrevScr.BloackVal == -4)
        {
            PrevScr.CurveCenter_East_South = false;
            PrevScr.G_CurveCenter_East_South.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -1 && CurScr.BloackVal - PrevPrevScr.BloackVal == -6)
        {
            PrevScr.CurveCenter_North_East = false;
            PrevScr.G_CurveCenter_North_East.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -5 && CurScr.BloackVal - PrevPrevScr.BloackVal == -6)
        {
            PrevScr.CurveCenter_Weast_South = false;
            PrevScr.G_CurveCenter_Weast_South.SetActive(false);
        }

        
        // Steps of ±6 clear the current node's SE_NW diagonal and steps of ±4 clear its SW_NE
        // diagonal, whatever the sign.
        if (CurScr.BloackVal - PrevScr.BloackVal == 6)
        {
            CurScr.Diagonal_SE_NW = false;
            CurScr.G_Diagonal_SE_NW.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 4)
        {
            CurScr.Diagonal_SW_NE = false;
            CurScr.G_Diagonal_SW_NE.SetActive(false);
        }

        if (CurScr.BloackVal - PrevScr.BloackVal == -6)
        {
            CurScr.Diagonal_SE_NW = false;
            CurScr.G_Diagonal_SE_NW.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -4)
        {
            CurScr.Diagonal_SW_NE = false;
            CurScr.G_Diagonal_SW_NE.SetActive(false);
        }

        // The Strt_ groups run only when NodeCount exceeds 2. Each combines one step of ±1 or ±5
        // with one of ±4 or ±6, in either order. The outer test fixes the two-step total and the
        // inner test picks the last step. Example: PrevPrev 10, Prev 5, Cur 11 gives a total of 1
        // and a last step of 6, so Strt_N_Dignl_NE is cleared.
        if (NodeCount > 2 && CurScr.BloackVal - PrevPrevScr.BloackVal == 1)
        {
            if (CurScr.BloackVal - PrevScr.BloackVal == 6)
            {
                PrevScr.Strt_N_Dignl_NE = false;
                PrevScr.G_Strt_N_Dignl_NE.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == 5)
            {
                PrevScr.Strt_N_Dignl_NW = false;
                PrevScr.G_Strt_N_Dignl_NW.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == -5)
            {
                PrevScr.Strt_S_Dignl_SW = false;
                PrevScr.G_Strt_S_Dignl_SW.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == -4)
            {
                PrevScr.Strt_S_Dignl_SE = false;
                PrevScr.G_Strt_S_Dignl_SE.SetActive(false);
            }
        }
        // Total of -5, where last steps of +1, -1 or -6 mean first steps of -6, -4 or +1.
        if (NodeCount > 2 && CurScr.BloackVal - PrevPrevScr.BloackVal == -5)
        {
            if (CurScr.BloackVal - PrevScr.BloackVal == 1)
            {
                PrevScr.Strt_W_Dignl_NW = false;
                PrevScr.G_Strt_W_Dignl_NW.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == -1)
            {
                PrevScr.Strt_E_Dignl_NE = false;
                PrevScr.G_Strt_E_Dignl_NE.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == -6)
            {
                PrevScr.Strt_E_Dignl_SE = false;
                PrevScr.G_Strt_E_Dignl_SE.SetActive(false);
            }
        }

        // Same pattern for a single case, with total and last step tested in one condition: the
        // first step is +4, then +1.
        if (NodeCount > 2 && CurScr.BloackVal - PrevPrevScr.BloackVal == 5 && CurScr.BloackVal - PrevScr.BloackVal == 1)
        {
            PrevScr.Strt_W_Dignl_SW = false;
            PrevScr.G_Strt_W_Dignl_SW.SetActive(false);
        }

        // Total of -1. The inner steps differ from the +1 group: here a last step of 5 clears
        // Strt_N_Dignl_NE, while the +1 group reaches that piece with 6.
        if (NodeCount > 2 && CurScr.BloackVal - PrevPrevScr.BloackVal == -1)
        {
            if (CurScr.BloackVal - PrevScr.BloackVal == 5)
            {
                PrevScr.Strt_N_Dignl_NE = false;
                PrevScr.G_Strt_N_Dignl_NE.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == 4)
            {
                PrevScr.Strt_N_Dignl_NW = false;
                PrevScr.G_Strt_N_Dignl_NW.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == -6)
            {
                PrevScr.Strt_S_Dignl_SW = false;
                PrevScr.G_Strt_S_Dignl_SW.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == -5)
            {
                PrevScr.Strt_S_Dignl_SE = false;
                PrevScr.G_Strt_S_Dignl_SE.SetActive(false);
            }
        }
        // Total of +5. A last step of 6 means the walk began with -1, and a last step of -1 means
        // it began with +6.
        if (NodeCount > 2 && CurScr.BloackVal - PrevPrevScr.BloackVal == 5)
        {
            if (CurScr.BloackVal - PrevScr.BloackVal == 6)
            {
                PrevScr.Strt_W_Dignl_NW = false;
                PrevScr.G_Strt_W_Dignl_NW.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == 4)
            {
                PrevScr.Strt_E_Dignl_NE = false;
                PrevScr.G_Strt_E_Dignl_NE.SetActive(false);
            }
            if (CurScr.BloackVal - PrevScr.BloackVal == -1)
            {
                PrevScr.Strt_E_Dignl_SE = false;
                PrevScr.G_Strt_E_Dignl_SE.SetActive(false);
            }
        }

        // Single-case counterpart for a total of -5: first step -1, then -4.
        if (NodeCount > 2 && CurScr.BloackVal - PrevPrevScr.BloackVal == -5 && CurScr.BloackVal - PrevScr.BloackVal == -4)
        {
            PrevScr.Strt_W_Dignl_SW = false;
            PrevScr.G_Strt_W_Dignl_SW.SetActive(false);
        }



        // Two diagonal steps in a row clear the previous node's CurveDiagnol pieces. Example:
        // PrevPrev 6, Prev 12, Cur 8 gives steps +6 then -4, so cur-prev is -4 and cur-prevprev is
        // 2. The next test is the same cells walked from 8 back to 6.
        if (CurScr.BloackVal - PrevScr.BloackVal == -4 && CurScr.BloackVal - PrevPrevScr.BloackVal == 2)
        {
            PrevScr.CurveDiagnol_South_East_West = false;
            PrevScr.G_CurveDiagnol_South_East_West.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -6 && CurScr.BloackVal - PrevPrevScr.BloackVal == -2)
        {
            PrevScr.CurveDiagnol_South_East_West = false;
            PrevScr.G_CurveDiagnol_South_East_West.SetActive(false);
        }

        // Example for the ±10 totals: PrevPrev 20, Prev 14, Cur 10 gives steps -6 then -4, so
        // cur-prev is -4 and cur-prevprev is -10.
        if (CurScr.BloackVal - PrevScr.BloackVal == -4 && CurScr.BloackVal - PrevPrevScr.BloackVal == -10)
        {
            PrevScr.CurveDiagnol_East_North_South = false;
            PrevScr.G_CurveDiagnol_East_North_South.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 6 && CurScr.BloackVal - PrevPrevScr.BloackVal == 10)
        {
            PrevScr.CurveDiagnol_East_North_South = false;
            PrevScr.G_CurveDiagnol_East_North_South.SetActive(false);
        }

        if (CurScr.BloackVal - PrevScr.BloackVal == 6 && CurScr.BloackVal - PrevPrevScr.BloackVal == 2)
        {
            PrevScr.CurveDiagnol_North_East_West = false;
            PrevScr.G_CurveDiagnol_North_East_West.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 4 && CurScr.BloackVal - PrevPrevScr.BloackVal == -2)
        {
            PrevScr.CurveDiagnol_North_East_West = false;
            PrevScr.G_CurveDiagnol_North_East_West.SetActive(false);
        }

        if (CurScr.BloackVal - PrevScr.BloackVal == -6 && CurScr.BloackVal - PrevPrevScr.BloackVal == -10)
        {
            PrevScr.CurveDiagnol_West_North_South = false;
            PrevScr.G_CurveDiagnol_West_North_South.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 4 && CurScr.BloackVal - PrevPrevScr.BloackVal == 10)
        {
            PrevScr.CurveDiagnol_West_North_South = false;
            PrevScr.G_CurveDiagnol_West_North_South.SetActive(false);
        }

        // These pieces cover one ±1 or ±5 step next to one ±4 or ±6 step, and the odd totals keep
        // them apart from the Strt_ groups. Example: PrevPrev 10, Prev 11, Cur 7 gives steps +1
        // then -4, so cur-prev is -4 and cur-prevprev is -3.
        if (CurScr.BloackVal - PrevScr.BloackVal == -4 && CurScr.BloackVal - PrevPrevScr.BloackVal == -3)
        {
            PrevScr.DiagnalAndCenetr_West_SouthEast = false;
            PrevScr.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -1 && CurScr.BloackVal - PrevPrevScr.BloackVal == 3)
        {
            PrevScr.DiagnalAndCenetr_West_SouthEast = false;
            PrevScr.G_DiagnalAndCenetr_West_SouthEast.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 6 && CurScr.BloackVal - PrevPrevScr.BloackVal == 7)
        {
            PrevScr.DiagnalCenter_West_NorthEast = false;
            PrevScr.G_DiagnalCenter_West_NorthEast.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -1 && CurScr.BloackVal - PrevPrevScr.BloackVal == -7)
        {
            PrevScr.DiagnalCenter_West_NorthEast = false;
            PrevScr.G_DiagnalCenter_West_NorthEast.SetActive(false);
        }

        // Totals of ±9 and ±11 pair a ±5 step with a ±4 or ±6 step. The last step, not just the
        // total, picks the piece: 5 with 9 clears DiagnalCenter_North_SouthEast, while 4 with 9
        // clears DiagnalCenter_South_Northwest.
        if (CurScr.BloackVal - PrevScr.BloackVal == 5 && CurScr.BloackVal - PrevPrevScr.BloackVal == 9)
        {
            PrevScr.DiagnalCenter_North_SouthEast = false;
            PrevScr.G_DiagnalCenter_North_SouthEast.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -4 && CurScr.BloackVal - PrevPrevScr.BloackVal == -9)
        {
            PrevScr.DiagnalCenter_North_SouthEast = false;
            PrevScr.G_DiagnalCenter_North_SouthEast.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 5 && CurScr.BloackVal - PrevPrevScr.BloackVal == 11)
        {
            PrevScr.DiagnalAndCenetr_North_SouthWest = false;
            PrevScr.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -6 && CurScr.BloackVal - PrevPrevScr.BloackVal == -11)
        {
            PrevScr.DiagnalAndCenetr_North_SouthWest = false;
            PrevScr.G_DiagnalAndCenetr_North_SouthWest.SetActive(false);
        }

        if (CurScr.BloackVal - PrevScr.BloackVal == 6 && CurScr.BloackVal - PrevPrevScr.BloackVal == 11)
        {
            PrevScr.DiagnalAndCenetr_South_NorthEast = false;
            PrevScr.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -5 && CurScr.BloackVal - PrevPrevScr.BloackVal == -11)
        {
            PrevScr.DiagnalAndCenetr_South_NorthEast = false;
            PrevScr.G_DiagnalAndCenetr_South_NorthEast.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 4 && CurScr.BloackVal - PrevPrevScr.BloackVal == 9)
        {
            PrevScr.DiagnalCenter_South_Northwest = false;
            PrevScr.G_DiagnalCenter_South_Northwest.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -5 && CurScr.BloackVal - PrevPrevScr.BloackVal == -9)
        {
            PrevScr.DiagnalCenter_South_Northwest = false;
            PrevScr.G_DiagnalCenter_South_Northwest.SetActive(false);
        }

        // Example: PrevPrev 5, Prev 11, Cur 12 gives steps +6 then +1, so cur-prev is 1 and
        // cur-prevprev is 7, and DiagnalCenter_East_Southwest is cleared.
        if (CurScr.BloackVal - PrevScr.BloackVal == 1 && CurScr.BloackVal - PrevPrevScr.BloackVal == 7)
        {
            PrevScr.DiagnalCenter_East_Southwest = false;
            PrevScr.G_DiagnalCenter_East_Southwest.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == -6 && CurScr.BloackVal - PrevPrevScr.BloackVal == -7)
        {
            PrevScr.DiagnalCenter_East_Southwest = false;
            PrevScr.G_DiagnalCenter_East_Southwest.SetActive(false);
        }
        // A total of -3 with a last step of +1 means a first step of -4, as in 12, 8, 9. The test
        // after it is that walk reversed, 9, 8, 12, which gives cur-prev 4 and cur-prevprev 3.
        if (CurScr.BloackVal - PrevScr.BloackVal == 1 && CurScr.BloackVal - PrevPrevScr.BloackVal == -3)
        {
            PrevScr.DiagnalAndCenetr_east_NorthWest = false;
            PrevScr.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);
        }
        if (CurScr.BloackVal - PrevScr.BloackVal == 4 && CurScr.BloackVal - PrevPrevScr.BloackVal == 3)
        {
            PrevScr.DiagnalAndCenetr_east_NorthWest = false;
            PrevScr.G_DiagnalAndCenetr_east_NorthWest.SetActive(false);
        }
    }
}
