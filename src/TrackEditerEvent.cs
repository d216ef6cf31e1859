/*
 * Runs the track editor screen. It wires the left tool panel, the HUD, the right-hand hurdle and
 * template sliders and a set of popups to button handlers, and passes each press on to the shared
 * SessionManager, Track_Managers, PathDraw_Manager and HurdleGroup singletons. Awake finds the
 * panels by name and sets the starting state, and Start picks hand-draw mode or the normal view
 * from the saved path-draw record. After that, Update and FixedUpdate poll those singletons every
 * frame to drive the camera, the play buttons, arrow scrolling and the tutorial gates. Much of the
 * shared state lives in static Constant fields and in UserRecord, so handlers must write it before
 * any scene load.
 */
using UnityEngine;

using System.Collections;

using UnityEngine.SceneManagement;

using UnityEngine.UI;



/// <summary>
/// Other scripts reach the editor through the static instance field rather than holding their own
/// reference.
/// </summary>
public class TrackEditerEvent : MonoBehaviour {



	/// <summary>
	/// Assigned in Awake. If more than one editor object wakes, the last one to do so is the one
	/// kept.
	/// </summary>
	public static TrackEditerEvent instance;



	public GameObject Loading_Screen;

	public GameObject LoadingBar;

	/// <summary>
	/// Sprites are used in pairs, normal then pressed, by left panel child: children 0 and 1 use 0
	/// and 1, child 2 uses 2 and 3, child 3 uses 4 and 5, child 4 uses 6 and 7, and child 5 uses 8
	/// and 9.
	/// </summary>
	public Sprite[] BtnSprite;



	public GameObject tempParticle;



	public GameObject tempBtncontinue;

	public GameObject tempBtnPracticeMode;



	public GameObject tempMaxLimit;

	public GameObject btnUpgrade;

	public GameObject tempNoCoinPopup;

	public GameObject tempUpgradeClam;

	public GameObject tempHurdleManagerOnRoad;

	public GameObject tempHurdleManagerOffRoad;

	public GameObject notifyOnRoad;

	public GameObject notifyOffRoad;



	internal GameObject tempPannelLeft;

	internal GameObject tempPannelTop;

	internal GameObject tempPannelRight;

	internal GameObject tempArrowUp;

	internal GameObject tempArrowDown;



	internal GameObject CameraObj;



	internal Transform tempSliderOnRoad;

	internal Transform tempSliderOffRoad;

	internal Transform tempSliderTemplate;



	/// <summary>
	/// Scroll speed in local units per second, multiplied by Time.deltaTime each frame. At 50
	/// frames per second a held arrow moves the slider content 12 units per frame.
	/// </summary>
	float speedSlider = 600f;



	/// <summary>
	/// Particle spawned by a successful upgrade. It is kept here so BtnUpgradeClamPopupHide can
	/// destroy it when the popup closes.
	/// </summary>
	GameObject upgradeParticle;

	public bool FLAG_SAVE_TRACK = false;



	internal int OnRoadCount = 0;

	/// <summary>
	/// Read in FixedUpdate. While the tutorial is pending, the hand hint is hidden once this
	/// reaches exactly 1.
	/// </summary>
	internal int OFFRoadCount = 0;



	public GameObject tipsOne;

	public GameObject tipsTwo;

	public GameObject tipsThree;

	public GameObject tipsFour;

	public GameObject tipsFive;

	public GameObject tipsSix;

	public GameObject tipsSevan;

	public GameObject tipsEight;



	/// <summary>
	/// Lets tipsTwo appear only once per scene load, even though FixedUpdate keeps seeing a
	/// complete path on every step.
	/// </summary>
	bool IsTipsTwoShown = false;



	/// <summary>
	/// Limits the off-road hand hint to the first off-road button press in this scene.
	/// </summary>
	bool IsHandIconShown;



	public GameObject HandTips_1;

	public GameObject HandTips_2;

	public GameObject Armory_HandTips;



	/// <summary>
	/// Runs before Start, so the panel references and the hidden, non-interactable arrows are ready
	/// when Start chooses between hand-draw and normal mode.
	/// </summary>
	void Awake () {

		

		instance = this;

		Constant.ARENA = UserRecord.GetArena ();

		// GameObject.Find only returns active objects with this exact name. A renamed or inactive
		// panel leaves the field null, and the later GetComponent and transform calls then throw.
		tempPannelLeft = GameObject.Find ("PannelLeft");

		tempPannelTop = GameObject.Find ("HUD");

		tempPannelRight = GameObject.Find ("PannelRight");

		tempArrowUp = GameObject.Find ("ArrowUp");

		tempArrowDown = GameObject.Find ("ArrowDown");

		CameraObj = GameObject.Find ("Main Camera");

		// The right panel's children must stay in this order: 0 is the on-road slider, 1 the
		// off-road slider and 2 the template slider.
		tempSliderOnRoad = tempPannelRight.transform.GetChild (0);

		tempSliderOffRoad = tempPannelRight.transform.GetChild (1);

		tempSliderTemplate = tempPannelRight.transform.GetChild (2);

		// 0 selects no slider, so the arrow handlers move nothing until a tool button sets 1, 2 or
		// 3.
		Constant.SLIDER_STATE = 0;

		tempBtncontinue.SetActive (false);

		tempBtnPracticeMode.SetActive (false);



		LoadingBar.SetActive (false);

		tempArrowUp.SetActive (false);

		tempArrowDown.SetActive (false);

		// Update runs the arrow scroll code only while these buttons are interactable, so
		// scrolling stays off until a slider tool is chosen.
		tempArrowUp.GetComponent<Button> ().interactable = false;

		tempArrowDown.GetComponent<Button> ().interactable = false;



		PortTips ();



		// Counts pending upgrades once on entry. After that it runs again only when the upgrade
		// result popup closes.
		NotifyHurdleLogic ();



		SoundManager.instance.PlayBGM (false);



	}



	/// <summary>
	/// Shows each arena's intro tip at most once, using help flags 5 to 8 for arenas 1 to 4. Only
	/// the first matching branch runs, and it also marks the tips of every lower arena as seen. A
	/// player who first opens the editor at arena 3 gets tipsSevan with flags 5, 6 and 7 set, so
	/// the arena 1 and 2 tips never appear later. Other arena values show nothing.
	/// </summary>
	void PortTips () {



		if (UserRecord.GetHelp(5) == 0 && Constant.ARENA == 1){

			UserRecord.SetHelp (5, 1);

			tipsFive.SetActive (true);

		}else if (UserRecord.GetHelp(6) == 0 && Constant.ARENA == 2){

			UserRecord.SetHelp (5, 1);

			UserRecord.SetHelp (6, 1);

			tipsSix.SetActive (true);

		}else if (UserRecord.GetHelp(7) == 0 && Constant.ARENA == 3){

			UserRecord.SetHelp (5, 1);

			UserRecord.SetHelp (6, 1);

			UserRecord.SetHelp (7, 1);

			tipsSevan.SetActive (true);

		}else if (UserRecord.GetHelp(8) == 0 && Constant.ARENA == 4){

			UserRecord.SetHelp (5, 1);

			UserRecord.SetHelp (6, 1);

			UserRecord.SetHelp (7, 1);

			UserRecord.SetHelp (8, 1);

			tipsEight.SetActive (true);

		}

	}



	/// <summary>
	/// A path-draw record of 1 means the scene was reloaded by a redraw or clear, so the editor
	/// opens straight into hand-draw mode: draw button pressed, HUD set to EMPTY, right panel
	/// hidden. Otherwise the HUD is shown. If help flag 4 is still 0, the tutorial starts at
	/// tipsOne with the static hurdle storage, road pointers and hurdle count cleared.
	/// </summary>
	void Start () {

		if (UserRecord.GetPathDraw () == 1) {



			PathDraw_Manager.instance.IsHanddrawn = true;

			// Children 0 and 1 of the left panel swap places here: child 1 is the visible draw
			// button while hand drawing.
			tempPannelLeft.transform.GetChild (0).gameObject.SetActive (false);

			tempPannelLeft.transform.GetChild (1).gameObject.SetActive (true);

			tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [1];
			tempPannelTop.GetComponent<Animator> ().SetTrigger ("EMPTY");

			tempPannelRight.SetActive (false);

			SessionManager.instance.DeleteOnOffRoad ();



			// While the tutorial is pending, the hurdle, template and child 5 buttons stay locked
			// so the player can only draw.
			if (UserRecord.GetHelp(4) == 0) {

				tempPannelLeft.transform.GetChild (2).GetComponent<Button> ().interactable = false;

				tempPannelLeft.transform.GetChild (3).GetComponent<Button> ().interactable = false;

				tempPannelLeft.transform.GetChild (4).GetComponent<Button> ().interactable = false;

				tempPannelLeft.transform.GetChild (5).GetComponent<Button> ().interactable = false;

			}



		} else {

			tempPannelTop.GetComponent<Animator> ().SetTrigger ("SHOW");

			if (UserRecord.GetHelp (4) == 0) {

				tipsOne.SetActive (true);

				Constant.HURDLE_STOREAGE = null;



				Constant.ON_ROAD_POINTER = false;

				Constant.OFF_ROAD_POINTER = false;



				HurdleGroup.instance.ResetHurdleCount ();

				SessionManager.instance.DeleteOnOffRoad ();

			}

		}

	}



	/// <summary>
	/// Gates left panel child 5 on every physics step. The three checks run in order and a later
	/// one overrides an earlier one. Hand drawing disables the button, and a complete path with the
	/// tutorial finished enables it. During the tutorial a complete path keeps it disabled and
	/// shows tipsTwo once.
	/// </summary>
	void FixedUpdate () {



		if (PathDraw_Manager.instance.IsHanddrawn) {



			tempPannelLeft.transform.GetChild (5).GetComponent<Button> ().interactable = false;

		}



		if (PathDraw_Manager.instance.CompletePath && UserRecord.GetHelp(4) != 0) {



			tempPannelLeft.transform.GetChild (5).GetComponent<Button> ().interactable = true;

		}



		if (UserRecord.GetHelp (4) == 0 && PathDraw_Manager.instance.CompletePath && IsTipsTwoShown == false) {



			tempPannelLeft.transform.GetChild (5).GetComponent<Button> ().interactable = false;

			tipsTwo.SetActive (true);

			IsTipsTwoShown = true;

		}



		// Hides the hand hint as soon as the first off-road hurdle is counted, but only while the
		// tutorial is pending.
		if (UserRecord.GetHelp (4) == 0 && OFFRoadCount == 1) {

			HandTips_1.SetActive (false);

		}



	}



	/// <summary>
	/// For on-road ids 1 to 5 and off-road ids 1 to 8, adds up the upgrade value minus the current
	/// value stored in UserRecord. Each badge is shown only when its sum is above zero. For
	/// example, on-road id 2 with upgrade 3 and current 1, and all other ids equal, gives an
	/// on-road badge of 2. Because the differences are added together, a negative difference for
	/// one id lowers the total.
	/// </summary>
	void NotifyHurdleLogic () {



		int OnRoad = 0;

		int OffRoad = 0;



		for (int x = 1; x <= 5; x++) {



			int result = UserRecord.GetOnRoadHurdleUpgrade (x) - UserRecord.GetOnRoadHurdleCurrent (x);

			OnRoad += result;



		}



		for (int z = 1; z <= 8; z++) {



			int result = UserRecord.GetOffRoadHurdleUpgrade (z) - UserRecord.GetOffRoadHurdleCurrent (z);

			OffRoad += result;



		}



		if(OnRoad > 0){

			notifyOnRoad.SetActive (true);

			// Child 0 of the badge holds the count text. Concatenating with the empty string turns
			// the int into text.
			notifyOnRoad.transform.GetChild (0).GetComponent<Text> ().text = "" + OnRoad;

		}else{

			notifyOnRoad.SetActive (false);

		}



		if(OffRoad > 0){

			notifyOffRoad.SetActive (true);

			notifyOffRoad.transform.GetChild (0).GetComponent<Text> ().text = "" + OffRoad;

		}else{

			notifyOffRoad.SetActive (false);

		}



	}



	/// <summary>
	/// Polls the singletons every frame instead of reacting to events, so a flag switched by any of
	/// them is picked up on the next frame.
	/// </summary>
	void Update () {



		if (PathDraw_Manager.instance.CompletePath || SessionManager.instance.IsSessionActivate 

			|| SessionManager.instance.IsTemplateActivate || Track_Managers.instance.IsRoadTemplateActivate || SessionManager.instance.IsDefaultTrackActivate) {



			// The camera handler is enabled only while some track exists: a completed drawing, a
			// restored session, a template, a road template or a default track.
			CameraObj.GetComponent<CameraHandler> ().enabled = true;



		} else {



			CameraObj.GetComponent<CameraHandler> ().enabled = false;



		}



		// These buttons are shown here but never hidden by this method. The else branch only hides
		// the continue button's first child.
		if (SessionManager.instance.IsSessionActivate || SessionManager.instance.IsTemplateActivate

			|| Track_Managers.instance.IsRoadTemplateActivate || SessionManager.instance.IsDefaultTrackActivate) {

			

			tempBtncontinue.SetActive (true);

			tempBtnPracticeMode.SetActive (true);



		} else {



			tempBtncontinue.transform.GetChild (0).gameObject.SetActive (false);



		}



		// Interactable decides whether arrow scrolling runs at all. Whether the arrow is actually
		// held is checked inside the arrow logic.
		if (tempArrowUp.GetComponent<Button>().interactable) {

			ArrowUpLogic ();

		}



		if (tempArrowDown.GetComponent<Button>().interactable) {

			ArrowDownLogic ();

		}



							

	}



	/// <summary>
	/// Each call closes only the topmost open layer, checked in this fixed order: save screen,
	/// add-track screen, hurdle info, hurdle upgrade, hurdle option, then the upgrade result popup.
	/// The upgrade result popup is skipped until its button becomes interactable, one second after
	/// it opens. Home is reached only when no popup is open and neither loading indicator is
	/// active, so a back press during a load does nothing.
	/// </summary>
	internal void BackButtonLogic () {



		if (Track_Managers.instance.SaveTrack_Screen.activeInHierarchy) {



			BtnSaveTrackPopupCross ();



		} else if (Track_Managers.instance.AddTrack_Screen.activeInHierarchy) {



			BtnAddTrackPopupCross ();

				

		} else if (HurdleGroup.instance.tempHurdleInfo.activeInHierarchy) {



			BtnHurdleInfoPopupCross ();



		} else if (HurdleGroup.instance.tempHurdleUpgrade.activeInHierarchy) {

		

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			HurdleGroup.instance.HurdleUpgradePopupShowHide (false);



		} else if (HurdleGroup.instance.tempHurdleOption.activeInHierarchy) {



			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			HurdleGroup.instance.HurdleOptionShowHide (false);



		} else if (tempUpgradeClam.activeInHierarchy && tempUpgradeClam.GetComponent<Button> ().interactable) {



			BtnUpgradeClamPopupHide();

			

		} else if(!LoadingBar.activeInHierarchy && !Loading_Screen.activeInHierarchy) {

			

			BtnHome();

			

		}

	}



	/// <summary>
	/// Runs every frame the up arrow is held, using isPress from UIButtonEvent. It scrolls the
	/// slider chosen by Constant.SLIDER_STATE: 1 on-road, 2 off-road, 3 template. Any other value,
	/// such as the 0 set in Awake, does nothing.
	/// </summary>
	void ArrowUpLogic () {



		if (tempArrowUp.GetComponent<UIButtonEvent> ().isPress) {



			switch (Constant.SLIDER_STATE) {



			case 1:



				SliderMoveOnRoadUp ();



				break;



			case 2:



				SliderMoveOffRoadUp ();



				break;



			case 3:



				SliderMoveTemplateUp ();



				break;

			}

		}

	}



	/// <summary>
	/// Mirror of ArrowUpLogic for the down arrow, with the same SLIDER_STATE mapping.
	/// </summary>
	void ArrowDownLogic () {

		

		if (tempArrowDown.GetComponent<UIButtonEvent> ().isPress) {

			

			switch (Constant.SLIDER_STATE) {

				

			case 1:

				

				SliderMoveOnRoadDown ();

				

				break;

				

			case 2:

				

				SliderMoveOffRoadDown ();

				

				break;

				

			case 3:

				

				SliderMoveTemplateDown();

				

				break;

			}

		}

	}



	/// <summary>
	/// Moves the template slider's first child toward local y 0 and clamps it there. With
	/// speedSlider 600 and a 0.02 s frame the step is 12. From y 5 the next value would be -7, so
	/// it snaps to 0; from y 100 it becomes 88.
	/// </summary>
	void SliderMoveTemplateUp () {

		

		if (tempSliderTemplate.GetChild (0).localPosition.y > 0f) {

			

			if (tempSliderTemplate.GetChild (0).localPosition.y - speedSlider * Time.deltaTime < 0f) {

				

				tempSliderTemplate.GetChild (0).localPosition = new Vector3 (tempSliderTemplate.GetChild (0).localPosition.x, 

					0f, tempSliderTemplate.GetChild (0).localPosition.z);

				

			} else {

				

				tempSliderTemplate.GetChild (0).localPosition = new Vector3 (tempSliderTemplate.GetChild (0).localPosition.x, 

					tempSliderTemplate.GetChild (0).localPosition.y - speedSlider * Time.deltaTime, 

					tempSliderTemplate.GetChild (0).localPosition.z);

			}

			

		} else {

			

			// Already at or below 0, so y is forced back to exactly 0.
			tempSliderTemplate.GetChild (0).localPosition = new Vector3 (tempSliderTemplate.GetChild (0).localPosition.x, 

				0f, tempSliderTemplate.GetChild (0).localPosition.z);

		}

	}



	/// <summary>
	/// Moves the content the other way, toward local y 650, and clamps to 650 when a step would
	/// pass it. Once the content is at or beyond 650 its position is left unchanged.
	/// </summary>
	void SliderMoveTemplateDown () {

		

		if (tempSliderTemplate.GetChild (0).localPosition.y < 650f) {

			

			if (tempSliderTemplate.GetChild (0).localPosition.y + speedSlider * Time.deltaTime > 650f) {

				

				tempSliderTemplate.GetChild (0).localPosition = new Vector3 (tempSliderTemplate.GetChild (0).localPosition.x, 

					650f, tempSliderTemplate.GetChild (0).localPosition.z);

				

			} else {

				

				tempSliderTemplate.GetChild (0).localPosition = new Vector3 (tempSliderTemplate.GetChild (0).localPosition.x, 

					tempSliderTemplate.GetChild (0).localPosition.y + speedSlider * Time.deltaTime, 

					tempSliderTemplate.GetChild (0).localPosition.z);

				

			}

			

		}

	}



	/// <summary>
	/// Same clamped scroll as the template slider, applied to the on-road slider, with a lower
	/// bound of 0.
	/// </summary>
	void SliderMoveOnRoadUp () {



		if (tempSliderOnRoad.GetChild (0).localPosition.y > 0f) {



			if (tempSliderOnRoad.GetChild (0).localPosition.y - speedSlider * Time.deltaTime < 0f) {



				tempSliderOnRoad.GetChild (0).localPosition = new Vector3 (tempSliderOnRoad.GetChild (0).localPosition.x, 

					0f, tempSliderOnRoad.GetChild (0).localPosition.z);



			} else {



				tempSliderOnRoad.GetChild (0).localPosition = new Vector3 (tempSliderOnRoad.GetChild (0).localPosition.x, 

					tempSliderOnRoad.GetChild (0).localPosition.y - speedSlider * Time.deltaTime, 

					tempSliderOnRoad.GetChild (0).localPosition.z);

			}



		} else {



			tempSliderOnRoad.GetChild (0).localPosition = new Vector3 (tempSliderOnRoad.GetChild (0).localPosition.x, 

				0f, tempSliderOnRoad.GetChild (0).localPosition.z);

		}

	}



	/// <summary>
	/// The on-road range ends at 160. From y 155 a step of 12 would give 167, so it is clamped to
	/// 160.
	/// </summary>
	void SliderMoveOnRoadDown () {



		if (tempSliderOnRoad.GetChild (0).localPosition.y < 160f) {



			if (tempSliderOnRoad.GetChild (0).localPosition.y + speedSlider * Time.deltaTime > 160f) {



				tempSliderOnRoad.GetChild (0).localPosition = new Vector3 (tempSliderOnRoad.GetChild (0).localPosition.x, 

					160f, tempSliderOnRoad.GetChild (0).localPosition.z);



			} else {



				tempSliderOnRoad.GetChild (0).localPosition = new Vector3 (tempSliderOnRoad.GetChild (0).localPosition.x, 

					tempSliderOnRoad.GetChild (0).localPosition.y + speedSlider * Time.deltaTime, 

					tempSliderOnRoad.GetChild (0).localPosition.z);



			}



		}

	}



	/// <summary>
	/// Off-road version of SliderMoveOnRoadUp, clamped at 0.
	/// </summary>
	void SliderMoveOffRoadUp () {



		if (tempSliderOffRoad.GetChild (0).localPosition.y > 0f) {



			if (tempSliderOffRoad.GetChild (0).localPosition.y - speedSlider * Time.deltaTime < 0f) {



				tempSliderOffRoad.GetChild (0).localPosition = new Vector3 (tempSliderOffRoad.GetChild (0).localPosition.x, 

					0f, tempSliderOffRoad.GetChild (0).localPosition.z);



			} else {



				tempSliderOffRoad.GetChild (0).localPosition = new Vector3 (tempSliderOffRoad.GetChild (0).localPosition.x, 

					tempSliderOffRoad.GetChild (0).localPosition.y - speedSlider * Time.deltaTime, 

					tempSliderOffRoad.GetChild (0).localPosition.z);

			}



		} else {



			tempSliderOffRoad.GetChild (0).localPosition = new Vector3 (tempSliderOffRoad.GetChild (0).localPosition.x, 

				0f, tempSliderOffRoad.GetChild (0).localPosition.z);



		}



	}



	/// <summary>
	/// The off-road range ends at 400. A step that would pass it is clamped, and nothing moves once
	/// the content is at or past 400.
	/// </summary>
	void SliderMoveOffRoadDown () {



		if (tempSliderOffRoad.GetChild (0).localPosition.y < 400f) {



			if (tempSliderOffRoad.GetChild (0).localPosition.y + speedSlider * Time.deltaTime > 400f) {



				tempSliderOffRoad.GetChild (0).localPosition = new Vector3 (tempSliderOffRoad.GetChild (0).localPosition.x, 

					400f, tempSliderOffRoad.GetChild (0).localPosition.z);



			} else {



				tempSliderOffRoad.GetChild (0).localPosition = new Vector3 (tempSliderOffRoad.GetChild (0).localPosition.x, 

					tempSliderOffRoad.GetChild (0).localPosition.y + speedSlider * Time.deltaTime, 

					tempSliderOffRoad.GetChild (0).localPosition.z);

				

			}

			

		}



	}



	/// <summary>
	/// Buys one level of the hurdle currently selected in HurdleGroup and fills the result popup
	/// with the new stats. With 500 coins and a cost of 200, the balance becomes 300, the stored
	/// level rises by one (for example 2 to 3), and the popup shows level 3 values. With fewer
	/// coins than the cost, nothing is bought and the no-coin popup opens instead.
	/// </summary>
	void ShowUpgradeClamPopup () {



		int id = HurdleGroup.instance.GetHurdleId ();

		bool isOnRoad = HurdleGroup.instance.GetHurdleIsOnRoad ();

		int level = 0;

		// The price is read back from the upgrade button's third child label, so that label must
		// hold a plain integer or int.Parse throws.
		int cost = int.Parse (btnUpgrade.transform.GetChild (2).GetComponent<Text> ().text);



		// The check allows spending the exact balance: coins equal to the cost pass and leave 0.
		if (UserRecord.GetCoin () >= cost) {



			UserRecord.SetCoin (UserRecord.GetCoin () - cost);



			MainHud.instance.SetCoin ();



			// The level is read again after writing, so the popup shows the value actually stored.
			if (isOnRoad) {



 				level = UserRecord.GetOnRoadHurdleCurrent (id);

				UserRecord.SetOnRoadHurdleCurrent (id, level + 1);



				level = UserRecord.GetOnRoadHurdleCurrent (id);



				// Children under the hurdle manager are indexed by hurdle id, so their order must
				// match the ids passed in.
				tempHurdleManagerOnRoad.transform.GetChild (id).GetComponent<HurdleManager> ().InitData ();



			} else if(!isOnRoad) {



 				level = UserRecord.GetOffRoadHurdleCurrent (id);

				UserRecord.SetOffRoadHurdleCurrent (id, level + 1);



				level = UserRecord.GetOffRoadHurdleCurrent (id);



				tempHurdleManagerOffRoad.transform.GetChild (id).GetComponent<HurdleManager> ().InitData ();

				

			}



			// Placed hurdles pick up the new level's sprite before the popup is built.
			RefreshPlacedHurdleSprites ();



			Hurdle hurdle = HurdleGroup.instance.GetUpgradeItem ();



			// Unity rich text: the size and colour tags format the title line and the level line.
			tempUpgradeClam.transform.GetChild (0).GetComponent<Text> ().text = "<Size=24><Color=#FFFF0D>" + hurdle.GetTitle (level) 

				+ "</Color></Size>\n<Size=16><Color=#FFFFFF>(Level - " + level + ")</Color></Size>";



			tempUpgradeClam.transform.GetChild (1).GetChild (0).GetChild (0).GetComponent<Image> ().sprite 

				= HurdleGroup.instance.GetSprite (id, level, isOnRoad);



			// Each stat row shows the total at the new level, followed by that level's gain in
			// green.
			tempUpgradeClam.transform.GetChild (2).GetChild (2).GetComponent<Text> ().text = 

				"<Color=#FFFFFF>" + hurdle.GetTotalHitPoint (level) + "</Color><Color=#00FF12FF>  +" + hurdle.GetHitPoint (level) + "</Color>";



			tempUpgradeClam.transform.GetChild (3).GetChild (2).GetComponent<Text> ().text = 

				"<Color=#FFFFFF>" + hurdle.GetTotalDamage (level) + "</Color><Color=#00FF12FF>  +" + hurdle.GetDamage (level) + "</Color>";



			// The fifth row depends on road type. On-road hurdles show Target with icon 5;
			// off-road hurdles show Range with icon 4 plus its per-level gain.
			if (isOnRoad) {



				tempUpgradeClam.transform.GetChild (4).GetChild (0).GetComponent<Image> ().sprite 

					= HurdleGroup.instance.tempSpriteIcon [5];



				tempUpgradeClam.transform.GetChild (4).GetChild (1).GetComponent<Text> ().text = "Target";



				tempUpgradeClam.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = 

					"<Color=#FFFFFF>" + hurdle.GetTarget () + "</Color>";



			} else {



				tempUpgradeClam.transform.GetChild (4).GetChild (0).GetComponent<Image> ().sprite 

					= HurdleGroup.instance.tempSpriteIcon [4];



				tempUpgradeClam.transform.GetChild (4).GetChild (1).GetComponent<Text> ().text = "Range";



				tempUpgradeClam.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = 

					"<Color=#FFFFFF>" + hurdle.GetTotalRange (level) + "</Color><Color=#00FF12FF>  +" + hurdle.GetRange (level) + "</Color>";

			}



			// Experience comes back as text and is parsed. A non-numeric value makes int.Parse
			// throw here, after the coin and level writes above have already been made.
			int tempGameXP = int.Parse (hurdle.GetExp (level));



			UserRecord.SetGameXP (UserRecord.GetGameXP () + tempGameXP);



			tempUpgradeClam.transform.GetChild (5).GetChild (2).GetComponent<Text> ().text = 

				UserRecord.GetGameXP () + "     +" + tempGameXP;



			MainHud.instance.SetLevelXP ();



			// Spawned at a fixed world position. The reference is kept so closing the popup can
			// destroy it.
			upgradeParticle = Instantiate (tempParticle, new Vector3 (0f, 0.9f, 19f), Quaternion.identity);



			SoundManager.instance.PlaySfx (SoundManager.instance.WEP_ITEM_BUY_UPGRADE);



			tempUpgradeClam.SetActive (true);



			// The popup button stays non-interactable for one second, which also stops
			// BackButtonLogic from closing the popup during that time.
			Invoke ("UpgradeClamPopupButtonOn", 1f);



			TrackRank.instance.CalculateTrackRankUpgrade (false, 0);



		}else{



			ShowPopupNoCoin (true);



		}



	}



	/// <summary>
	/// Reinitialises the sprite of every object in the static placed-hurdle storage. Each entry is
	/// cast to GameObject and must carry a Hurdle component. A null storage, as left after a fresh
	/// draw or a reload, is skipped.
	/// </summary>
	void RefreshPlacedHurdleSprites () {



		if (Constant.HURDLE_STOREAGE != null) {



			GameObject placed = null;



			for (int i = 0; i < Constant.HURDLE_STOREAGE.Count; i++) {



				placed = (GameObject) Constant.HURDLE_STOREAGE [i];



				placed.GetComponent<Hurdle> ().InitSprite ();



			}



		}



	}



	/// <summary>
	/// Keeps Constant.NO_COIN_SHOW in step with the no-coin popup. Opening the popup also closes
	/// the upgrade popup, so the two are never shown together.
	/// </summary>
	void ShowPopupNoCoin (bool show) {

		

		Constant.NO_COIN_SHOW = show;

		

		if (show) {

			

			HurdleGroup.instance.HurdleUpgradePopupShowHide(false);

			tempNoCoinPopup.SetActive (show);

		

		}else{



			tempNoCoinPopup.SetActive (show);



		}

	

	}



	/// <summary>
	/// Target of the one-second Invoke in ShowUpgradeClamPopup.
	/// </summary>
	void UpgradeClamPopupButtonOn () {



		tempUpgradeClam.GetComponent<Button> ().interactable = true;



	}



	/// <summary>
	/// Spawns the max-limit message, turns it -90 degrees about x, and destroys it after 3 seconds.
	/// </summary>
	public void MsgMaxLimit () {



		GameObject maxLimitMsg = Instantiate (tempMaxLimit, new Vector3 (0f, 0f, -5f), Quaternion.identity);

		maxLimitMsg.transform.Rotate (new Vector3 (-90f, 0f, 0f));

		Destroy (maxLimitMsg, 3);



	}



	/// <summary>
	/// Switches to free drawing. If a session is active, or an active road template is marked
	/// deleted, the save screen opens instead and nothing is cleared. Otherwise the start point is
	/// reset, placed hurdles, pointers, track points and the template track are removed, and the
	/// left panel enters hand-draw mode with the hurdle and template buttons locked.
	/// </summary>
	public void BtnDrawTrack () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if (SessionManager.instance.IsSessionActivate) {



			Track_Managers.instance.SaveTrack_Screen.SetActive (true);



		} else if (Track_Managers.instance.IsTemplateDeleted && Track_Managers.instance.IsRoadTemplateActivate) {



			Track_Managers.instance.SaveTrack_Screen.SetActive (true);



		} else {



			if (!SessionManager.instance.IsDefaultTrackActivate) {



				Track_Managers.instance.Reset_Startpoint ();



			} else {



				Track_Managers.instance.Reset_Startpoint ();



			}



			SessionManager.instance.DeleteOnOffRoad ();

			// Static fields outlive scenes and tracks, so the hurdle storage and pointers are
			// cleared here together with the hurdle count.
			Constant.HURDLE_STOREAGE = null;

			Constant.IS_DRAW = false;

			Constant.ON_ROAD_POINTER = false;

			Constant.OFF_ROAD_POINTER = false;

			HurdleGroup.instance.ResetHurdleCount();

			Track_Managers.instance.IsRoadTemplateActivate = false;

			Track_Managers.instance.Delete_TrackPoints ();

			SessionManager.instance.Delete_TemplateTrack ();



			PathDraw_Manager.instance.IsHanddrawn = true;

			tempPannelLeft.transform.GetChild (0).gameObject.SetActive (false);

			tempPannelLeft.transform.GetChild (1).gameObject.SetActive (true);



			tempPannelLeft.transform.GetChild (2).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (3).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (4).GetComponent<Button> ().interactable = false;



			tempPannelRight.SetActive (false);



			// BtnSprite[1] on child 0 and [0] on child 1 make child 1 the one that looks pressed;
			// every other button gets its normal sprite.
			tempPannelLeft.transform.GetChild (0).GetComponent<Image> ().sprite = BtnSprite [1];



			tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [0];

			tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [2];

			tempPannelLeft.transform.GetChild (3).GetComponent<Image> ().sprite = BtnSprite [4];

			tempPannelLeft.transform.GetChild (4).GetComponent<Image> ().sprite = BtnSprite [6];

			tempPannelLeft.transform.GetChild (5).GetComponent<Image> ().sprite = BtnSprite [8];



			Track_Managers.instance.SaveTrack_Screen.SetActive (false);



			tempPannelTop.GetComponent<Animator> ().SetTrigger ("HIDE");



		}

	}



	/// <summary>
	/// Unsaved work, meaning a session with hurdle changes or a completed drawing, opens the save
	/// screen; so does an active road template marked deleted. Otherwise the track rank is
	/// recalculated, the template track is removed and DrawPath reloads after one second. The
	/// sprite reset at the end runs in every branch.
	/// </summary>
	public void BtnRedrawTrack () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if ((SessionManager.instance.IshurdleUpdate && SessionManager.instance.IsSessionActivate) 

			|| PathDraw_Manager.instance.CompletePath) {



			Track_Managers.instance.SaveTrack_Screen.SetActive (true);



		} else if (Track_Managers.instance.IsTemplateDeleted && Track_Managers.instance.IsRoadTemplateActivate) {



			Track_Managers.instance.SaveTrack_Screen.SetActive (true);



		} else {



			TrackRank.instance.CalculateTrackRank ();

			LoadingBar.SetActive (true);



			HurdleGroup.instance.ResetHurdleCount();



			SessionManager.instance.Delete_TemplateTrack ();



			StartCoroutine (Reload_DrawTrackScene (1f));



			// Written before the one-second wait ends, so Start in the reloaded scene reads 1 and
			// opens in hand-draw mode.
			UserRecord.SetPathDraw (1);


			//---------------- logic for reset road after reload-------------
			Constant.OFF_ROAD_POINTER = false;
			Constant.ON_ROAD_POINTER = false;

		}



		tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [1];



		tempPannelLeft.transform.GetChild (0).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [2];

		tempPannelLeft.transform.GetChild (3).GetComponent<Image> ().sprite = BtnSprite [4];

		tempPannelLeft.transform.GetChild (4).GetComponent<Image> ().sprite = BtnSprite [6];

		tempPannelLeft.transform.GetChild (5).GetComponent<Image> ().sprite = BtnSprite [8];

	}



	/// <summary>
	/// Waits, clears the static hurdle storage so the reloaded scene starts with no placed hurdles,
	/// then loads DrawPath synchronously.
	/// </summary>
	public IEnumerator Reload_DrawTrackScene (float _waittime) {



		yield return new WaitForSeconds (_waittime);



		Constant.HURDLE_STOREAGE = null;



		SceneManager.LoadScene ("DrawPath");



	}



	/// <summary>
	/// Selects the on-road slider. The arrows are shown and made interactable, only the on-road
	/// slider is visible, SLIDER_STATE becomes 1 and only the on-road pointer is set. Clearing
	/// IsHanddrawn stops FixedUpdate from locking child 5. If the path is complete, the HUD is
	/// shown one second later through ShowTopScreen.
	/// </summary>
	public void BtnOnRoadHurdle () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if (PathDraw_Manager.instance.CompletePath) {



			Invoke ("ShowTopScreen", 1f);



		}



		tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [3];

		tempPannelLeft.transform.GetChild (0).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (3).GetComponent<Image> ().sprite = BtnSprite [4];

		tempPannelLeft.transform.GetChild (4).GetComponent<Image> ().sprite = BtnSprite [6];

		tempPannelLeft.transform.GetChild (5).GetComponent<Image> ().sprite = BtnSprite [8];



		tempArrowUp.SetActive (true);

		tempArrowDown.SetActive (true);

		tempArrowUp.GetComponent<Button> ().interactable = true;

		tempArrowDown.GetComponent<Button> ().interactable = true;



		tempPannelRight.SetActive (true);



		tempSliderOnRoad.gameObject.SetActive (true);

		tempSliderOffRoad.gameObject.SetActive (false);

		tempSliderTemplate.gameObject.SetActive (false);



		Constant.SLIDER_STATE = 1;



		Constant.ON_ROAD_POINTER = true;

		Constant.OFF_ROAD_POINTER = false;

		PathDraw_Manager.instance.IsHanddrawn = false;

	}



	/// <summary>
	/// Off-road version of BtnOnRoadHurdle, with SLIDER_STATE 2 and only the off-road pointer set.
	/// </summary>
	public void BtnOffRoadHurdle () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if (PathDraw_Manager.instance.CompletePath) {



			Invoke ("ShowTopScreen", 1f);



		}



		tempArrowUp.SetActive (true);

		tempArrowDown.SetActive (true);

		tempArrowUp.GetComponent<Button> ().interactable = true;

		tempArrowDown.GetComponent<Button> ().interactable = true;



		tempPannelRight.SetActive (true);



		tempSliderOnRoad.gameObject.SetActive (false);

		tempSliderOffRoad.gameObject.SetActive (true);

		tempSliderTemplate.gameObject.SetActive (false);



		Constant.SLIDER_STATE = 2;



		Constant.ON_ROAD_POINTER = false;

		Constant.OFF_ROAD_POINTER = true;

		PathDraw_Manager.instance.IsHanddrawn = false;



		tempPannelLeft.transform.GetChild (3).GetComponent<Image> ().sprite = BtnSprite [5];



		tempPannelLeft.transform.GetChild (0).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [2];

		tempPannelLeft.transform.GetChild (4).GetComponent<Image> ().sprite = BtnSprite [6];

		tempPannelLeft.transform.GetChild (5).GetComponent<Image> ().sprite = BtnSprite [8];



		if (UserRecord.GetHelp (4) == 0 && IsHandIconShown == false) {



			Armory_HandTips.SetActive (false);

			// ActiveHandIcon shows HandTips_1 one second later. FixedUpdate hides it again once
			// OFFRoadCount reaches 1.
			Invoke ("ActiveHandIcon", 1f);

			IsHandIconShown = true;



		}

	}



	void ActiveHandIcon () {



		HandTips_1.SetActive (true);



	}

	/// <summary>
	/// Invoke target that fires the HUD's SHOW trigger.
	/// </summary>
	void ShowTopScreen () {
		tempPannelTop.GetComponent<Animator> ().SetTrigger ("SHOW");
	}



	/// <summary>
	/// Template version of the hurdle buttons, with SLIDER_STATE 3 and both road pointers cleared.
	/// </summary>
	public void BtnTemplate () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if (PathDraw_Manager.instance.CompletePath) {



			Invoke ("ShowTopScreen", 1f);



		}



		tempArrowUp.SetActive (true);

		tempArrowDown.SetActive (true);

		tempArrowUp.GetComponent<Button> ().interactable = true;

		tempArrowDown.GetComponent<Button> ().interactable = true;



		tempPannelRight.SetActive (true);



		tempSliderOnRoad.gameObject.SetActive (false);

		tempSliderOffRoad.gameObject.SetActive (false);

		tempSliderTemplate.gameObject.SetActive (true);



		Constant.SLIDER_STATE = 3;



		Constant.ON_ROAD_POINTER = false;

		Constant.OFF_ROAD_POINTER = false;

		PathDraw_Manager.instance.IsHanddrawn = false;



		tempPannelLeft.transform.GetChild (4).GetComponent<Image> ().sprite = BtnSprite [7];



		tempPannelLeft.transform.GetChild (0).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [2];

		tempPannelLeft.transform.GetChild (3).GetComponent<Image> ().sprite = BtnSprite [4];

		tempPannelLeft.transform.GetChild (5).GetComponent<Image> ().sprite = BtnSprite [8];



	}



	/// <summary>
	/// Sets GAME_MODE 1 first, even when no track exists and nothing loads. If a track exists, the
	/// road list is cleared before GridManager fetches ids and HurdleGroup collects path hurdle
	/// info. GamePlay then loads asynchronously behind the loading screen.
	/// </summary>
	public void BtnContinue () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		Constant.GAME_MODE = 1;



		if (PathDraw_Manager.instance.CompletePath || Track_Managers.instance.IsRoadTemplateActivate ||

			SessionManager.instance.IsSessionActivate || SessionManager.instance.IsTemplateActivate || 

			SessionManager.instance.IsDefaultTrackActivate) {

		

			Constant.ROAD_LIST.Clear ();



			GridManager._Instance.FatchID ();



			if (HurdleGroup.instance != null) {

				HurdleGroup.instance.FatchPathHurdleInfo ();

			}



			Loading_Screen.SetActive (true);

			SceneManager.LoadSceneAsync ("GamePlay");



		}



	}



	/// <summary>
	/// Same sequence as BtnContinue, but sets GAME_MODE 0.
	/// </summary>
	public void BtnPractice () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		Constant.GAME_MODE = 0;



		if (PathDraw_Manager.instance.CompletePath || Track_Managers.instance.IsRoadTemplateActivate ||

			SessionManager.instance.IsSessionActivate || SessionManager.instance.IsTemplateActivate || SessionManager.instance.IsDefaultTrackActivate) {

			

			Constant.ROAD_LIST.Clear ();



			GridManager._Instance.FatchID ();



			if (HurdleGroup.instance != null) {

				HurdleGroup.instance.FatchPathHurdleInfo ();

			}



			Loading_Screen.SetActive (true);

			SceneManager.LoadSceneAsync ("GamePlay");



		}



	}



	/// <summary>
	/// Clears the static hurdle storage and hurdle info so none of it carries into another scene,
	/// then loads Home asynchronously. Path-draw is reset to 0, so the next visit opens in normal
	/// mode. The record is written in this same frame, before the async load activates the new
	/// scene.
	/// </summary>
	public void BtnHome () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		Constant.HURDLE_STOREAGE = null;

		Constant.ON_ROAD_HURDLE_INFO = null;

		Constant.OFF_ROAD_HURDLE_INFO = null;



		SceneManager.LoadSceneAsync ("Home");



		UserRecord.SetPathDraw (0);



	}



	public void BtnHurdleOptionCross () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		HurdleGroup.instance.HurdleOptionShowHide (false);



	}



	public void BtnHurdleOptionRemove () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		HurdleGroup.instance.HurdleOptionRemove (true);



	}



	public void BtnHurdleUpgradePopup () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		HurdleGroup.instance.HurdleUpgradePopupShowHide (true);



	}



	public void BtnHurdleInfoPopup () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		HurdleGroup.instance.HurdleInfoPopupShowHide (true);



	}



	public void BtnHurdleUpgradePopupCross () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		HurdleGroup.instance.HurdleUpgradePopupShowHide (false);



	}



	public void BtnSaveTrackPopupCross () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		Track_Managers.instance.SaveTrack_Screen.SetActive (false);



	}



	public void BtnAddTrackPopupCross () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		Track_Managers.instance.AddTrack_Screen.SetActive (false);



	}



	public void BtnHurdleInfoPopupCross () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		HurdleGroup.instance.HurdleInfoPopupShowHide (false);



	}



	public void BtnSliderOnRoadInfo (int Id) {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		// The id and its road type are stored first, because the popup reads the current selection
		// from HurdleGroup.
		HurdleGroup.instance.SetHurdleId (Id, true);



		HurdleGroup.instance.HurdleInfoPopupShowHide (true);



	}



	public void BtnSliderOffRoadInfo (int Id) {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		HurdleGroup.instance.SetHurdleId (Id, false);



		HurdleGroup.instance.HurdleInfoPopupShowHide (true);



	}



	public void BtnSliderOnRoadUpgrade (int Id) {

		

		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

		

		// As with the info buttons, the selection must be set before the upgrade popup opens,
		// since ShowUpgradeClamPopup later reads this id.
		HurdleGroup.instance.SetHurdleId (Id, true);

		

		HurdleGroup.instance.HurdleUpgradePopupShowHide (true);

		

	}



	public void BtnSliderOffRoadUpgrade (int Id) {

		

		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

		

		HurdleGroup.instance.SetHurdleId (Id, false);

		

		HurdleGroup.instance.HurdleUpgradePopupShowHide (true);

		

	}



	/// <summary>
	/// Entry point for the purchase. The coin check and the level change happen in
	/// ShowUpgradeClamPopup.
	/// </summary>
	public void BtnUpgradeItem () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		ShowUpgradeClamPopup ();



	}



	/// <summary>
	/// Closes the upgrade result popup along with the option and upgrade popups beneath it. It
	/// locks the result button again for its next opening and recounts the badges, since a level
	/// has just changed.
	/// </summary>
	public void BtnUpgradeClamPopupHide () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if (upgradeParticle != null) {



			Destroy (upgradeParticle);



		}



		tempUpgradeClam.GetComponent<Button> ().interactable = false;

		tempUpgradeClam.SetActive (false);



		HurdleGroup.instance.HurdleOptionShowHide (false);



		HurdleGroup.instance.HurdleUpgradePopupShowHide (false);


		NotifyHurdleLogic ();



	}



	public void BtnTrackMsgCross () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		PathDraw_Manager.instance.HideTrackMsgPopup ();



	}



	/// <summary>
	/// With unsaved work, the save screen opens and the requested index is stored in Track_Managers
	/// (ActivateTemplate, TemplateIndex) so Clear_Track can load it after the user discards.
	/// Without unsaved work, roads and track points are cleared, the template loads after one
	/// second, and its index is saved as the last template straight away.
	/// </summary>
	public void BtnLoadTemplate (int index) {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		bool IsSaveScreenShown = false;



		if (PathDraw_Manager.instance.CompletePath || 

			(SessionManager.instance.IshurdleUpdate && SessionManager.instance.IsSessionActivate) ||

			(SessionManager.instance.IshurdleUpdate && PathDraw_Manager.instance.CompletePath) ||

			(SessionManager.instance.IsSessionActivate)) {



			if (IsSaveScreenShown == false) {

				IsSaveScreenShown = true;

				Track_Managers.instance.SaveTrack_Screen.SetActive (true);

				// IshurdleUpdate is cleared when the save prompt opens for a template switch.
				SessionManager.instance.IshurdleUpdate = false;

				Track_Managers.instance.ActivateTemplate = true;

				Track_Managers.instance.TemplateIndex = index;

			}



		} else if (Track_Managers.instance.IsRoadTemplateActivate && Track_Managers.instance.IsTemplateDeleted) {



			if (IsSaveScreenShown == false) {

				IsSaveScreenShown = true;

				Track_Managers.instance.SaveTrack_Screen.SetActive (true);

				Track_Managers.instance.ActivateTemplate = true;

				Track_Managers.instance.TemplateIndex = index;

			}



		} else {



			LoadingBar.SetActive (true);



			SessionManager.instance.DeleteOnOffRoad ();

			Track_Managers.instance.Delete_TrackPoints ();



			StartCoroutine (LoadRoad_Templates (1f, index));



			HurdleGroup.instance.ResetHurdleCount();



			SessionManager.instance.Save_LastTrackTemplate (index);

		}



	}



	/// <summary>
	/// Loads a default track by file name after the same one-second delay. Unlike templates, it
	/// never prompts to save.
	/// </summary>
	public void BtnLoadDefaultTrack (string _filename) {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		LoadingBar.SetActive (true);



		SessionManager.instance.DeleteOnOffRoad ();

		Track_Managers.instance.Delete_TrackPoints ();



		StartCoroutine (LoadDefault_Track (1f, _filename));



		HurdleGroup.instance.ResetHurdleCount();



	}



	/// <summary>
	/// Waits, hides the loading bar, then reads the track, so the bar stays visible for the whole
	/// wait.
	/// </summary>
	public IEnumerator LoadDefault_Track (float _WaitTime, string _filename) {



		yield return new WaitForSeconds (_WaitTime);



		LoadingBar.SetActive (false);



		Track_Managers.instance.Read_DefaultTrackData (_filename);



	}



	/// <summary>
	/// Template version of LoadDefault_Track, reading the track stored at the given index.
	/// </summary>
	public IEnumerator LoadRoad_Templates (float _WaitTime, int _index) {



		yield return new WaitForSeconds (_WaitTime);



		LoadingBar.SetActive (false);



		Track_Managers.instance.Read_TrackData (_index);



	}



	public void BtnDeleteTemplate (int _index) {

		

		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		Track_Managers.instance.DeleteFile (_index);



	}



	/// <summary>
	/// Restores every left panel button to its unpressed sprite.
	/// </summary>
	public void Deactivate_ButtonPressedIcons () {



		tempPannelLeft.transform.GetChild (0).GetComponent<Image> ().sprite = BtnSprite [0];



		tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [0];

		tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [2];

		tempPannelLeft.transform.GetChild (3).GetComponent<Image> ().sprite = BtnSprite [4];

		tempPannelLeft.transform.GetChild (4).GetComponent<Image> ().sprite = BtnSprite [6];

		tempPannelLeft.transform.GetChild (5).GetComponent<Image> ().sprite = BtnSprite [8];



	}



	/// <summary>
	/// With unsaved work, the save screen opens and child 5 is shown pressed. Otherwise both the
	/// session and template tracks are deleted and DrawPath reloads after one second. This branch
	/// leaves the path-draw record unchanged, so the reloaded scene's mode follows its earlier
	/// value.
	/// </summary>
	public void Redraw_PathActive () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if (PathDraw_Manager.instance.CompletePath || 

			(SessionManager.instance.IshurdleUpdate && SessionManager.instance.IsSessionActivate) ||

			(SessionManager.instance.IshurdleUpdate && PathDraw_Manager.instance.CompletePath) ||

			(SessionManager.instance.IsSessionActivate)) {



			Track_Managers.instance.SaveTrack_Screen.SetActive (true);



			tempPannelLeft.transform.GetChild (5).GetComponent<Image> ().sprite = BtnSprite [9];



			tempPannelLeft.transform.GetChild (0).GetComponent<Image> ().sprite = BtnSprite [0];

			tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [0];

			tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [2];

			tempPannelLeft.transform.GetChild (3).GetComponent<Image> ().sprite = BtnSprite [4];

			tempPannelLeft.transform.GetChild (4).GetComponent<Image> ().sprite = BtnSprite [6];



		} else {



			Track_Managers.instance.SaveTrack_Screen.SetActive (false);



			TrackRank.instance.CalculateTrackRank ();



			LoadingBar.SetActive (true);



			SessionManager.instance.Delete_SessionTrack ();

			SessionManager.instance.Delete_TemplateTrack ();



			Track_Managers.instance.SaveTrack_Screen.SetActive (false);



			HurdleGroup.instance.ResetHurdleCount();



			StartCoroutine (Reload_DrawTrackScene (1f));


			//---------------- logic for reset road after reload-------------
			Constant.OFF_ROAD_POINTER = false;
			Constant.ON_ROAD_POINTER = false;

		}



	}



	/// <summary>
	/// Below Track_Managers.MAX_TEMPLATE saved files, the add-track screen replaces the save
	/// screen. At or above that limit, the save screen stays open with its fifth inner child hidden
	/// and its sixth shown.
	/// </summary>
	public void AddTrack_ScreenActive () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		int _CheckFileCount = Track_Managers.instance.Check_Filecount ();



		if (_CheckFileCount < Track_Managers.MAX_TEMPLATE) {



			Track_Managers.instance.SaveTrack_Screen.SetActive (false);



			Track_Managers.instance.AddTrack_Screen.SetActive (true);



		} else {



			Track_Managers.instance.SaveTrack_Screen.SetActive (true);



			Track_Managers.instance.SaveTrack_Screen.transform.GetChild (0).GetChild (4).gameObject.SetActive (false);

			Track_Managers.instance.SaveTrack_Screen.transform.GetChild (0).GetChild (5).gameObject.SetActive (true);



		}



	}



	/// <summary>
	/// Discards the current work. If BtnLoadTemplate stored a template switch and a session or
	/// completed path exists, the session is dropped, and the stored index is loaded after one
	/// second and saved as the last template. Otherwise the rank is recalculated, session and
	/// template tracks are deleted, and DrawPath reloads in hand-draw mode.
	/// </summary>
	public void Clear_Track () {



		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);



		if ((SessionManager.instance.IsSessionActivate && Track_Managers.instance.ActivateTemplate) ||

			(PathDraw_Manager.instance.CompletePath && Track_Managers.instance.ActivateTemplate)) {



			Debug.Log ("Avilabale");



			// Cleared before the load so Update stops treating the discarded session as an active
			// track.
			SessionManager.instance.IsSessionActivate = false;

			LoadingBar.SetActive (true);

		

			Track_Managers.instance.Delete_TrackPoints ();

		

			Track_Managers.instance.SaveTrack_Screen.SetActive (false);

		

			SessionManager.instance.Delete_SessionTrack ();

			SessionManager.instance.Clear_SessionTrackArray ();

		

			StartCoroutine (LoadRoad_Templates (1f, Track_Managers.instance.TemplateIndex));



			SessionManager.instance.Save_LastTrackTemplate (Track_Managers.instance.TemplateIndex);



			HurdleGroup.instance.ResetHurdleCount();

			//-----------reset track after loading templates-----------
			Constant.OFF_ROAD_POINTER = false;
			Constant.ON_ROAD_POINTER = false;


		} else {



			Debug.Log ("Clear");



			TrackRank.instance.CalculateTrackRank ();



			LoadingBar.SetActive (true);



			SessionManager.instance.Delete_SessionTrack ();

			SessionManager.instance.Delete_TemplateTrack ();



			Track_Managers.instance.SaveTrack_Screen.SetActive (false);



			HurdleGroup.instance.ResetHurdleCount();



			StartCoroutine (Reload_DrawTrackScene (1f));



			UserRecord.SetPathDraw (1);


			//-----------reset track after reloading path-----------
			Constant.OFF_ROAD_POINTER = false;
			Constant.ON_ROAD_POINTER = false;

		}



	}



	public void BtnCrossNoCoinPopup () {

		

		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

		

		ShowPopupNoCoin (false);

		

	}



	/// <summary>
	/// NO_COIN_SHOW is static and would otherwise still be true in the Shop scene.
	/// </summary>
	public void BtnGoShop () {

		

		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

		

		Constant.NO_COIN_SHOW = false;

		

		Application.LoadLevel ("Shop");

		

	}



	/// <summary>
	/// Indices 0 to 3 step through the first-session tutorial; 4 to 7 close the arena tips shown by
	/// PortTips. Step 0 enters hand-draw mode with the other left buttons locked. Step 1 opens the
	/// on-road slider and moves on to tipsThree. Step 2 shows the hand hint and locks every left
	/// button except child 2. Step 3 sets help flag 4 to 1, which ends the tutorial checks in Start
	/// and FixedUpdate, and continues into gameplay.
	/// </summary>
	public void BtnTips (int index) {



		switch (index) {



		case 0:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			tipsOne.SetActive (false);

			PathDraw_Manager.instance.IsHanddrawn = true;

			tempPannelLeft.transform.GetChild (0).gameObject.SetActive (false);

			tempPannelLeft.transform.GetChild (1).gameObject.SetActive (true);

			tempPannelLeft.transform.GetChild (2).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (3).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (4).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (5).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [1];

			break;



		case 1:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			tempPannelLeft.transform.GetChild (1).GetComponent<Image> ().sprite = BtnSprite [0];

			tempPannelLeft.transform.GetChild (2).GetComponent<Image> ().sprite = BtnSprite [1];

			BtnOnRoadHurdle ();

			tipsTwo.SetActive (false);

			tipsThree.SetActive (true);

			break;



		case 2:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			HandTips_1.SetActive (true);

			tipsThree.SetActive (false);

			tempPannelLeft.transform.GetChild (0).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (1).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (3).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (4).GetComponent<Button> ().interactable = false;

			tempPannelLeft.transform.GetChild (5).GetComponent<Button> ().interactable = false;

			break;

		


		case 3:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			tipsFour.SetActive (false);

			UserRecord.SetHelp (4, 1);

			BtnContinue ();

			break;



		case 4:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			tipsFive.SetActive (false);

			break;



		case 5:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			tipsSix.SetActive (false);

			break;



		case 6:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			tipsSevan.SetActive (false);

			break;



		case 7:

			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

			tipsEight.SetActive (false);

			break;

		}

	}

	public void BtnTipsCross () {



	}

}
