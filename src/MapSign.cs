/*
 * Marker sprite over a car: the player's car gets the first sprite drawn on top, others the
 * second. Each physics step it restores its starting rotation and local height.
 */
using UnityEngine;

public class MapSign : MonoBehaviour {
	public Sprite[] tempSprite;
	private Vector3 startRotation;
	private Vector3 startPosition;
	private bool isPlayer;
	void Start () {
	if(transform.parent.GetComponent<Car>().isPlayer)
		{
		isPlayer=true;
		transform.GetComponent<SpriteRenderer>().sprite=tempSprite[0];
		transform.GetComponent<SpriteRenderer>().sortingOrder=1;
		}
	else
		{
		isPlayer=false;
		transform.GetComponent<SpriteRenderer>().sprite=tempSprite[1];
		transform.GetComponent<SpriteRenderer>().sortingOrder=0;
		}
	
	startRotation=transform.eulerAngles;
	startPosition=transform.localPosition;
	
	}
	
	void FixedUpdate () 
	{
	// Undoes any rotation inherited from the parent car.
	transform.eulerAngles=startRotation;
	transform.localPosition=new Vector3(transform.localPosition.x,startPosition.y,transform.localPosition.z);
	}
}
