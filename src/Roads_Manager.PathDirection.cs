/*
 * Appends one direction label to PathDraw_Manager.instance.Directions, based on the last three
 * nodes of a drawn track. PathDirection_Getter looks up the current, previous and
 * one-before-previous node objects by name in the shared TrackNode list. It reads the BloackVal of
 * the Roads_Manager on each and works only with integer differences between those values. The
 * one-step difference from previous to current picks a straight or diagonal label. The two-step
 * difference from the node before that, paired with the one-step difference, can then swap that
 * label for a turning one. The method reads _CurrentNode, _PreviousNode, _PrevPrevNode and
 * NodeCount as they stand at call time and writes the Cur_Obj, Prev_Obj and PrevPrevObj fields.
 */
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.EventSystems;

public partial class Roads_Manager : MonoBehaviour {
	
	//Nodes
	public void PathDirection_Getter(){
		// Runs only when NodeCount exceeds 2, since the turn checks below need a node before the
		// previous one; with 2 or fewer the call adds nothing.
		if(NodeCount > 2)
		{
			// Scans the whole list without stopping early, so if two track nodes share a name, the
			// later one in the list is kept. A name with no match leaves its field holding
			// whatever object an earlier call stored there.
			for(int i =0; i < PathDraw_Manager.instance.TrackNode.Count; i ++)
			{
				// Nodes are matched by transform name alone, so the stored node names must equal
				// the object names in TrackNode exactly.
				if(PathDraw_Manager.instance.TrackNode[i].transform.name == _CurrentNode){
					Cur_Obj = PathDraw_Manager.instance.TrackNode[i];
				}
				if(PathDraw_Manager.instance.TrackNode[i].transform.name == _PreviousNode){
					Prev_Obj = PathDraw_Manager.instance.TrackNode[i];
				}
				if(PathDraw_Manager.instance.TrackNode[i].transform.name == _PrevPrevNode){
					PrevPrevObj = PathDraw_Manager.instance.TrackNode[i];
				}

			}

			// Each found object has to carry a Roads_Manager, because only its BloackVal is used
			// from here on; every test below compares differences of these integers, not
			// positions.
			Roads_Manager Cur_Road = Cur_Obj.GetComponent<Roads_Manager>();
			Roads_Manager Prev_Road = Prev_Obj.GetComponent<Roads_Manager>();
			Roads_Manager PrevPrev_Road = PrevPrevObj.GetComponent<Roads_Manager>();

			// Cur minus Prev selects at most one of eight labels, because ±1, ±4, ±5 and ±6 are
			// distinct values; for example Prev 7 and Cur 8 give 1 and add "L_R". Any other
			// difference, such as 0 or 2, adds nothing here.
			if(( Cur_Road.BloackVal - Prev_Road.BloackVal) == 1){
				PathDraw_Manager.instance.Directions.Add("L_R");
			}
			if((Cur_Road.BloackVal - Prev_Road.BloackVal) == -1){
				PathDraw_Manager.instance.Directions.Add("R_L");
			}
			// Differences of ±5 get the vertical labels and ±1 the horizontal ones; ±4 and ±6,
			// which equal one ±5 step plus or minus 1, get the diagonal labels below. Example:
			// Prev 7 and Cur 12 give 5 and add "D_U".
			if((Cur_Road.BloackVal - Prev_Road.BloackVal) == 5){
				PathDraw_Manager.instance.Directions.Add("D_U");
			}
			if((Cur_Road.BloackVal - Prev_Road.BloackVal) == -5){
				PathDraw_Manager.instance.Directions.Add("U_D");
			}
				
				// Digonol
			if((Cur_Road.BloackVal - Prev_Road.BloackVal) == 6){
				// Example: Prev 3 and Cur 9 give 6 and add "LD_RU"; going the other way, Prev 9
				// and Cur 3 give -6 and add "RU_LD".
				PathDraw_Manager.instance.Directions.Add("LD_RU");
			}
			if((Cur_Road.BloackVal - Prev_Road.BloackVal) == -6){
				PathDraw_Manager.instance.Directions.Add("RU_LD");
			}
			if((Cur_Road.BloackVal - Prev_Road.BloackVal) == 4){
				PathDraw_Manager.instance.Directions.Add("RD_LU");
			}
			if((Cur_Road.BloackVal - Prev_Road.BloackVal) == -4){
				PathDraw_Manager.instance.Directions.Add("LU_RD");
			}
			
			
				// * Curves//*
				if(((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -4 ) && ((Cur_Road.BloackVal - Prev_Road.BloackVal) == 1 )){
				// Each turn check pairs Cur minus PrevPrev with Cur minus Prev. Every pair listed
				// uses a Cur minus Prev value from the eight above, so when a pair matches, a
				// label was just added, and RemoveAt drops exactly that label before the turn
				// label takes its place. Example: PrevPrev 12, Prev 7, Cur 8 give -4 and 1, so
				// "L_R" is added and then swapped for "U_R".
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("U_R");
			}

			// No two turn checks share the same pair of differences, so at most one of them
			// matches per call, and the method adds at most one entry overall. When none matches,
			// the straight or diagonal label from above stays.
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 4)  && ((Cur_Road.BloackVal - Prev_Road.BloackVal) == 5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("R_U");
			}
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 6) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == 5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("L_U");
			}
			
			
				if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -6) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("U_L");
			}
			
			// Example: PrevPrev 2, Prev 7, Cur 8 give 6 and 1, so the "L_R" added above is
			// replaced by "D_R". PrevPrev 6, Prev 7, Cur 8 give 2 and 1, a pair no check lists, so
			// "L_R" stays.
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == 6) &&   ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == 1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("D_R");
			}
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -6) &&   ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("R_D");
			}
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 4) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("D_L");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -4) &&   ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("L_D");
			}
			
			
			// The two-step values ±3, ±7, ±9 and ±11 each equal a diagonal difference (±4 or ±6)
			// plus a straight one (±1 or ±5), so these labels pair a diagonal part with a straight
			// part. Example: PrevPrev 5, Prev 9, Cur 8 give 3 and -1, turning "R_L" into "RD_L".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 3) &&   ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RD_L");
			}
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -3) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("L_RD");
			}
			// Example: PrevPrev 1, Prev 2, Cur 8 give 7 and 6, so "LD_RU" becomes "L_RU".
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 7) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == 6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("L_RU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -7) &&   ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RU_L");
			}
			
			
			
			// Example: PrevPrev 3, Prev 7, Cur 12 give 9 and 5, so "D_U" becomes "RD_U".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == 9) &&   ((Cur_Road.BloackVal - Prev_Road.BloackVal) == 5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RD_U");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -9) &&   ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("U_RD");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 11) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == 5 ) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LD_U");
			}
			
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -11) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("U_LD");
			}
			if( (( Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 11) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == 6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("D_RU");
			}
			
			if( ( (Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -11) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RU_D");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 9)  && ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("D_LU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -9) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LU_D");
			}
			
			
			
			// Example: PrevPrev 1, Prev 7, Cur 8 give 7 and 1, so "L_R" becomes "LD_R".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 7) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  1)  ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LD_R");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -7) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("R_LD");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == 3) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("R_LU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == -3) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LU_R");
			}
			// The two-step values ±2 and ±10 each equal one diagonal difference plus another (for
			// example 6 + (-4) = 2 and 4 + 6 = 10), so both parts of these labels are diagonal.
			// Example: PrevPrev 4, Prev 10, Cur 6 give 2 and -4, so "LU_RD" becomes "LD_RD".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == 2) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LD_RD");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == -2) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RD_LD");
			}
			
			// Example: PrevPrev 0, Prev 4, Cur 10 give 10 and 6, so "LD_RU" becomes "RD_RU".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 10) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == 6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RD_RU");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == -10) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RU_RD");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == 10) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LD_LU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -10) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LU_LD");
			}
			
			
			// Example: PrevPrev 6, Prev 2, Cur 8 give 2 and 6, so "LD_RU" becomes "LU_RU".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 2) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == 6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LU_RU");
			}
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == -2) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == 4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RU_LU");
			}
			// The two-step values ±5 and ±1 also arise as a diagonal difference plus a straight
			// one (for example -4 + -1 = -5 and -4 + 5 = 1), which is why they appear in turn
			// checks as well as in straight ones. Example: PrevPrev 13, Prev 9, Cur 8 give -5 and
			// -1, so "R_L" becomes "LU_L".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal)  == -5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  -1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LU_L");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  ==  4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("L_LU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  -6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("L_LD");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  -1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LD_L");
			}
			
			// Example: PrevPrev 7, Prev 3, Cur 8 give 1 and 5, so "D_U" becomes "LU_U".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LU_U");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("U_LU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == 6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("U_RU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RU_U");
			}
			
			// Example: PrevPrev 7, Prev 13, Cur 8 give 1 and -5, so "U_D" becomes "LD_D".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("LD_D");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("D_LD");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == -4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("D_RD");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -1) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) == -5) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RD_D");
			}

			// Example: PrevPrev 3, Prev 2, Cur 8 give 5 and 6, so "LD_RU" becomes "R_RU".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal)  == 6) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("R_RU");
			}
			
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  1) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RU_R");
			}
			// The two-step value 5 appears here with 4, -1, 6 and 1, so the one-step difference
			// alone decides which of those checks fires. 5 with 1, as in PrevPrev 3, Prev 7, Cur
			// 8, gives "RD_R".
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == 5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  1) ){
			PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("RD_R");
			}
			
			// Example: PrevPrev 13, Prev 12, Cur 8 give -5 and -4, so "LU_RD" becomes "R_RD".
			// After this last check the list holds one new label from this call. It holds none if
			// Cur minus Prev matched none of the eight one-step values.
			if( ((Cur_Road.BloackVal - PrevPrev_Road.BloackVal) == -5) &&  ((Cur_Road.BloackVal - Prev_Road.BloackVal) ==  -4) ){
				PathDraw_Manager.instance.Directions.RemoveAt(PathDraw_Manager.instance.Directions.Count-1);
				PathDraw_Manager.instance.Directions.Add("R_RD");
			}
			
		}
	}	
}
