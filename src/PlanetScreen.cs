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
		Transform temp = null;
		for (int i = 0; i < tempPlanet.childCount; i++) {
			temp = tempPlanet.GetChild(i);

			if(i < Constant.ARENA){
				temp.GetChild(3).gameObject.SetActive(false);
				temp.GetChild(4).GetComponent<Button>().enabled = false;
				temp.GetChild(4).GetChild(0).GetComponent<Text>().text = "CONQUERED";
			}
			else if(i > Constant.ARENA){				
				temp.GetChild(4).GetComponent<Button>().enabled = false;
				temp.GetChild(4).GetChild(0).GetComponent<Text>().text = string.Empty;
				temp.GetChild(4).GetChild(1).gameObject.SetActive(true);
				temp.GetChild(4).GetChild(1).GetComponent<Text>().text = "  "+Constant.TROPHY_NEED[i];
			}
			else{
				temp.GetChild(3).gameObject.SetActive(false);
				temp.GetChild(4).GetComponent<Button>().enabled = true;
				temp.GetChild(4).GetChild(0).GetComponent<Text>().text = "Enter";
			}			
		}		
	}

	public void BtnHome(){
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		Application.LoadLevel ("Home");
	}

}
