/*
 * Sets up the planet list on Start by comparing each child's position with Constant.ARENA: planets
 * before it show CONQUERED with a disabled button, the matching one gets an enabled Enter button,
 * and later ones show their trophy requirement.
 */
using UnityEngine;
using UnityEngine.UI;

public class PlanetScreen : MonoBehaviour {

	public static PlanetScreen instance;

	public Transform tempPlanet;

	void Start () {
		instance = this;
		InitData ();
		SoundManager.instance.PlayBGM (false);
	}

	void InitData(){		
		Transform planet = null;
		for (int i = 0; i < tempPlanet.childCount; i++) {
			planet = tempPlanet.GetChild(i);

			if(i < Constant.ARENA){
				planet.GetChild(3).gameObject.SetActive(false);
				planet.GetChild(4).GetComponent<Button>().enabled = false;
				planet.GetChild(4).GetChild(0).GetComponent<Text>().text = "CONQUERED";
			}
			else if(i > Constant.ARENA){				
				planet.GetChild(4).GetComponent<Button>().enabled = false;
				planet.GetChild(4).GetChild(0).GetComponent<Text>().text = string.Empty;
				planet.GetChild(4).GetChild(1).gameObject.SetActive(true);
				// TROPHY_NEED is indexed by child position, so it is read for each planet after
				// the current arena.
				planet.GetChild(4).GetChild(1).GetComponent<Text>().text = "  "+Constant.TROPHY_NEED[i];
			}
			else{
				planet.GetChild(3).gameObject.SetActive(false);
				planet.GetChild(4).GetComponent<Button>().enabled = true;
				planet.GetChild(4).GetChild(0).GetComponent<Text>().text = "Enter";
			}			
		}		
	}

	public void BtnHome(){
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		Application.LoadLevel ("Home");
	}

}
