/*
 * Runs the in-race interface as a scene singleton: it loads saved settings into the pause menu,
 * fills and drains the nitro and attack buttons, handles pause and resume, walks the player
 * through a chain of tip panels and moves to other scenes. Settings are read and written through
 * UserRecord, while race state is shared through static Constant flags such as RACE_START_FLAG,
 * RACE_OVER and the pause clock. InitNitroBtn must run before RACE_START_FLAG turns true, because
 * FixedUpdate then reads nitroFill every physics step. Keyboard keys, UI buttons and the app-pause
 * callback all lead into the same button methods.
 */
using System;
using UnityEngine;
using UnityEngine.UI;
using UnityEngine.SceneManagement;
using LitJson;

public class GameEvent : MonoBehaviour {

    /// <summary>
    /// Set in Awake, so other scripts can reach the controller placed in the current scene.
    /// </summary>
    public static GameEvent instance;
    /// <summary>
    /// Found by tag in Update; BtnAttack and BtnNitro need it to be found first.
    /// </summary>
    GameObject playerCar;

	public GameObject btnAttack;
	public GameObject btnNitro;

	internal Image nitroFill;
	internal Image attackFill;

	/// <summary>
	/// While false, FixedUpdate refills the nitro gauge; while true, it drains the gauge over
	/// Nitroduration seconds.
	/// </summary>
	internal bool IS_NITRO_USED;
	internal bool IS_ATTACK_USED;

	#region UIDEFINITIONS

	public GameObject tipsOne;
	public GameObject tipsTwo;
	public GameObject tipsThree;
	public GameObject tipsFour;
	public GameObject tipsFive;
	public GameObject tipsSix;
	public GameObject tipsSeven;
	public GameObject tipsEight;

	public GameObject tempLoading;

	public Button btnLeft;
	public Button btnRight;

	public GameObject tempPause;
	public GameObject tempSound;
	public GameObject tempMusic;
	public GameObject tempSteer;
	public GameObject tempChangeCamera;
	public GameObject tempControlOption;
	public GameObject tempControlAuto;
	public GameObject arrowPauseLeft;
	public GameObject arrowPauseRight;
	public GameObject btnPause;

	public GameObject tempTelePort;
	public GameObject tempNavMesh;


	public Sprite[] spriteControlCamera; 
	public Sprite[] spriteControlOption; 
	public Sprite[] spriteBg;
	public Sprite[] spriteBadge;
	public Sprite[] spriteWeaponIcon;
	/// <summary>
	/// Indices 2 and 1 are used when the left control button is disabled, and 3 and 0 when the
	/// right one is disabled.
	/// </summary>
	public Sprite[] spriteBtnLR;

	/// <summary>
	/// Stored by AttackButtonLogic; BtnAttack uses it to decide whether the weapon fires only once.
	/// </summary>
	int CurrentWeaponIndex;

	/// <summary>
	/// Length in seconds of a full nitro drain; FixedUpdate divides by it.
	/// </summary>
	internal float Nitroduration;
	#endregion

	//	 ---------------------------- Life Cycle Method Begin------------------------------//

	void Awake()
	{
		instance = this;
        // Cleared on each scene load, so a TelePort load only sees a value one of the Btn
        // navigation methods has just set.
        Constant.IS_NAVIGATION = 0;
        SoundManager.COUNT = 1;
    }

	void Start()
	{
		// Both flags start false, so FixedUpdate leaves the nitro gauge alone until the race start
		// sets RACE_START_FLAG.
		Constant.RACE_OVER = false;
		Constant.RACE_START_FLAG = false;
		InitData();

	}

	void InitData()
	{
		if (UserRecord.GetControlAuto () == 1) {
			tempControlAuto.GetComponent<Toggle> ().isOn = true;
		} else {
			tempControlAuto.GetComponent<Toggle> ().isOn = false;
		}

		SetControlOption ();
		tempMusic.GetComponent<Slider> ().value = UserRecord.GetMusic ();
		tempSound.GetComponent<Slider> ().value = UserRecord.GetSound ();
		tempSteer.GetComponent<Slider> ().value = UserRecord.GetSteer ();
	}

	internal void InitNitroBtn()
	{
		// Saved weapon values start at 1, so a stored 1 selects sprite 0.
		int cur = (UserRecord.GetWeaponsCurrent (0) - 1);
		btnNitro.transform.GetChild (1).GetComponent<Image> ().sprite = spriteWeaponIcon [cur];

	    // Child 0 of each button is the fill image and child 1 is its icon.
	    nitroFill =  btnNitro.transform.GetChild(0).GetComponent<Image> ();
		attackFill = btnAttack.transform.GetChild (0).GetComponent<Image> ();
	}


	internal void HelpRaceStart()
	{
	
		// Freezes the race while the first tips are shown; BtnTips case 2 sets the scale back to
		// 1.
		Time.timeScale = 0;

			if (UserRecord.GetControlOption() == 1 && UserRecord.GetControlAuto() == 1) {
				btnLeft.interactable = false;
				btnRight.interactable = true;

				btnLeft.GetComponent<Image> ().sprite = spriteBtnLR [2];
				btnRight.GetComponent<Image> ().sprite = spriteBtnLR [1];

			} else {
				btnLeft.interactable = true;
				btnRight.interactable = false;

				btnLeft.GetComponent<Image> ().sprite = spriteBtnLR [3];
				btnRight.GetComponent<Image> ().sprite = spriteBtnLR [0];

			}

			SetControlOption ();
		
		tipsOne.SetActive (true);

	}

	void Update()
	{
        if (playerCar == null)
        {
            // Searches again every frame until a car tagged PlayerCar exists.
            playerCar = GameObject.FindGameObjectWithTag("PlayerCar");
        }

        // M fires only when the attack button is both shown and clickable, the same as a touch
        // press; N checks only whether the button can be clicked.
        if (Input.GetKeyDown (KeyCode.M)) {
			if (btnAttack.activeInHierarchy && btnAttack.GetComponent<Button> ().interactable) {
				BtnAttack ();
			}
		}

		if (Input.GetKeyDown (KeyCode.N)) {
			if (btnNitro.GetComponent<Button> ().interactable) {
				BtnNitro ();
			}
		}
	}

	void FixedUpdate()
	{

		if (Constant.RACE_START_FLAG && IS_NITRO_USED == false) {
			// Adds 0.002 per physics step; at Unity's default 0.02 s step, an empty gauge fills in
			// 500 steps, or 10 s. Once full, the button is enabled and the text is shown only
			// once.
			if (nitroFill.fillAmount < 1) {
				nitroFill.fillAmount += 0.002f;
			} else {
				if (!btnNitro.GetComponent<Button> ().interactable) {
					GamePlayUI.instance.InGameTextNitro();
					btnNitro.GetComponent<Button> ().interactable = true;
				}

			}
		} else if (Constant.RACE_START_FLAG && IS_NITRO_USED == true && nitroFill.fillAmount > 0) {
			// Inside FixedUpdate, deltaTime is the fixed step, so with Nitroduration 4 each 0.02 s
			// step removes 0.005 and a full gauge empties in 200 steps.
			nitroFill.fillAmount = nitroFill.fillAmount - (Time.deltaTime / Nitroduration);
		}

	}

	internal void ResetNitro()
	{
		// Empties the gauge and returns it to refilling; the button stays disabled until
		// FixedUpdate fills it back to 1.
		nitroFill.fillAmount = 0;
		IS_NITRO_USED = false;
		btnNitro.GetComponent<Button>().interactable = false;
	}
	//	-----------------------------Life Cycle Method End---|	UI LOGIC  |------------------------------------//

	public void AttackButtonLogic(bool show,int index ,int Weaponindex)
	{
		// index picks the icon sprite, while Weaponindex is kept for BtnAttack and the weapon
		// text. The fill ends at 1 whenever btnAttack exists, and the button is left clickable
		// even when hidden.
		CurrentWeaponIndex = Weaponindex;
		if (attackFill != null) {
			attackFill.fillAmount = 0;	
		}

		IS_ATTACK_USED = false;

		if (btnAttack != null) {
			btnAttack.GetComponent<Button>().interactable = true;
			btnAttack.SetActive (show);
			if (attackFill != null) {
				attackFill.fillAmount = 1;
			}
			if (show) {
				btnAttack.transform.GetChild (1).GetComponent<Image> ().sprite = spriteWeaponIcon [index];
				GamePlayUI.instance.InGameTextWeapons (Weaponindex);
			}
		}
	}

	void SetChangeCameraUI() {
		// Camera value 0 shows sprite 0; any other value shows sprite 1.
		if (UserRecord.GetControlCamera() == 0) {
			tempChangeCamera.GetComponent<Image> ().sprite = spriteControlCamera [0];
		} else {
			tempChangeCamera.GetComponent<Image> ().sprite = spriteControlCamera [1];
		}
	}

	void SetControlOption()
	{
		// Option 0 lets the player switch auto acceleration and shows sprite 0 or 1 to match it.
		// Options 1 and 2 force auto acceleration on, save it, grey out and lock the toggle, and
		// show sprite 2 or 3. Any other value skips the switch, but the arrows and mobile controls
		// are still updated.
		switch (UserRecord.GetControlOption()) {
		case 0 :
			tempControlAuto.transform.GetChild (0).GetChild (0).GetComponent<Image> ().color = Color.white;
			tempControlAuto.transform.GetChild (1).GetComponent<Text>().text = "AUTO ACCELERATION";
			tempControlAuto.transform.GetChild (1).GetComponent<Text>().color = Color.white;
			if (UserRecord.GetControlAuto () == 1) {
				tempControlAuto.GetComponent<Toggle> ().isOn = true;
				tempControlOption.GetComponent<Image> ().sprite = spriteControlOption [0];
			} else {
				tempControlAuto.GetComponent<Toggle> ().isOn = false;
				tempControlOption.GetComponent<Image> ().sprite = spriteControlOption [1];

			}
			tempControlAuto.GetComponent<Toggle>().interactable = true;
			break;
		case 1 :
			tempControlAuto.transform.GetChild (0).GetChild (0).GetComponent<Image> ().color = Color.gray;
			tempControlAuto.transform.GetChild (1).GetComponent<Text>().text = "AUTO ACCELERATION *";
			tempControlAuto.transform.GetChild (1).GetComponent<Text>().color = Color.gray;
			tempControlAuto.GetComponent<Toggle>().isOn = true;
			tempControlAuto.GetComponent<Toggle>().interactable = false;
			UserRecord.SetControlAuto (1);
			tempControlOption.GetComponent<Image> ().sprite = spriteControlOption [2];

			break;
		case 2 :
			tempControlAuto.transform.GetChild (0).GetChild (0).GetComponent<Image> ().color = Color.gray;
			tempControlAuto.transform.GetChild (1).GetComponent<Text>().text = "AUTO ACCELERATION *";
			tempControlAuto.transform.GetChild (1).GetComponent<Text>().color = Color.gray;
			tempControlAuto.GetComponent<Toggle>().isOn = true;
			tempControlAuto.GetComponent<Toggle>().interactable = false;
			UserRecord.SetControlAuto (1);
			tempControlOption.GetComponent<Image> ().sprite = spriteControlOption [3];

			break;
		}

		SettingArrowShowHide ();

		// The null check allows this to run from Start before the mobile buttons exist.
		if (RCC_MobileButtons.instance != null) {
			RCC_MobileButtons.instance.SetMobileControl ();
			RCC_MobileButtons.instance.tempCurrentControl.GetComponent<Animator>().SetTrigger("DIRECT");
		}
	}

	void SettingArrowShowHide()
	{
		int current = UserRecord.GetControlOption ();
		// Disables the arrow that would move past the 0 to 2 range that ArrowLeftControl and
		// ArrowRightControl enforce.
		if (current <= 0) {
			arrowPauseLeft.GetComponent<Button> ().interactable = false;
			arrowPauseRight.GetComponent<Button> ().interactable = true;
		} else if (current >= 2) {
			arrowPauseLeft.GetComponent<Button> ().interactable = true;
			arrowPauseRight.GetComponent<Button> ().interactable = false;
		} else {
			arrowPauseLeft.GetComponent<Button> ().interactable = true;
			arrowPauseRight.GetComponent<Button> ().interactable = true;
		}
	}


	internal void BackButtonLogic()
	{
		// Before the start, back only closes an open pause menu; during the race it toggles pause.
		// Otherwise it closes the teleport panel, but only when both PortManager flags are set.
		if (!Constant.RACE_START_FLAG && tempPause.activeInHierarchy) {
			BtnResume ();
		} else if(Constant.RACE_START_FLAG && !Constant.RACE_OVER){
			if (tempPause.activeInHierarchy) {
				BtnResume ();
			} else {
				BtnPause();
			} 
		}else if (PortManager.instance.FLAG_TELE_PORT  && PortManager.instance.FLAG_INPUT) {
			PortManager.instance.BtnTelePortCross (true);
		}
	}


	internal void HelpGameOver(bool isWon)
	{
		// A loss opens tipsFour, which leads to tipsFive through BtnTips case 3; a win opens
		// tipsSix.
		if (!isWon) {
			tipsFour.SetActive (true);
		} else {
			tipsSix.SetActive (true);
		}
	}


	//	-----------------------------Button Methods Begin------------------------------------//
	#region BUTTONS

	public void BtnAttack()
	{
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		playerCar.GetComponent<CarWeaponsLogic> ().Shoot ();

		// Weapon indices 2, 6 and 1 disable the button after one shot; other weapons can keep
		// firing.
		if (CurrentWeaponIndex == 2 || CurrentWeaponIndex == 6 || CurrentWeaponIndex == 1) {
			btnAttack.GetComponent<Button> ().interactable = false;
		}
	}

	public void BtnNitro()
	{
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		playerCar.GetComponent<CarWeaponsLogic>().PlayerNitroActive ();
		// Stays disabled until FixedUpdate sees a full gauge again while IS_NITRO_USED is false.
		btnNitro.GetComponent<Button> ().interactable = false;
	}

	public void BtnHome()
	{
		AudioListener.pause = false;
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		// Clears the race's static road and hurdle data so the next race builds it again.
		// timeScale is reset so Home does not open frozen after a pause.
		Constant.Id_List = null;
		Constant.ROAD_LIST.Clear ();
		Constant.HURDLE_STOREAGE = null;
		Application.LoadLevel ("Home");
		Time.timeScale = 1;
	}

	public void BtnPause(){
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		// Stores the wall-clock start of the pause; BtnResume adds the time since then to
		// PAUSE_TIME_SPAN, so a 30-second pause adds 30 s.
		Constant.PAUSE_TIME = DateTime.Now;
		Time.timeScale = 0;
		AudioListener.pause = true;
		tempPause.SetActive (true);
		SetChangeCameraUI ();
	}

	public void BtnResume()
	{
		AudioListener.pause = false;
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		tempPause.SetActive (false);
		Time.timeScale = 1;
		Constant.PAUSE_TIME_SPAN +=  DateTime.Now.Subtract(Constant.PAUSE_TIME);
	}


	public void BtnMusic()
	{
		// Music is applied at once through SoundManager; the sound and steer values are only
		// saved.
		UserRecord.SetMusic (tempMusic.GetComponent<Slider> ().value);
		SoundManager.instance.SetMusic ();
	}

	public void BtnSound()
	{
		UserRecord.SetSound (tempSound.GetComponent<Slider> ().value);
	}

	public void BtnSteer()
	{
		UserRecord.SetSteer (tempSteer.GetComponent<Slider> ().value);
	}
	public void BtnChangeCamera()
	{
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		// Switches between 0 and 1; any other stored value becomes 0.
		if (UserRecord.GetControlCamera() == 0) {
			UserRecord.SetControlCamera (1);
		} else {
			UserRecord.SetControlCamera (0);
		}

		SetChangeCameraUI ();
		RCC_Camera.instanace.SetCameraView ();
	}

	public void ArrowLeftControl()
	{
		if (UserRecord.GetControlOption () > 0) {
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			UserRecord.SetControlOption (UserRecord.GetControlOption () - 1);
			SetControlOption ();
		}
	}

	public void ArrowRightControl()
	{
		if (UserRecord.GetControlOption () < 2) {
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			UserRecord.SetControlOption (UserRecord.GetControlOption () + 1);
			SetControlOption ();
		} 
	}

	public void BtnContorlAuto()
	{
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		// With option 1 or 2, SetControlOption forces auto acceleration back to 1 whatever the
		// toggle shows.
		if(tempControlAuto.GetComponent<Toggle> ().isOn)
		{
			UserRecord.SetControlAuto (1);
		}else
		{
			UserRecord.SetControlAuto (0);
		}
		SetControlOption ();
	}




	public void BtnRetry()
	{
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

		// Values 1, 2 and 3 tell the additively loaded TelePort scene which button was chosen;
		// only Continue also shows the loading panel.
		Constant.IS_NAVIGATION = 1;
		tempNavMesh.SetActive(false);
		Application.LoadLevelAdditive("TelePort");
	}

	public void BtnContinue()
	{
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);

		Constant.IS_NAVIGATION = 2;
		tempLoading.SetActive (true);
		tempNavMesh.SetActive (false);
		Application.LoadLevelAdditive("TelePort");
	}

	public void BtnRewardNavigation()
	{
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		Constant.IS_NAVIGATION = 3;
		tempNavMesh.SetActive(false);
		Application.LoadLevelAdditive("TelePort");
	}


	public void BtnTipsCross(int index)
	{
	}

	public void BtnTips(int index)
	{
		// Tip indices chain the panels: 0 goes to 1 and then 2, and 2 closes the last start tip
		// and resumes time. Index 3 leads from the loss tip to tipsFive, indices 4 to 6 reset path
		// drawing and load DrawPath, and index 7 loads Garage.
		switch (index) {
		case 0: 
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			tipsOne.SetActive (false);
			tipsTwo.SetActive (true);
			break;
		case 1: 
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			tipsTwo.SetActive (false);
			tipsThree.SetActive (true);
			break;
		case 2: 
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			tipsThree.SetActive (false);

			Time.timeScale = 1;
			break;
		case 3: 
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			tipsFour.SetActive (false);
			tipsFive.SetActive (true);
			break;
		case 4: 
			tipsFive.SetActive (false);
			tempLoading.SetActive (true);
			SessionManager.ActivateRoad = true;
			UserRecord.SetPathDraw (0);
			SceneManager.LoadSceneAsync ("DrawPath");
			break;
		case 5: 
			tipsSix.SetActive (false);
			tempLoading.SetActive (true);
			SessionManager.ActivateRoad = true;
			UserRecord.SetPathDraw (0);
			SceneManager.LoadSceneAsync ("DrawPath");
			break;
		case 6: 
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			tempLoading.SetActive (true);
			tipsSeven.SetActive (false);
			SessionManager.ActivateRoad = true;
			UserRecord.SetPathDraw (0);
			SceneManager.LoadSceneAsync ("DrawPath");
			break;
		case 7: 
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
			tempLoading.SetActive (true);
			tipsEight.SetActive (false);
			SceneManager.LoadSceneAsync ("Garage");
			break;
		}
	}

	public void BtnTipsControl(int index)
	{
		// Index 0 picks control option 1, any other index picks option 0; both save auto
		// acceleration as on and set the left and right sprites the way HelpRaceStart does.
		if (index == 0) {
			UserRecord.SetControlOption (1);

			UserRecord.SetControlAuto (1);

			btnLeft.interactable = false;
			btnRight.interactable = true;

			btnLeft.GetComponent<Image> ().sprite = spriteBtnLR [2];
			btnRight.GetComponent<Image> ().sprite = spriteBtnLR [1];
		} else {
			UserRecord.SetControlOption (0);

			UserRecord.SetControlAuto (1);

			btnLeft.interactable = true;
			btnRight.interactable = false;

			btnLeft.GetComponent<Image> ().sprite = spriteBtnLR [3];
			btnRight.GetComponent<Image> ().sprite = spriteBtnLR [0];

		}
		SetControlOption ();
	}


	public void BtnBanner()
    {
        // BANNER_COUNT picks which entry of the BANNER list to open.
        Application.OpenURL(Constant.BANNER[Constant.BANNER_COUNT]);
    }


	#endregion

	//	-----------------------------Button Methods End------------------------------------//


	 void OnApplicationPause(bool pauseStatus) {
		if (pauseStatus) {
			// Leaving the app opens the pause menu by itself only during an unfinished race, when
			// help entry 0 is non-zero and the terminate screen is not on.
			if (!Constant.RACE_OVER && UserRecord.GetHelp (0) != 0 && !GamePlayUI.instance.isTerminateOn) {
				AudioListener.pause = true;
				if (!tempPause.activeInHierarchy) { // a pause menu already open keeps its start
					Constant.PAUSE_TIME = DateTime.Now;
				}
				Time.timeScale = 0;
				tempPause.SetActive (true);
				SetChangeCameraUI ();

				if (GamePlayUI.instance.isBlackScreen) {
					GamePlayUI.instance.isBlackScreen = false;
					GamePlayUI.instance.tempBlack.gameObject.SetActive (false);
				}
			}
		} else {
			AudioListener.pause = tempPause.activeInHierarchy; // the pause menu keeps the sound paused until Resume
		}
	}


}
