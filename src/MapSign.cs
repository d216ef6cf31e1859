using UnityEngine;

public class MapSign : MonoBehaviour {
	public Sprite[] tempSprite;
	private Vector3 tempRotation;
	private Vector3 tempPosition;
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
	
	tempRotation=transform.eulerAngles;
	tempPosition=transform.localPosition;
	
	}
	
	void FixedUpdate () 
	{
	transform.eulerAngles=tempRotation;
	transform.localPosition=new Vector3(transform.localPosition.x,tempPosition.y,transform.localPosition.z);
	}
}
