/*
 * On Awake, activates the child whose index equals Constant.ARENA; the other children keep their
 * existing active state.
 */
using UnityEngine;

public class PlanetManager : MonoBehaviour {

	void Awake () {

		PlanetVisualLogic ();
	}

	void PlanetVisualLogic(){
		// An ARENA value outside 0 to 4 activates no child.
		switch(Constant.ARENA){
		case 0:
			transform.GetChild(0).gameObject.SetActive(true);
			break;
		case 1:
			transform.GetChild(1).gameObject.SetActive(true);
			break;
		case 2:
			transform.GetChild(2).gameObject.SetActive(true);
			break;
		case 3:
			transform.GetChild(3).gameObject.SetActive(true);
			break;
		case 4:
			transform.GetChild(4).gameObject.SetActive(true);
			break;
		}
	}
	
	void Update () {			
	}

}
