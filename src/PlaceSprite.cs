/*
 * On Awake, swaps the object's sprite for a same-named one loaded from the Resources folder that
 * Constant.ARENA selects; objects without a SpriteRenderer are skipped.
 */
using UnityEngine;

public class PlaceSprite : MonoBehaviour {

	public Sprite tempSprite;

	void Awake () {

		string spriteName = string.Empty;
		if(transform.GetComponent<SpriteRenderer>()){

			spriteName = transform.GetComponent<SpriteRenderer>().sprite.name;

			// ARENA values outside 0 to 4 load nothing, so tempSprite keeps its prior value.
			switch(Constant.ARENA){
			case 0:
				tempSprite = Resources.Load<Sprite>("TopImages/Green/"+spriteName);			
				break;
			case 1:
				tempSprite = Resources.Load<Sprite>("TopImages/Water/"+spriteName);
				break;
			case 2:
				tempSprite = Resources.Load<Sprite>("TopImages/Death/"+spriteName);
				break;
			case 3:
				tempSprite = Resources.Load<Sprite>("TopImages/Lava/"+spriteName);
				break;
			case 4:
				tempSprite = Resources.Load<Sprite>("TopImages/Moon/"+spriteName);
				break;
			}
			gameObject.transform.GetComponent<SpriteRenderer>().sprite = tempSprite;
		}
	}
	
	void Update () {			
	}
}
