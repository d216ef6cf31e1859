/*
 * Spins two child rings of a loading indicator in opposite directions and, unless isDrawTrack is
 * set, also picks a background sprite and tip text from the load counter.
 */
using UnityEngine;

public class LoadingScreen : MonoBehaviour {

public bool isDrawTrack;
private GameObject LoadingInner;
private GameObject LoadingOuter;
private int RotateSpeed=120;
	// Use this for initialization
void Awake () 
	{
	if(isDrawTrack)
		{
		LoadingInner = transform.GetChild(0).GetChild(1).gameObject;
		LoadingOuter = transform.GetChild(0).GetChild(0).gameObject;
		}
	else
		{
		// Cycles through the first three sprites as the load counter grows; a counter of 7 picks
		// index 1.
		int spriteIndex=Constant.COUNT_LOAD%3;
		GetComponent<UnityEngine.UI.Image>().sprite=TrackRank.instance.tempLoadSprite[spriteIndex];
		
		int textIndex=Constant.COUNT_LOAD%Constant.TEXT_LOADING.Length;
		transform.GetChild(0).GetChild(2).GetComponent<UnityEngine.UI.Text>().text=Constant.TEXT_LOADING[textIndex];
		
		LoadingInner = transform.GetChild(0).GetChild(1).gameObject;
		LoadingOuter = transform.GetChild(0).GetChild(0).gameObject;
		}
	}

void FixedUpdate () 
	{
	if(LoadingOuter!=null && LoadingInner!=null)
	      {         
	     Rotate_LoadingBar(); 
	      }
	}

void Rotate_LoadingBar()
	    {
	    // In FixedUpdate, Time.deltaTime is the fixed step, so each ring turns 120 degrees per
	    // second; back and forward make them turn against each other.
	    LoadingOuter.transform.Rotate(Vector3.back * Time.deltaTime*RotateSpeed);
	    LoadingInner.transform.Rotate(Vector3.forward*Time.deltaTime*RotateSpeed);
	    }
	
}
