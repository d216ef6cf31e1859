/*
 * Chooses which road piece a track node shows by comparing it with the node before it and a second
 * point on the drawn path. Checker finds those three nodes by name in
 * PathDraw_Manager.instance.TrackNode, takes their Roads_Manager components, and runs a long
 * series of independent rule blocks. Each block needs certain flags to be true on the current and
 * previous tiles, plus exact BloackVal differences from the previous and second tiles. A matching
 * block switches a group of the current tile's flags and their paired G_ objects off, switches one
 * flag and its object on, and writes a label into PathDraw_Manager.instance.Directions[0]. No two
 * blocks test the same pair of offsets and BloackVal is never written here, so in one call at most
 * one block changes anything.
 */
using UnityEngine . UI ; 
using UnityEngine ; 
using System . Collections ; 
using System . Collections . Generic ; 
using System . Linq ; 
using System . IO ; 
using UnityEngine . SceneManagement ; 

public partial class Roads_Manager : MonoBehaviour {
	/// <summary>
	/// Shares state through fields: it reads _CurrentNode and _PreviousNode, and it overwrites
	/// _Secondpoint, Cur_Obj, Prev_Obj and Second_Obj on every call. The method returns nothing;
	/// its only results are flag and object changes on the current tile's Roads_Manager and the
	/// label in Directions[0]. Flags on the previous tile are only read, and so are flags on the
	/// second tile. The second tile's BloackVal is the only value read from it.
	/// </summary>
	void Checker ( ) {
		// The second point is taken from entry 2 of Point, so Point must hold at least three
		// entries, or the indexer throws before anything else runs. The entry is compared with
		// node names below, which makes it the name of a node and not a position.
		_Secondpoint = PathDraw_Manager . instance . Point [ 2 ] ;
		// Scans every node with no early exit, so all three lookups finish in one pass. One node
		// can satisfy more than one name test. For example, if _CurrentNode and _Secondpoint name
		// the same node, Cur_Obj and Second_Obj become the same object.
		for ( int i = 0 ; i < PathDraw_Manager . instance . TrackNode . Count ; i ++ ) {
			// A later node with the same name overwrites an earlier match, so with duplicate names
			// the last one in the list wins. If no name matches, Cur_Obj keeps the object from an
			// earlier call, or stays unset on the first call.
			if ( PathDraw_Manager . instance . TrackNode [ i ] . transform . name == _CurrentNode ) { Cur_Obj = PathDraw_Manager . instance . TrackNode [ i ] ; }
			if ( PathDraw_Manager . instance . TrackNode [ i ] . transform . name == _PreviousNode ) { Prev_Obj = PathDraw_Manager . instance . TrackNode [ i ] ; }
			if ( PathDraw_Manager . instance . TrackNode [ i ] . transform . name == _Secondpoint ) { Second_Obj = PathDraw_Manager . instance . TrackNode [ i ] ; }
		}
		// GetComponent returns null when the object has no Roads_Manager. Every rule block below
		// reads flags from these three references without a null check, so each of the three nodes
		// must carry this component.
		Roads_Manager _CurentPrechecker = Cur_Obj . GetComponent < Roads_Manager > ( ) ;
		Roads_Manager _currentPreviousPrechecker = Prev_Obj . GetComponent < Roads_Manager > ( ) ;
		Roads_Manager _currentSecondPrechecker = Second_Obj . GetComponent < Roads_Manager > ( ) ;

		// This is the first rule block, and every block after it has the same shape. The outer
		// test needs one of six listed flags true on the current tile and one of seven true on the
		// previous tile. The blocks are plain ifs, not else-ifs, so every block is evaluated even
		// after an earlier one has rewritten the current tile's flags.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_West_NorthEast ) && ( _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast ) ) {
			// Offsets are compared by exact equality with float literals, so a BloackVal that is
			// off by any fraction matches nothing. Example: current 12, previous 7, second 11
			// gives 12−7=5 and 12−11=1, so this body runs and no other body can.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 1f ) {
				// Each flag is changed together with its G_ object so that the stored state and
				// the visible piece agree. These flags are read again when this tile is the
				// previous tile of a later check.
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				// CurveCenter_East_South is not part of this block's outer test. It is switched on
				// only after the six tested flags have been cleared. Flags outside that cleared
				// group, such as the diagonal ones, keep whatever value they had.
				_CurentPrechecker . CurveCenter_East_South = true ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( true ) ;
				// Only index 0 of Directions is written by this method. When no block fires, it
				// keeps the label stored by an earlier call.
				PathDraw_Manager . instance . Directions [ 0 ] = "D_L" ;
			}
		}
		// This block mirrors the first one in the other direction along the previous-tile axis.
		// Its current-tile test includes CurveCenter_East_South, which is the flag the first block
		// switches on, and it switches CurveCenter_North_East on instead.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_West_NorthEast ) && ( _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast ) ) {
			// Needs previous five above and second one below. Example: current 7, previous 12,
			// second 6 gives 7−12=−5 and 7−6=1, so the body runs and stores "U_L".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = true ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "U_L" ;
			}
		}
		// Uses the same previous-tile flag set as the first block, but tests a different group of
		// current-tile flags, the ones this body clears.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest ) && ( _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . Strt_N_Dignl_NE ) ) {
			// Example: current 12, previous 7, second 13 gives 5 and −1. Only the second offset's
			// sign differs from the first block, so the two blocks can never both fire.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				// CurveCenter_Weast_South, spelled exactly this way throughout, is the flag
				// switched on here. The label written is "D_R".
				_CurentPrechecker . CurveCenter_Weast_South = true ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "D_R" ;
			}
		}
		// Tests the same current-tile group as the block above, except that
		// CurveCenter_Weast_South takes the place of CurveCenter_North_West. It then clears that
		// group and turns CurveCenter_North_West on.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest ) && ( _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . DiagnalCenter_South_Northwest ) ) {
			// Example: current 7, previous 12, second 8 gives −5 and −1, so CurveCenter_North_West
			// is switched on and "U_R" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = true ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "U_R" ;
			}
		}
		// This current-tile test lists eight flags, including DiagnalAndCenetr_West_SouthEast and
		// DiagnalCenter_West_NorthEast, and the body clears all eight of them. Here the
		// previous-tile offset is the ±1 one and the second-tile offset is the ±5 one, the reverse
		// of the blocks above.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_West_NorthEast ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . Strt_W_Dignl_SW ) ) {
			// Example: current 12, previous 11, second 7 gives 1 and 5. The pair (1,5) differs
			// from the first block's (5,1) only in order, so the two never overlap.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				// This block switches on the same flag as the first block, CurveCenter_East_South,
				// but after a different cleared group and with the label "L_D".
				_CurentPrechecker . CurveCenter_East_South = true ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "L_D" ;
			}
		}
		// The previous-tile set here names flags such as Straight_E_W and the Strt_E variants.
		// This is the same previous set used by the later blocks that accept −1 as the previous
		// offset.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . DiagnalCenter_South_Northwest ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast ) ) {
			// Example: current 12, previous 13, second 7 gives −1 and 5, so
			// CurveCenter_Weast_South is switched on and "R_D" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = true ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "R_D" ;
			}
		}
		// CurveCenter_North_East is tested on the current tile and then cleared.
		// CurveCenter_North_West is switched on in its place.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast ) ) {
			// Example: current 12, previous 13, second 17 gives −1 and −5. Both offsets are
			// negative, so the current value is below both neighbours.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				// With this flag and its G_ object switched on, the cleared group's objects are
				// all inactive, provided they were kept in step before this call.
				_CurentPrechecker . CurveCenter_North_West = true ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "R_U" ;
			}
		}
		// This block mirrors the one above with the previous offset's sign flipped. It tests
		// CurveCenter_North_West and switches CurveCenter_North_East on.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . DiagnalCenter_East_Southwest ) ) {
			// Example: current 12, previous 11, second 17 gives 1 and −5, which stores "L_U".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = true ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "L_U" ;
			}
		}
		// This is the first block whose previous-tile offset is ±4 or ±6 instead of ±1 or ±5. Its
		// previous-tile set switches to diagonal flags, with Diagonal_SW_NE and the CurveDiagnol
		// flags.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . DiagnalCenter_West_NorthEast ) && ( _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW ) ) {
			// Example: current 12, previous 8, second 11 gives 4 and 1.
			// DiagnalAndCenetr_West_SouthEast is not in the current-tile test, and it is the flag
			// switched on.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = true ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( true ) ;
				// Labels in this part of the method join two parts with an underscore, such as
				// "RD_L". They are stored exactly as written, with no parsing here.
				PathDraw_Manager . instance . Directions [ 0 ] = "RD_L" ;
			}
		}
		// The previous-tile set pairs Diagonal_SE_NW with CurveDiagnol_East_North_South and
		// CurveDiagnol_North_East_West. These are the flags that the matching −6 blocks further
		// down look for.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest ) && ( _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_W_Dignl_NW ) ) {
			// Example: current 12, previous 6, second 13 gives 6 and −1, so
			// DiagnalCenter_East_Southwest is switched on and "LD_R" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = true ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LD_R" ;
			}
		}
		// The current-tile test uses the same E-side group as the RD_L block, but
		// DiagnalAndCenetr_West_SouthEast takes the place of DiagnalCenter_West_NorthEast, and the
		// body clears it.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast ) && ( _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW ) ) {
			// Example: current 12, previous 18, second 11 gives −6 and 1. A previous offset of −6
			// here against +4 in the RD_L block keeps the two apart even though both use 1 for the
			// second offset.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = true ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RU_L" ;
			}
		}
		// This block is the W-side counterpart of the one above. It accepts
		// DiagnalCenter_East_Southwest on the current tile and then clears it.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalCenter_East_Southwest ) && ( _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_W_Dignl_SW ) ) {
			// Example: current 12, previous 16, second 13 gives −4 and −1, so
			// DiagnalAndCenetr_east_NorthWest is switched on and "LU_R" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = true ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LU_R" ;
			}
		}
		// The current-tile test uses the S-side straight and curve flags, and the previous-tile
		// test uses the same diagonal set as the RU_L block.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . DiagnalCenter_South_Northwest ) && ( _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW ) ) {
			// Example: current 12, previous 18, second 7 gives −6 and 5, so
			// DiagnalAndCenetr_South_NorthEast is switched on and "RU_D" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = true ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RU_D" ;
			}
		}
		// The N-side current group is paired with the previous-tile set of the RD_L block, so the
		// previous tile needs one of the same seven flags.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest ) && ( _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW ) ) {
			// Example: current 12, previous 8, second 17 gives 4 and −5, so
			// DiagnalCenter_North_SouthEast is switched on and "RD_U" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = true ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RD_U" ;
			}
		}
		// This is the same N-side group as the block above, except that
		// DiagnalCenter_North_SouthEast is tested and cleared in place of
		// DiagnalAndCenetr_North_SouthWest, which this body switches on.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . DiagnalCenter_North_SouthEast ) && ( _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_W_Dignl_NW ) ) {
			// Example: current 12, previous 6, second 17 gives 6 and −5, which stores "LD_U".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = true ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LD_U" ;
			}
		}
		// This is the S-side group with DiagnalAndCenetr_South_NorthEast tested and cleared. Its
		// previous-tile set matches the one in the LU_R block.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast ) && ( _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_W_Dignl_SW ) ) {
			// Example: current 12, previous 16, second 7 gives −4 and 5, so
			// DiagnalCenter_South_Northwest is switched on and "LU_D" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = true ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LU_D" ;
			}
		}
		// From here on, both offsets can be diagonal values. The current-tile test covers six
		// diagonal-related flags, including CurveDiagnol_West_North_South, which is cleared below.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . CurveDiagnol_West_North_South ) && ( _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest ) ) {
			// Example: current 12, previous 8, second 6 gives 4 and 6. Neither offset is ±1 or ±5,
			// so none of the straight or curve-centre blocks above can share this case.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				// CurveDiagnol_South_East_West is switched on both here and in the next block. The
				// two blocks differ in the offsets they need, the group they clear and the label
				// they write.
				_CurentPrechecker . CurveDiagnol_South_East_West = true ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RD_LD" ;
			}
		}
		// The current-tile test includes CurveDiagnol_East_North_South, which is cleared below. It
		// does not include CurveDiagnol_South_East_West, which is switched on.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . CurveDiagnol_East_North_South ) && ( _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_East_North_South ) ) {
			// Example: current 12, previous 6, second 8 gives 6 and 4. These are the RD_LD block's
			// offsets in reverse order, so "LD_RD" is stored instead.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = true ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LD_RD" ;
			}
		}
		// This is the north-side diagonal counterpart of the two blocks above. Its previous-tile
		// set includes CurveDiagnol_South_East_West, the flag those blocks switch on.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . CurveDiagnol_West_North_South ) && ( _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_South_East_West ) ) {
			// Example: current 12, previous 18, second 16 gives −6 and −4, so
			// CurveDiagnol_North_East_West is switched on and "RU_LU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				// Two flags are cleared before their two objects are deactivated, and the objects
				// go in a different order from the flags. All four writes finish before anything
				// else reads them, so the result is the same as clearing each pair in turn.
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = true ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RU_LU" ;
			}
		}
		// The previous-tile set has seven flags here, one more than the RU_LU block, because it
		// also accepts DiagnalAndCenetr_West_SouthEast.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . CurveDiagnol_East_North_South ) && ( _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast ) ) {
			// Example: current 12, previous 16, second 18 gives −4 and −6. This switches on the
			// same CurveDiagnol_North_East_West as the RU_LU block, but stores "LU_RU".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = true ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LU_RU" ;
			}
		}
		// The current-tile test lists both CurveDiagnol_North_East_West and
		// CurveDiagnol_East_North_South. The body clears the first and leaves the second to be
		// switched on at the end.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . CurveDiagnol_East_North_South ) && ( _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . Strt_E_Dignl_NE ) ) {
			// Example: current 12, previous 8, second 18 gives 4 and −6, so "RD_RU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				// CurveDiagnol_East_North_South is set last, so it ends true whether or not it was
				// true before the block ran.
				_CurentPrechecker . CurveDiagnol_East_North_South = true ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RD_RU" ;
			}
		}
		// This mirrors the block above with both offsets negated. It lists
		// CurveDiagnol_South_East_West and CurveDiagnol_East_North_South, clears the first and
		// switches the second on.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_East_North_South ) && ( _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . CurveDiagnol_West_North_South ) ) {
			// Example: current 12, previous 18, second 8 gives −6 and 4, which stores "RU_RD".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = true ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RU_RD" ;
			}
		}
		// The current-tile test lists CurveDiagnol_North_East_West and
		// CurveDiagnol_West_North_South. The first is cleared and the second is switched on.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . CurveDiagnol_West_North_South ) && ( _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_East_North_South ) ) {
			// Example: current 12, previous 6, second 16 gives 6 and −4.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = true ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( true ) ;
				// Writes a fixed message to the Unity console each time this block fires, after
				// the flag changes and before the label is stored.
				Debug . Log ( "tryerty" ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LD_LU" ;
			}
		}
		// The current-tile test lists CurveDiagnol_South_East_West and
		// CurveDiagnol_West_North_South. The previous-tile set mirrors the one in the LU_RU block.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_West_North_South ) && ( _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_East_North_South ) ) {
			// Example: current 12, previous 16, second 6 gives −4 and 6, the LD_LU block's offsets
			// negated.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 6f ) {
				// This console message is written before any flag changes, so it appears even if a
				// later line in the block throws.
				Debug . Log ( "Checker" ) ;
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = true ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LU_LD" ;
			}
		}
		// The current-tile test has eight diagonal-side flags, including
		// DiagnalCenter_North_SouthEast. The previous tile must carry one of the N-side straight
		// or curve flags.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . DiagnalCenter_North_SouthEast ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest ) ) {
			// Example: current 12, previous 7, second 6 gives 5 and 6, so Strt_S_Dignl_SW is
			// switched on and "D_LD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = true ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "D_LD" ;
			}
		}
		// The body also clears CurveDiagnol_West_North_South and Strt_E_Dignl_SE, which are not in
		// this current-tile test. It does not clear Strt_S_Dignl_SE, which is in the test, because
		// that is the flag switched on.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_North_SouthEast ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest ) ) {
			// Example: current 12, previous 7, second 8 gives 5 and 4, so "D_RD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = true ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "D_RD" ;
			}
		}
		// This test pairs current diagonal-side flags with the previous tile's S-side straight and
		// curve flags. Strt_N_Dignl_NE, the flag switched on below, is not in the current test.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . Strt_W_Dignl_NW ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . DiagnalCenter_South_Northwest ) ) {
			// Example: current 12, previous 17, second 18 gives −5 and −6, so "U_RU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = true ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "U_RU" ;
			}
		}
		// This is the counterpart of the block above on the other diagonal. It tests
		// Strt_E_Dignl_NE and clears it, and switches Strt_N_Dignl_NW on.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . DiagnalCenter_South_Northwest ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast ) ) {
			// Example: current 12, previous 17, second 16 gives −5 and −4, which stores "U_LU".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = true ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "U_LU" ;
			}
		}
		// The current-tile test includes Strt_N_Dignl_NE, so a tile switched on by the U_RU block
		// can match again here when the offsets differ.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . DiagnalCenter_West_NorthEast ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast ) ) {
			// Example: current 12, previous 13, second 18 gives −1 and −6, so Strt_W_Dignl_NW is
			// switched on and "R_RU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = true ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "R_RU" ;
			}
		}
		// The previous tile must carry one of the E-side flags, the same seven used by the other
		// blocks that accept a previous offset of −1.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast ) ) {
			// Example: current 12, previous 13, second 8 gives −1 and 4, so Strt_W_Dignl_SW is
			// switched on and "R_RD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = true ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "R_RD" ;
			}
		}
		// The previous tile must carry one of the W-side flags, which goes with a previous offset
		// of +1.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . DiagnalCenter_East_Southwest ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest ) ) {
			// Example: current 12, previous 11, second 6 gives 1 and 6, so Strt_E_Dignl_SE is
			// switched on and "L_LD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = true ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "L_LD" ;
			}
		}
		// This is the same W-side previous set as the block above, paired with the other
		// diagonal's group on the current tile.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest ) ) {
			// Example: current 12, previous 11, second 16 gives 1 and −4, so Strt_E_Dignl_NE is
			// switched on and "L_LU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = true ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "L_LU" ;
			}
		}
		// The current-tile group matches the L_LD block plus Strt_E_Dignl_SE, but the previous
		// offset here is −1 instead of +1.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . DiagnalCenter_East_Southwest ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_E_Dignl_SE ) ) {
			// Example: current 12, previous 13, second 6 gives −1 and 6, so
			// DiagnalCenter_East_Southwest is switched on and "R_LD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				// The same flag is switched on by the LD_R block, so two different offset pairs
				// can leave the tile with the same piece but different labels.
				_CurentPrechecker . DiagnalCenter_East_Southwest = true ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "R_LD" ;
			}
		}
		// The current-tile group includes Strt_W_Dignl_SW and DiagnalCenter_North_SouthEast, and
		// the previous tile needs a W-side flag.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . Strt_W_Dignl_SW ) ) {
			// Example: current 12, previous 11, second 8 gives 1 and 4, so
			// DiagnalAndCenetr_West_SouthEast is switched on and "L_RD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = true ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "L_RD" ;
			}
		}
		// The current-tile group is the north-east diagonal one, and the previous tile needs a
		// W-side flag.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . CurveCenter_Weast_South ) ) {
			// Example: current 12, previous 11, second 18 gives 1 and −6, so
			// DiagnalCenter_West_NorthEast is switched on and "L_RU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = true ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "L_RU" ;
			}
		}
		// The current-tile group is the north-west diagonal one, and the previous tile needs an
		// E-side flag.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . DiagnalCenter_South_Northwest ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_E_Dignl_SE ) ) {
			// Example: current 12, previous 13, second 16 gives −1 and −4, so
			// DiagnalAndCenetr_east_NorthWest is switched on and "R_LU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = true ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "R_LU" ;
			}
		}
		// The previous tile must carry an N-side flag, the set used by every block that needs a
		// previous offset of +5.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW ) ) {
			// Example: current 12, previous 7, second 18 gives 5 and −6, so
			// DiagnalAndCenetr_South_NorthEast is switched on and "D_RU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = true ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "D_RU" ;
			}
		}
		// The previous tile must carry an S-side flag, which goes with a previous offset of −5.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_North_SouthEast ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW ) ) {
			// Example: current 12, previous 17, second 8 gives −5 and 4, so
			// DiagnalCenter_North_SouthEast is switched on and "U_RD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = true ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "U_RD" ;
			}
		}
		// This pairs the N-side previous set with the north-west diagonal group on the current
		// tile.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . CurveDiagnol_North_East_West || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . DiagnalCenter_South_Northwest ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW ) ) {
			// Example: current 12, previous 7, second 16 gives 5 and −4, so
			// DiagnalCenter_South_Northwest is switched on and "D_LU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -4f ) {
				_CurentPrechecker . Diagonal_SW_NE = false ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = true ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "D_LU" ;
			}
		}
		// This pairs the S-side previous set with the south-west diagonal group on the current
		// tile.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW ) ) {
			// Example: current 12, previous 17, second 6 gives −5 and 6, so
			// DiagnalAndCenetr_North_SouthWest is switched on and "U_LD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 6f ) {
				_CurentPrechecker . Diagonal_SE_NW = false ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = true ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "U_LD" ;
			}
		}
		// The roles are reversed from the blocks above: the current tile needs an S-side flag and
		// the previous tile a diagonal one. Strt_S_Dignl_SW is both tested and switched on.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW ) && ( _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast ) ) {
			// Example: current 12, previous 6, second 7 gives 6 and 5. Only the second offset is
			// ±5, so this cannot overlap the D_LD block's (5,6).
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				// Strt_S_Dignl_SW is set last, after the other six tested flags are cleared, so it
				// ends up the only one of the seven that is true.
				_CurentPrechecker . Strt_S_Dignl_SW = true ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LD_D" ;
			}
		}
		// This uses the same current-tile test as the block above, but the previous tile needs a
		// north-west diagonal flag instead.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW ) && ( _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest ) ) {
			// Example: current 12, previous 8, second 7 gives 4 and 5, so Strt_S_Dignl_SE is
			// switched on and "RD_D" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = true ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RD_D" ;
			}
		}
		// The current tile needs an N-side flag and the previous tile a south-west diagonal one.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW ) && ( _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . DiagnalCenter_East_Southwest ) ) {
			// Example: current 12, previous 18, second 17 gives −6 and −5, so Strt_N_Dignl_NE is
			// switched on and "RU_U" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = true ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RU_U" ;
			}
		}
		// This uses the same N-side current-tile test as the block above, paired with a south-east
		// diagonal set on the previous tile.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW ) && ( _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast ) ) {
			// Example: current 12, previous 16, second 17 gives −4 and −5, so Strt_N_Dignl_NW is
			// switched on and "LU_U" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -5f ) {
				_CurentPrechecker . Straight_N_S = false ; _CurentPrechecker . G_Straight_N_S . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = true ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LU_U" ;
			}
		}
		// The current tile needs an E-side flag, and all seven of them are listed. The previous
		// tile needs a south-east diagonal one.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . Strt_E_Dignl_NE ) && ( _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast ) ) {
			// Example: current 12, previous 16, second 11 gives −4 and 1, so Strt_E_Dignl_NE is
			// switched on and "LU_L" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = true ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LU_L" ;
			}
		}
		// This uses the same E-side current-tile test as the block above, paired with a north-east
		// diagonal set on the previous tile.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . Strt_E_Dignl_SE ) && ( _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast ) ) {
			// Example: current 12, previous 6, second 11 gives 6 and 1, so Strt_E_Dignl_SE is
			// switched on and "LD_L" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = true ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LD_L" ;
			}
		}
		// The current tile needs a W-side flag and the previous tile a south-west diagonal one.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . Strt_W_Dignl_NW ) && ( _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest ) ) {
			// Example: current 12, previous 18, second 13 gives −6 and −1, so Strt_W_Dignl_NW is
			// switched on and "RU_R" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = true ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RU_R" ;
			}
		}
		// This uses the same W-side current-tile test as the block above, paired with a north-west
		// diagonal set on the previous tile.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . Strt_W_Dignl_SW ) && ( _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . DiagnalCenter_South_Northwest ) ) {
			// Example: current 12, previous 8, second 13 gives 4 and −1, so Strt_W_Dignl_SW is
			// switched on and "RD_R" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -1f ) {
				_CurentPrechecker . Straight_E_W = false ; _CurentPrechecker . G_Straight_E_W . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = true ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RD_R" ;
			}
		}
		// The current and previous tiles are tested against the same seven W-side flags, so the
		// piece runs straight through. Straight_E_W is in both tests and is not cleared before
		// being set again.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . Strt_W_Dignl_SW ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest ) ) {
			// The previous and second tiles sit on opposite sides at the same distance. Example:
			// current 12, previous 11, second 13 gives 1 and −1, which stores "L_R".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -1f ) {
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				// This straight piece is also what the first block clears. With other offsets, the
				// same tile can switch from straight to curve on a later call.
				_CurentPrechecker . Straight_E_W = true ; _CurentPrechecker . G_Straight_E_W . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "L_R" ;
			}
		}
		// This is the E-side counterpart of the block above. Both tiles are tested against the
		// same seven E-side flags.
		if ( ( _CurentPrechecker . Straight_E_W || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_E_Dignl_SE ) && ( _currentPreviousPrechecker . Straight_E_W || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . Strt_E_Dignl_NE || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast ) ) {
			// Example: current 12, previous 13, second 11 gives −1 and 1. These are the L_R
			// block's offsets negated, so Straight_E_W is kept or switched on and "R_L" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -1f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 1f ) {
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Straight_E_W = true ; _CurentPrechecker . G_Straight_E_W . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "R_L" ;
			}
		}
		// The current and previous tiles are tested against the same seven N-side flags.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_North_West || _CurentPrechecker . CurveCenter_North_East || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_North_West || _currentPreviousPrechecker . CurveCenter_North_East || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW ) ) {
			// Example: current 12, previous 7, second 17 gives 5 and −5, so Straight_N_S is kept
			// or switched on and "D_U" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -5f ) {
				_CurentPrechecker . CurveCenter_North_West = false ; _CurentPrechecker . G_CurveCenter_North_West . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_North_East = false ; _CurentPrechecker . G_CurveCenter_North_East . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . Straight_N_S = true ; _CurentPrechecker . G_Straight_N_S . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "D_U" ;
			}
		}
		// The current and previous tiles are tested against the same seven S-side flags.
		if ( ( _CurentPrechecker . Straight_N_S || _CurentPrechecker . CurveCenter_Weast_South || _CurentPrechecker . CurveCenter_East_South || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW ) && ( _currentPreviousPrechecker . Straight_N_S || _currentPreviousPrechecker . CurveCenter_Weast_South || _currentPreviousPrechecker . CurveCenter_East_South || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW ) ) {
			// Example: current 12, previous 17, second 7 gives −5 and 5, which stores "U_D".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -5f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 5f ) {
				_CurentPrechecker . CurveCenter_Weast_South = false ; _CurentPrechecker . G_CurveCenter_Weast_South . SetActive ( false ) ;
				_CurentPrechecker . CurveCenter_East_South = false ; _CurentPrechecker . G_CurveCenter_East_South . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . Straight_N_S = true ; _CurentPrechecker . G_Straight_N_S . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "U_D" ;
			}
		}
		// The current and previous tiles share the same seven north-west diagonal flags, listed in
		// a different order.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . DiagnalCenter_South_Northwest || _CurentPrechecker . DiagnalAndCenetr_east_NorthWest || _CurentPrechecker . Strt_E_Dignl_NE || _CurentPrechecker . Strt_N_Dignl_NW || _CurentPrechecker . CurveDiagnol_West_North_South || _CurentPrechecker . CurveDiagnol_North_East_West ) && ( _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . Strt_N_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_North_East_West || _currentPreviousPrechecker . CurveDiagnol_West_North_South || _currentPreviousPrechecker . DiagnalCenter_South_Northwest || _currentPreviousPrechecker . DiagnalAndCenetr_east_NorthWest || _currentPreviousPrechecker . Strt_E_Dignl_NE ) ) {
			// Example: current 12, previous 8, second 16 gives 4 and −4, so Diagonal_SW_NE is kept
			// or switched on and "RD_LU" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -4f ) {
				_CurentPrechecker . DiagnalCenter_South_Northwest = false ; _CurentPrechecker . G_DiagnalCenter_South_Northwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_east_NorthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_east_NorthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_NE = false ; _CurentPrechecker . G_Strt_E_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NW = false ; _CurentPrechecker . G_Strt_N_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Diagonal_SW_NE = true ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RD_LU" ;
			}
		}
		// The current and previous tiles are tested against the same seven south-west diagonal
		// flags.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . DiagnalCenter_East_Southwest || _CurentPrechecker . DiagnalAndCenetr_North_SouthWest || _CurentPrechecker . Strt_E_Dignl_SE || _CurentPrechecker . Strt_S_Dignl_SW || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_West_North_South ) && ( _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . DiagnalAndCenetr_North_SouthWest || _currentPreviousPrechecker . DiagnalCenter_East_Southwest || _currentPreviousPrechecker . Strt_E_Dignl_SE || _currentPreviousPrechecker . Strt_S_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_South_East_West || _currentPreviousPrechecker . CurveDiagnol_West_North_South ) ) {
			// Example: current 12, previous 18, second 6 gives −6 and 6, so Diagonal_SE_NW is kept
			// or switched on and "RU_LD" is stored.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 6f ) {
				_CurentPrechecker . DiagnalCenter_East_Southwest = false ; _CurentPrechecker . G_DiagnalCenter_East_Southwest . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_North_SouthWest = false ; _CurentPrechecker . G_DiagnalAndCenetr_North_SouthWest . SetActive ( false ) ;
				_CurentPrechecker . Strt_E_Dignl_SE = false ; _CurentPrechecker . G_Strt_E_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SW = false ; _CurentPrechecker . G_Strt_S_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_West_North_South = false ; _CurentPrechecker . G_CurveDiagnol_West_North_South . SetActive ( false ) ;
				_CurentPrechecker . Diagonal_SE_NW = true ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "RU_LD" ;
			}
		}
		// The current and previous tiles are tested against the same seven north-east diagonal
		// flags.
		if ( ( _CurentPrechecker . Diagonal_SE_NW || _CurentPrechecker . DiagnalCenter_West_NorthEast || _CurentPrechecker . DiagnalAndCenetr_South_NorthEast || _CurentPrechecker . Strt_N_Dignl_NE || _CurentPrechecker . Strt_W_Dignl_NW || _CurentPrechecker . CurveDiagnol_East_North_South || _CurentPrechecker . CurveDiagnol_North_East_West ) && ( _currentPreviousPrechecker . Diagonal_SE_NW || _currentPreviousPrechecker . DiagnalCenter_West_NorthEast || _currentPreviousPrechecker . DiagnalAndCenetr_South_NorthEast || _currentPreviousPrechecker . Strt_N_Dignl_NE || _currentPreviousPrechecker . Strt_W_Dignl_NW || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West ) ) {
			// Example: current 12, previous 6, second 18 gives 6 and −6. This switches on the same
			// Diagonal_SE_NW as the block above, but stores "LD_RU".
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == 6f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == -6f ) {
				_CurentPrechecker . DiagnalCenter_West_NorthEast = false ; _CurentPrechecker . G_DiagnalCenter_West_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalAndCenetr_South_NorthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_South_NorthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_N_Dignl_NE = false ; _CurentPrechecker . G_Strt_N_Dignl_NE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_NW = false ; _CurentPrechecker . G_Strt_W_Dignl_NW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_North_East_West = false ; _CurentPrechecker . G_CurveDiagnol_North_East_West . SetActive ( false ) ;
				_CurentPrechecker . Diagonal_SE_NW = true ; _CurentPrechecker . G_Diagonal_SE_NW . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LD_RU" ;
			}
		}
		// The previous-tile set here lists CurveDiagnol_North_East_West where the current-tile set
		// lists CurveDiagnol_South_East_West. The other six flags are the same in both.
		if ( ( _CurentPrechecker . Diagonal_SW_NE || _CurentPrechecker . DiagnalAndCenetr_West_SouthEast || _CurentPrechecker . DiagnalCenter_North_SouthEast || _CurentPrechecker . Strt_S_Dignl_SE || _CurentPrechecker . Strt_W_Dignl_SW || _CurentPrechecker . CurveDiagnol_South_East_West || _CurentPrechecker . CurveDiagnol_East_North_South ) && ( _currentPreviousPrechecker . Diagonal_SW_NE || _currentPreviousPrechecker . DiagnalAndCenetr_West_SouthEast || _currentPreviousPrechecker . DiagnalCenter_North_SouthEast || _currentPreviousPrechecker . Strt_S_Dignl_SE || _currentPreviousPrechecker . Strt_W_Dignl_SW || _currentPreviousPrechecker . CurveDiagnol_East_North_South || _currentPreviousPrechecker . CurveDiagnol_North_East_West ) ) {
			// Example: current 12, previous 16, second 8 gives −4 and 4, so Diagonal_SW_NE is kept
			// or switched on and "LU_RD" is stored. This is the last rule, and if none matched,
			// the tile and Directions[0] stay as they were.
			if ( _CurentPrechecker . BloackVal - _currentPreviousPrechecker . BloackVal == -4f && _CurentPrechecker . BloackVal - _currentSecondPrechecker . BloackVal == 4f ) {
				_CurentPrechecker . DiagnalAndCenetr_West_SouthEast = false ; _CurentPrechecker . G_DiagnalAndCenetr_West_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . DiagnalCenter_North_SouthEast = false ; _CurentPrechecker . G_DiagnalCenter_North_SouthEast . SetActive ( false ) ;
				_CurentPrechecker . Strt_S_Dignl_SE = false ; _CurentPrechecker . G_Strt_S_Dignl_SE . SetActive ( false ) ;
				_CurentPrechecker . Strt_W_Dignl_SW = false ; _CurentPrechecker . G_Strt_W_Dignl_SW . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_South_East_West = false ; _CurentPrechecker . G_CurveDiagnol_South_East_West . SetActive ( false ) ;
				_CurentPrechecker . CurveDiagnol_East_North_South = false ; _CurentPrechecker . G_CurveDiagnol_East_North_South . SetActive ( false ) ;
				_CurentPrechecker . Diagonal_SW_NE = true ; _CurentPrechecker . G_Diagonal_SW_NE . SetActive ( true ) ;
				PathDraw_Manager . instance . Directions [ 0 ] = "LU_RD" ;
			}
		}
	}
}
