/*
 * Drives the garage screen's menus. It opens and closes the car, direct-upgrade, weapons and decor
 * views, and spends coins from UserRecord on cars, stat upgrades, weapons, tyres and decals. A
 * purchase checks UserRecord.GetCoin against a Constant price table, writes coin, XP and the new
 * level or lock state back to UserRecord, refreshes MainHud and redraws the affected list. It then
 * shows a confirmation popup whose particle effect the popup's hide button destroys before badges
 * are recounted. Which view is open lives in IS_CAR, IS_WEAPONS, IS_DIRECT_UPDATE and
 * Constant.DECOR_FLAG, checked by BtnBack in that order; GarageCarManager.CRT_INDEX names the car
 * on display and PLAY_SOUND mutes the next click sound.
 */
using UnityEngine;
using UnityEngine.UI;

public class GarageEvent : MonoBehaviour {
	/// <summary>
	/// Prefab spawned behind both popups; the spawned copy is kept in prefabParticle so the popup's
	/// hide button can destroy it.
	/// </summary>
	public GameObject tempParticle;
	private GameObject prefabParticle;
	/// <summary>
	/// Static handle assigned in Start, so it refers to this component only after Start has run.
	/// </summary>
	public static GarageEvent instance;

	/// <summary>
	/// Scene references set in the Inspector. Several methods address their children by position:
	/// pannelRight children 1 to 4 hold the speed, acceleration, durability and control bars, and
	/// pannelDecor child 4 holds the buy buttons shared by tyres and decals. Reordering these
	/// hierarchies changes which element each method edits.
	/// </summary>
	public Transform pannelLeft, pannelRight, pannelCarTitle, pannelUpgradeOption, btnUpgrade, btnCarUpgradeLock, btnCarBuy, btnCarUpgrade, btnCarBuyLock, pannelDecor, tempTyreUpgrade, tempDecalUpgrade, btnHome, tabWeapon, tempUpgradeClam, tempUpgradeConfram;
	/// <summary>
	/// IS_CAR, IS_WEAPONS and IS_DIRECT_UPDATE record the open top-level view; IS_UPGRADE_CAR and
	/// IS_UPGRADE_WEAPONS record a sub-view inside car or weapons; IS_TYRE_UPGRADE picks the tyre
	/// or decal tab; WEAPONS_UPGRADE_INFO is a one-shot request for WeaponsUpgradeBtnLogic to
	/// refresh the weapon info.
	/// </summary>
	private bool IS_CAR, IS_UPGRADE_CAR, IS_WEAPONS, IS_UPGRADE_WEAPONS, IS_DIRECT_UPDATE, IS_TYRE_UPGRADE, WEAPONS_UPGRADE_INFO;
	/// <summary>
	/// spriteUpgradeCar[0] is the unselected and [1] the selected frame for the option lists
	/// (stats, weapon levels, tyres, decals); spriteHome[1] is shown on the home button while a
	/// sub-view is open and [0] once back on the main menu.
	/// </summary>
	public Sprite[] spriteUpgradeCar, spriteDecor, spriteTyre, spriteDecal, spriteCarUpgrade, spriteCar, spriteHome;
	/// <summary>
	/// tempSlider holds one stat bar row per child of pannelUpgradeOption, in the same order as
	/// CAR_UPGRADE, so it needs at least as many entries as that panel has children.
	/// </summary>
	public GameObject[] tempSlider, tempWeaonUpgrade;
	/// <summary>
	/// Badge objects whose child 0 Text shows a count; tempNoCoinPopup opens when a price cannot be
	/// paid, and tipsOne is the one-time tip.
	/// </summary>
	public GameObject notifyCar, notifyWeapon, notifyDecor, notifyDecal, notifyTyre, notifyUpgrade, tempNoCoinPopup, tipsOne;
	/// <summary>
	/// Dimmed (alpha 0.3 or 0.4) and full-alpha colours for stat labels and bar fills; the selected
	/// stat gets the full ones.
	/// </summary>
	private Color colorTextNormal, colorTextSelect, colorBarNormal, colorBarSelect;

	public int WEAPONS_INDEX;
	/// <summary>
	/// Modes for ShowUpgradeConframPopup; any value other than the first three is drawn as the car
	/// case.
	/// </summary>
	private const int MODE_TYRE = 0, MODE_DECAL = 1, MODE_UPGRADE = 2, MODE_CAR = 3;
	/// <summary>
	/// TYRE_INDEX and DECAL_INDEX are the decor items currently previewed, which need not be bought
	/// yet; BtnTyreDecalBuy buys whichever one the active tab points at. CAR_UPGRADE is the
	/// selected stat: 0 speed, 1 acceleration, 2 durability, 3 control.
	/// </summary>
	private int TYRE_INDEX, DECAL_INDEX, CAR_UPGRADE;
	/// <summary>
	/// One-shot mute: each click handler that finds it false skips its click sound and sets it back
	/// to true, so Start clears it before simulating a button press.
	/// </summary>
	private bool PLAY_SOUND;

	private void Start() {
		instance = this;
		// Preload the equipped tyre and the equipped car's decal so a buy from the decor tab has a
		// valid index before any item is picked.
		TYRE_INDEX = UserRecord.GetUserTyre ();
		DECAL_INDEX = UserRecord.GetUserDecal (UserRecord.GetUserCar());
		// Start on the speed stat.
		CAR_UPGRADE = 0;
		WEAPONS_UPGRADE_INFO = false;
		// Decor opens on the tyre tab until BtnTyreDecal switches it.
		IS_TYRE_UPGRADE = true;

		colorTextNormal = new Color(1f, 1f, 1f, 0.3f);
		colorTextSelect = new Color(1f, 1f, 1f, 1f);
		colorBarNormal = new Color(0.1f, 1f, 0.1f, 0.4f);
		colorBarSelect = new Color(0.1f, 1f, 0.1f, 1f);

		// Draw lock icons for both decor lists and the stat bars of the equipped car (-1 means use
		// UserRecord's car).
		TyreUpgrade ();
		DecalUpgrade ();
		CarUpgradeInfoUILogic(-1);
		// Sound is on for normal clicks; each case below turns it off so its simulated press is
		// silent.
		PLAY_SOUND = true;

		// The tip appears once: only while help entry 3 is still 0 and car 1 is in lock state 1,
		// and the entry is set to 1 as soon as it shows.
		if (UserRecord.GetHelp(3) == 0) {
			if (UserRecord.GetCarLock (1) == 1) {
				UserRecord.SetHelp (3, 1);
				tipsOne.SetActive (true);
			}
		}

		// Constant.GO_TO_TRACK_BUILDER picks the view to open on entry: 2 and 3 open the car view
		// on Constant.CAR_OPEN_INDEX (BtnCars clears the code), 4 the tyre tab on
		// Constant.OPEN_TYRE, 5 the decal tab on Constant.OPEN_DECAL, 6 the weapons tab; any other
		// value stays on the main menu.
		switch(Constant.GO_TO_TRACK_BUILDER) {
		case 2:
			PLAY_SOUND = false;
			BtnCars ();
			break;
		case 3: //car unlock
			PLAY_SOUND = false;
			BtnCars ();
			break;
		case 4:
			PLAY_SOUND = false;
			BtnDecor ();
			// BtnDecor has already consumed code 4 to select OPEN_TYRE in the list; this call also
			// previews that tyre on the car and equips it if it is bought.
			BtnTyreUpgrade (Constant.OPEN_TYRE);
			Constant.GO_TO_TRACK_BUILDER = 0;
			break;
		case 5:
			PLAY_SOUND = false;
			// With code 5 BtnDecor first selects the equipped tyre, then BtnTyreDecal(1) switches
			// to the decal tab and BtnDecalUpgrade selects and previews OPEN_DECAL.
			BtnDecor ();
			BtnTyreDecal (1);
			BtnDecalUpgrade (Constant.OPEN_DECAL);
			Constant.GO_TO_TRACK_BUILDER = 0;
			break;
		case 6:
			PLAY_SOUND = false;
			BtnWeapons ();
			Constant.GO_TO_TRACK_BUILDER = 0;
			break;
		}
		// Count the main menu badges from the saved lock and upgrade values.
		NotifyCarLogic ();
		NotifyWeapnsLogic ();
		NotifyDecorLogic ();
		NotifyCarUpgradeLogic ();
		SoundManager.instance.PlayBGM(false);
	}

	/// <summary>
	/// Counts cars 0 to 7 in lock state 1 and shows the count on the car button's badge, hiding it
	/// at zero. Example: cars 2 and 5 in state 1 give a badge of 2.
	/// </summary>
	private void NotifyCarLogic() {
		int value = 0;
		for (int i = 0; i < 8; i++) {
			if (UserRecord.GetCarLock(i) == 1) { // If car lock = 1, that car is new one
				value += 1;
			}
		}
		if (value > 0) {
			notifyCar.transform.GetChild (0).GetComponent<Text>().text = value + "";
			notifyCar.SetActive (true);
		} else {
			notifyCar.SetActive (false);
		}
	}

	/// <summary>
	/// Sums, over weapons 0 to 9, the levels allowed but not yet bought (GetWeaponsUpgrade minus
	/// GetWeaponsCurrent when positive). Example: weapon 0 at 1 of 3 and weapon 4 at 2 of 2 give 2.
	/// </summary>
	private void NotifyWeapnsLogic() {
		int value = 0;
		for (int i = 0; i < 10; i++) {
			if (UserRecord.GetWeaponsCurrent(i) < UserRecord.GetWeaponsUpgrade(i)) {//if current < upgrade that means upgrade is ready for upgrade
				value += UserRecord.GetWeaponsUpgrade(i) - UserRecord.GetWeaponsCurrent(i);
			}
		}
		
		if (value > 0) {
			notifyWeapon.transform.GetChild (0).GetComponent<Text> ().text = value + "";
			notifyWeapon.SetActive (true);
		} else {
			notifyWeapon.SetActive (false);
		}
	}

	/// <summary>
	/// Counts decals 0 to 4 and tyres 0 to 19 in state 1; the decor button badge shows their total
	/// while the decal and tyre tab badges each show their own part.
	/// </summary>
	private void NotifyDecorLogic() { // 0 = lock, 1 = unlocked to buy, 2 = bought
		int value = 0;
		int valueT = 0;
		int valueD = 0;
		for (int i = 0; i < 5; i++) {
			if (UserRecord.GetDecalLock (i) == 1) { // Decal Notification
				value += 1;
				valueD += 1;
			}
		}
		for (int i = 0; i < 20; i++) {
			if (UserRecord.GetTyreLock (i) == 1) { // Tyre Notification
				value += 1;
				valueT += 1;
			}
		}
		if (value > 0) { // Decal Tyre Add (Parent)
			notifyDecor.transform.GetChild (0).GetComponent<Text>().text = value + "";
			notifyDecor.SetActive (true);
		} else {
			notifyDecor.SetActive (false);
		}
		if (valueD > 0) { //Decal only
			notifyDecal.transform.GetChild (0).GetComponent<Text>().text = valueD + "";
			notifyDecal.SetActive (true);
		} else {
			notifyDecal.SetActive (false);
		}
		if (valueT > 0) { //Tyre only
			notifyTyre.transform.GetChild (0).GetComponent<Text>().text = valueT + "";
			notifyTyre.SetActive (true);
		} else {
			notifyTyre.SetActive (false);
		}
	}

	/// <summary>
	/// Totals, for the equipped car rather than the one being browsed, the allowed-but-unbought
	/// levels of the four stats. Each difference is added as is, so the badge shows only when the
	/// four together are positive.
	/// </summary>
	private void NotifyCarUpgradeLogic() {
		int carIndex = UserRecord.GetUserCar ();
		int sAmt = UserRecord.GetCarSpeedUpgrade (carIndex) - UserRecord.GetCarSpeedCurrent (carIndex);
		int acAmt = UserRecord.GetCarAccUpgrade (carIndex) - UserRecord.GetCarAccCurrent (carIndex);
		int dAmt = UserRecord.GetCarDurUpgrade (carIndex) - UserRecord.GetCarDurCurrent (carIndex);
		int cAmt = UserRecord.GetCarControlUpgrade (carIndex) - UserRecord.GetCarControlCurrent (carIndex);

		int value = sAmt + acAmt + dAmt + cAmt;
		if (value > 0) {
			notifyUpgrade.transform.GetChild (0).GetComponent<Text>().text = value + "";
			notifyUpgrade.SetActive (true);
		} else {
			notifyUpgrade.SetActive (false);
		}
	}
	//========
	public void CarUpgradeBtnUILogic(int carIndex) { //for buy/ upgrade button ON/ OFF purpose, key 0 = buy lock, 1 = buy normal, 2 = upgrade
		btnCarUpgradeLock.gameObject.SetActive (false);
		btnCarUpgrade.gameObject.SetActive (false);
		btnCarBuy.gameObject.SetActive (false);
		btnCarBuyLock.gameObject.SetActive (false);
		btnUpgrade.gameObject.SetActive (false);
		if (UserRecord.GetCarLock (carIndex) == 0) {
			btnCarBuyLock.gameObject.SetActive (true);
			btnCarBuyLock.transform.GetChild (0).GetComponent<Text> ().text = Constant.CAR_PRICE [carIndex] + "";
		} else if (UserRecord.GetCarLock (carIndex) == 1) {
			btnCarBuy.gameObject.SetActive (true);
			btnCarBuy.transform.GetChild (0).GetComponent<Text> ().text = Constant.CAR_PRICE [carIndex] + "";
		} else {
			btnUpgrade.gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Redraws the four stat bars from current and max levels; a negative argument draws the
	/// equipped car, anything else that car index. Only bars change, not buttons.
	/// </summary>
	public void CarUpgradeInfoUILogic(int CAR_INDEX) {
		int carIndex = 0;
		float max = 0, current = 0;
		if (CAR_INDEX < 0) {
			carIndex = UserRecord.GetUserCar ();
		} else {
			carIndex = CAR_INDEX;
		}
		for (int i = 0; i < 4; i++) {
			switch (i) {
			case 0: 
				max = UserRecord.GetCarSpeedMax (carIndex);
				current = UserRecord.GetCarSpeedCurrent (carIndex);
				CarSpeedUpgradeBarUI (current, max);
				break;
			case 1: 
				max = UserRecord.GetCarAccMax (carIndex);
				current = UserRecord.GetCarAccCurrent (carIndex);
				CarAccUpgradeBarUI (current, max);
				break;
			case 2: 
				max = UserRecord.GetCarDurMax (carIndex);
				current = UserRecord.GetCarDurCurrent (carIndex);
				CarDurUpgradeBarUI (current, max);
				break;
			case 3: 
				max = UserRecord.GetCarControlMax (carIndex);
				current = UserRecord.GetCarControlCurrent (carIndex);
				CarControlUpgradeBarUI (current, max);
				break;
			}
		}
	}

	/// <summary>
	/// Sets the upgrade button for the stat in CAR_UPGRADE of the car on display, then redraws all
	/// four bars for that car.
	/// </summary>
	private void CarUpgradePannel(bool autoSet) {
		int carIndex = 0, max = 0, upgrade = 0, current = 0;
		carIndex = GarageCarManager.CRT_INDEX;
		switch (CAR_UPGRADE) {
		case 0:
			max = UserRecord.GetCarSpeedMax (carIndex);
			upgrade = UserRecord.GetCarSpeedUpgrade (carIndex);
			current = UserRecord.GetCarSpeedCurrent (carIndex);
			break;
		case 1:
			max = UserRecord.GetCarAccMax (carIndex);
			upgrade = UserRecord.GetCarAccUpgrade (carIndex);
			current = UserRecord.GetCarAccCurrent (carIndex);
			break;
		case 2:
			max = UserRecord.GetCarDurMax (carIndex);
			upgrade = UserRecord.GetCarDurUpgrade (carIndex);
			current = UserRecord.GetCarDurCurrent (carIndex);
			break;
		case 3:
			max = UserRecord.GetCarControlMax (carIndex);
			upgrade = UserRecord.GetCarControlUpgrade (carIndex);
			current = UserRecord.GetCarControlCurrent (carIndex);
			break;
		}
		// The button logic needs the selected stat's own upgrade limit; the bars below use only
		// current and max.
		CarUpgradeBtnLogic(max ,upgrade, current, carIndex);

		max = UserRecord.GetCarSpeedMax (carIndex);
		current = UserRecord.GetCarSpeedCurrent (carIndex);
		CarSpeedUpgradeBarUI (current, max);

		max = UserRecord.GetCarAccMax (carIndex);
		current = UserRecord.GetCarAccCurrent (carIndex);
		CarAccUpgradeBarUI (current, max);

		max = UserRecord.GetCarDurMax (carIndex);
		current = UserRecord.GetCarDurCurrent (carIndex);
		CarDurUpgradeBarUI (current, max);

		max = UserRecord.GetCarControlMax (carIndex);
		current = UserRecord.GetCarControlCurrent (carIndex);
		CarControlUpgradeBarUI (current, max);
	}

	/// <summary>
	/// Chooses between the upgrade and locked-upgrade buttons, each priced at the next level.
	/// Example with max 5 and upgrade 3: current 2 shows btnCarUpgrade priced at level 3, current 3
	/// shows btnCarUpgradeLock priced at level 4, current 5 hides both. The buy buttons and
	/// btnUpgrade are hidden in every case.
	/// </summary>
	private void CarUpgradeBtnLogic(int max, int upgrade, int current, int carIndex) {
		if (current >= max) {//if upgrade is full hide upgrade btn logic
			btnCarUpgrade.gameObject.SetActive (false);
			btnCarUpgradeLock.gameObject.SetActive (false);
		} else if (current < upgrade) {// if upgrade is available show the btn
			btnCarUpgrade.gameObject.SetActive (true);
			btnCarUpgrade.transform.GetChild (0).GetComponent<Text> ().text = FindUpgradeRate (carIndex, current + 1);
			btnCarUpgradeLock.gameObject.SetActive (false);
		} else if (current == upgrade && current < max) {// if upgrade can not be used but limit not reach for upgrade show lock btn
			btnCarUpgrade.gameObject.SetActive (false);
			btnCarUpgradeLock.gameObject.SetActive (true);
			btnCarUpgradeLock.transform.GetChild (0).GetComponent<Text> ().text = FindUpgradeRate (carIndex, current + 1);
		}
		btnCarBuy.gameObject.SetActive (false);
		btnCarBuyLock.gameObject.SetActive (false);
		btnUpgrade.gameObject.SetActive (false);
	}

	private bool CheckFullUpgrade(int carIndex) { //Code is not used yet
		bool CHECK = false;
		int currentAmt = 0;
		switch (CAR_UPGRADE) {
		case 0:
			currentAmt = UserRecord.GetCarSpeedCurrent (carIndex);
			break;
		case 1:
			currentAmt = UserRecord.GetCarAccCurrent (carIndex);
			break;
		case 2:
			currentAmt = UserRecord.GetCarDurCurrent (carIndex);
			break;
		case 3:
			currentAmt = UserRecord.GetCarControlCurrent (carIndex);
			break;
		}
		if (currentAmt >= 2) {
			CHECK = true;
		}
		return CHECK;
	}

	/// <summary>
	/// Returns, as text, the price of level upgrade for the selected stat from that stat's Constant
	/// table at row carIndex.
	/// </summary>
	private string FindUpgradeRate(int carIndex, int upgrade) {
		string value = string.Empty;
		switch (CAR_UPGRADE) {
		case 0: value = Constant.CAR_UPGRADE_SPEED_PRICE [carIndex, upgrade] + "";
			break;
		case 1: value = Constant.CAR_UPGRADE_ACC_PRICE [carIndex, upgrade] + "";
			break;
		case 2: value = Constant.CAR_UPGRADE_DUR_PRICE [carIndex, upgrade] + "";
			break;
		case 3: value = Constant.CAR_UPGRADE_CONTROL_PRICE [carIndex, upgrade] + "";
			break;
		}
		return value;
	}

	/// <summary>
	/// Maps a max level to the width of the bar's cover element: max 0 gives 140 and each step
	/// narrows it, down to 0 at max 9 (max 4 gives 80). The float is truncated to int first; a
	/// value outside 0 to 9 is returned unchanged as the width.
	/// </summary>
	private float FindEmptyAmount(float value) {
		switch ((int)value) {
		case 0: value = 140f;
			break;
		case 1: value = 126f;
			break;
		case 2: value = 110f;
			break;
		case 3: value = 95f;
			break;
		case 4: value = 80f;
			break;
		case 5: value = 64f;
			break;
		case 6: value = 48f;
			break;
		case 7: value = 32f;
			break;
		case 8: value = 16f;
			break;
		case 9: value = 0f;
			break;
		}
		return value;
	}

	/// <summary>
	/// Fill is 0.11 per level, so level 5 fills 0.55 of the image and level 9 fills 0.99.
	/// </summary>
	private float FindFillAmount(float value) {
		float fillAmt = 0.11f;
		fillAmt = fillAmt * value;
		return fillAmt;
	}

	/// <summary>
	/// In each bar row, child 0 is the fill image driven by the current level and child 2 the cover
	/// whose width comes from the max level; height stays 22. The three methods below do the same
	/// for rows 2 to 4.
	/// </summary>
	private void CarSpeedUpgradeBarUI(float crtSpd, float maxSpd) {
		pannelRight.GetChild (1).GetChild (0).GetChild(0).GetComponent<Image> ().fillAmount = FindFillAmount(crtSpd);
		pannelRight.GetChild (1).GetChild (0).GetChild(2).GetComponent<RectTransform> ().sizeDelta = new Vector2 (FindEmptyAmount (maxSpd), 22f);
	}

	private void CarAccUpgradeBarUI(float crtAcc, float maxAcc) {
		pannelRight.GetChild (2).GetChild (0).GetChild(0).GetComponent<Image> ().fillAmount = FindFillAmount(crtAcc);
		pannelRight.GetChild (2).GetChild (0).GetChild(2).GetComponent<RectTransform> ().sizeDelta = new Vector2 (FindEmptyAmount (maxAcc), 22f);
	}

	private void CarDurUpgradeBarUI(float crtDur, float maxDur) {
		pannelRight.GetChild (3).GetChild (0).GetChild(0).GetComponent<Image> ().fillAmount = FindFillAmount(crtDur);
		pannelRight.GetChild (3).GetChild (0).GetChild(2).GetComponent<RectTransform> ().sizeDelta = new Vector2 (FindEmptyAmount (maxDur), 22f);
	}

	private void CarControlUpgradeBarUI(float crtCtrl, float maxCtrl) {
		pannelRight.GetChild (4).GetChild (0).GetChild(0).GetComponent<Image> ().fillAmount = FindFillAmount(crtCtrl);
		pannelRight.GetChild (4).GetChild (0).GetChild(2).GetComponent<RectTransform> ().sizeDelta = new Vector2 (FindEmptyAmount (maxCtrl), 22f);
	}

	/// <summary>
	/// Keeps Constant.NO_COIN_SHOW in step with the popup's visibility.
	/// </summary>
	private void ShowPopupNoCoin(bool show) {
		Constant.NO_COIN_SHOW = show;
		tempNoCoinPopup.SetActive (show);
	}

	//================
	private void TyreUpgrade() {
		// The child order of tempTyreUpgrade is the tyre index; child 1 of each entry is its lock
		// image, shown only for lock state 0 or below.
		int count = 0;
		foreach (Transform temp in tempTyreUpgrade) { //if locked hide the lock image
			if (UserRecord.GetTyreLock (count) >= 1) {
				temp.GetChild (1).gameObject.SetActive (false);
			} else {
				temp.GetChild (1).gameObject.SetActive (true);
			}
			count++;
		}
	}

	/// <summary>
	/// Same as TyreUpgrade for decals, with the child order of tempDecalUpgrade as the decal index.
	/// </summary>
	private void DecalUpgrade() { //Unlock or lock
		int count = 0;
		foreach (Transform temp in tempDecalUpgrade) { //if locked hide the lock image
			if (UserRecord.GetDecalLock (count) >= 1) {
				temp.GetChild (1).gameObject.SetActive (false);
			} else {
				temp.GetChild (1).gameObject.SetActive (true);
			}
			count++;
		}
	}

	/// <summary>
	/// Writes Constant.UPGRADE_TITLE for the selected stat into the title text under pannelRight's
	/// first child.
	/// </summary>
	private void SetUpgradeTitle(int index) {
		pannelRight.GetChild (0).GetChild (2).GetComponent<Text> ().text = Constant.UPGRADE_TITLE [index];
	}

	/// <summary>
	/// Called through Invoke by name from BackTabWeapons, so renaming it breaks that call; it also
	/// clears Constant.MOUSE_OVER.
	/// </summary>
	private void HideWeaponsUpgrade() {
		tabWeapon.gameObject.SetActive (false);
		Constant.MOUSE_OVER = false;
	}

	//================
	private void BackTabCar() { //Back to Home
		IS_CAR = false;
		GarageCam.instance.ShiftCamera ();
		pannelLeft.GetComponent<Animator> ().SetTrigger ("SHOW");
		pannelRight.GetComponent<Animator> ().SetTrigger ("HIDE");
		pannelRight.GetChild (0).gameObject.SetActive (false);
		btnUpgrade.gameObject.SetActive (true);
		btnCarBuy.gameObject.SetActive (false);
		btnCarBuyLock.gameObject.SetActive (false);
		if (IS_UPGRADE_CAR) { //if hide form upgrade, show only option to close pannel
			pannelUpgradeOption.GetComponent<Animator> ().SetTrigger ("HIDE");
		} else { //if hide form car show only car name pannel
			pannelCarTitle.GetComponent<Animator> ().SetTrigger ("HIDE");
		}
		GarageCarManager.instance.SetUserCar ();
		IS_UPGRADE_CAR = false;
	}

	/// <summary>
	/// Two levels: from a weapon's detail view it returns to the weapon list and refreshes its
	/// slider data; from the list it leaves the weapons tab.
	/// </summary>
	private void BackTabWeapons() { //back to home
		if (IS_UPGRADE_WEAPONS) {
			IS_UPGRADE_WEAPONS = false; //if upgrade pannel return to main weapons pannel
			tabWeapon.GetChild (0).gameObject.SetActive (true);
			tabWeapon.GetChild (1).gameObject.SetActive (false);
			tabWeapon.GetChild (2).gameObject.SetActive (false);
			tabWeapon.GetChild (3).gameObject.SetActive (false);
			WeaponsManager.instance.SetSliderData ();
		} else {
			btnHome.GetComponent<Image> ().sprite = spriteHome [0];
			IS_WEAPONS = false;
			pannelLeft.GetComponent<Animator> ().SetTrigger ("SHOW");
			tabWeapon.GetChild (0).GetComponent<Animator> ().SetTrigger ("HIDE");
			// The tab is deactivated half a second after its HIDE trigger; deactivating at once
			// would cut the animation off.
			Invoke ("HideWeaponsUpgrade", 0.5f);
		}
	}

	/// <summary>
	/// Closes the view opened by BtnUpgradeDirect, like BackTabCar but without calling
	/// GarageCarManager.SetUserCar.
	/// </summary>
	private void BackTabUpgrade() { //back to home
		IS_DIRECT_UPDATE = false;
		GarageCam.instance.ShiftCamera ();
		pannelLeft.GetComponent<Animator> ().SetTrigger ("SHOW");
		pannelRight.GetComponent<Animator> ().SetTrigger ("HIDE");
		btnUpgrade.gameObject.SetActive (true);
		btnCarUpgrade.gameObject.SetActive (false);
		pannelRight.GetChild (0).gameObject.SetActive (false);
		pannelUpgradeOption.GetComponent<Animator> ().SetTrigger ("HIDE");
	}

	/// <summary>
	/// Clearing Constant.DECOR_FLAG first makes ShowTyreDecal ignore later calls; the car's tyre
	/// and decal are reset through GarageCarManager before the panels are hidden.
	/// </summary>
	private void BackTabDecor() {
		Constant.DECOR_FLAG = false;
		GarageCarManager.instance.ResetCarTyre ();
		GarageCarManager.instance.ResetCarBodyDecal ();
		pannelLeft.GetComponent<Animator> ().SetTrigger ("SHOW");
		pannelDecor.GetChild (0).gameObject.SetActive (false);
		pannelDecor.GetChild (1).gameObject.SetActive (false);
		pannelDecor.gameObject.SetActive (false);
	}

	/// <summary>
	/// Does nothing while Constant.DECOR_FLAG is false.
	/// </summary>
	public void ShowTyreDecal(bool show) {
		if (Constant.DECOR_FLAG) {
			pannelDecor.GetChild (0).gameObject.SetActive (show);
			pannelDecor.GetChild (1).gameObject.SetActive (show);				
		}
	}

	//===========
	private void WeaponsUpgradeBtnLockLogic() {
		int upgradeAmt = UserRecord.GetWeaponsCurrent (WEAPONS_INDEX);
		int i = 1;
		foreach (Transform temp in tabWeapon.GetChild(3)) {
			if (i <= upgradeAmt) {
				temp.GetChild (0).gameObject.SetActive (false);
			} else {
				temp.GetChild (0).gameObject.SetActive (true);
			}
			i++;
		}
	}

	/// <summary>
	/// Highlights the option at zero-based position index and dims the rest, and gives each slot
	/// the weapon sprite of its one-based level: i is incremented before the lookup, so position 0
	/// gets level 1. When WEAPONS_UPGRADE_INFO is set it is cleared and the info panel refreshed
	/// for index.
	/// </summary>
	private void WeaponsUpgradeBtnLogic(int weaponsIndex, int index) {
		int i = 0;
		foreach (Transform temp in tabWeapon.GetChild(3)) {
			if (index == i) {
				iTween.ScaleTo (temp.gameObject, new Vector3 (1f, 1f, 1f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [1];
				if (WEAPONS_UPGRADE_INFO) {
					WEAPONS_UPGRADE_INFO = false;
					WeaponsManager.instance.SetWeaponsInfo (index);
				}
			} else {
				iTween.ScaleTo (temp.gameObject, new Vector3 (0.8f, 0.8f, 0.8f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [0];
			}
			i++;
			temp.GetChild (1).GetComponent<Image>().sprite = WeaponsManager.instance.GetWeaponsSprite(weaponsIndex, i);
		}
	}

	//=============
	private void ShowUpgradeConframPopup(int mode, int index, int xp) {
		// Fills the shared confirmation popup with an icon and heading per mode; for MODE_UPGRADE
		// the index picks the stat heading.
		if (mode == MODE_TYRE) {
			tempUpgradeConfram.GetChild (1).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = spriteTyre [index];
			tempUpgradeConfram.GetChild (2).GetComponent<Text> ().text = "TYRE UPGRADED";
		} else if (mode == MODE_DECAL) {
			tempUpgradeConfram.GetChild (1).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = spriteDecal [index];
			tempUpgradeConfram.GetChild (2).GetComponent<Text> ().text = "DECAL UPGRADED";
		} else if (mode == MODE_UPGRADE) {
			tempUpgradeConfram.GetChild (1).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = spriteCarUpgrade [index];
			switch (index) {
			case 0:
				tempUpgradeConfram.GetChild (2).GetComponent<Text> ().text = "SPEED UPGRADED";
				break;
			case 1:
				tempUpgradeConfram.GetChild (2).GetComponent<Text> ().text = "ACCELERATION UPGRADED";
				break;
			case 2:
				tempUpgradeConfram.GetChild (2).GetComponent<Text> ().text = "DURABILITY UPGRADED";
				break;
			case 3:
				tempUpgradeConfram.GetChild (2).GetComponent<Text> ().text = "CONTROL UPGRADED";
				break;
			}
		} else {
			tempUpgradeConfram.GetChild (1).GetChild (0).GetChild (0).GetComponent<Image> ().sprite = spriteCar [index];
			tempUpgradeConfram.GetChild (1).GetChild (0).GetChild (0).GetComponent<RectTransform> ().sizeDelta = new Vector2 (120f, 120f);
			tempUpgradeConfram.GetChild (2).GetComponent<Text> ().text = "CAR UNLOCKED";
		}
		// Shows the XP total already stored plus the gain, so callers add XP to UserRecord before
		// calling.
		tempUpgradeConfram.GetChild (3).GetChild (2).GetComponent<Text> ().text = UserRecord.GetGameXP () + "     +" + xp;
		prefabParticle = Instantiate (tempParticle, new Vector3 (0f, -1.35f, 19f), Quaternion.identity) as GameObject;
		tempUpgradeConfram.gameObject.SetActive (true);
		// The car case draws its icon at 120, so the other modes reset scale and size to 80 rather
		// than inherit it from a previous car popup.
		if (mode == MODE_TYRE || mode == MODE_DECAL || mode == MODE_UPGRADE) {
			tempUpgradeConfram.GetChild(1).GetChild(0).localScale = new Vector3(1f,1f,1f);
			tempUpgradeConfram.GetChild(1).GetChild(0).GetChild(0).GetComponent<RectTransform>().sizeDelta = new Vector2(80f,80f);
		}
		SoundManager.instance.PlaySfx (SoundManager.instance.WEP_ITEM_BUY_UPGRADE);
		// The popup's Button stays non-interactive for one second, which also keeps
		// BackButtonLogic from closing it during that time.
		Invoke ("UpgradeConfrmPopupButtonOn", 1f);
	}

	/// <summary>
	/// Invoked by name one second after ShowUpgradeConframPopup.
	/// </summary>
	private void UpgradeConfrmPopupButtonOn() {
		tempUpgradeConfram.GetComponent<Button> ().interactable = true;
	}

	private void ShowUpgradeClamPopup() {
		WeaponsInfo weaponsInfo = (WeaponsInfo)Constant.WEAPONS_LIST [WEAPONS_INDEX];
		// Read after BtnWeaponsUpgrade has raised the level, so title, icon and stat gains
		// describe the new level.
		int level = UserRecord.GetWeaponsCurrent (WEAPONS_INDEX);
		// The heading uses Unity UI rich text size and color tags, which the Text component shows
		// as formatting only with rich text enabled.
		tempUpgradeClam.transform.GetChild(0).GetComponent<Text>().text = "<Size=24><Color=#FFFF0D>" + weaponsInfo.GetTitle() + "</Color></Size>\n<Size=16><Color=#FFFFFF>(Level - " + level + ")</Color></Size>";
		tempUpgradeClam.transform.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = WeaponsManager.instance.GetWeaponsSprite(WEAPONS_INDEX, level);
		tempUpgradeClam.transform.GetChild(2).GetChild(0).GetComponent<Image>().sprite = WeaponsManager.instance.tempIconSprite[weaponsInfo.GetFactOneTitle()];
		tempUpgradeClam.transform.GetChild(2).GetChild(1).GetComponent<Text>().text = WeaponsManager.instance.GetTitle(weaponsInfo.GetFactOneTitle());
		tempUpgradeClam.transform.GetChild(2).GetChild(2).GetComponent<Text>().text = "<Color=#FFFFFF>"+weaponsInfo.GetTotalFactOne(level, true)+"</Color><Color=#00FF12FF>  +" + weaponsInfo.GetFactOne(level) + "</Color>";
		tempUpgradeClam.transform.GetChild(3).GetChild(0).GetComponent<Image>().sprite = WeaponsManager.instance.tempIconSprite[weaponsInfo.GetFactTwoTitle()];
		tempUpgradeClam.transform.GetChild(3).GetChild(1).GetComponent<Text>().text = WeaponsManager.instance.GetTitle(weaponsInfo.GetFactTwoTitle());
		tempUpgradeClam.transform.GetChild(3).GetChild(2).GetComponent<Text>().text = "<Color=#FFFFFF>"+weaponsInfo.GetTotalFactTwo(level, true)+"</Color><Color=#00FF12FF>  +" + weaponsInfo.GetFactTwo(level) + "</Color>";
		prefabParticle = Instantiate (tempParticle, new Vector3 (0f, 1f, 19f), Quaternion.identity) as GameObject;
		// Unlike the confirmation popup, this one grants the XP itself; int.Parse throws if GetExp
		// returns text that is not an integer.
		int xp = int.Parse (weaponsInfo.GetExp (level));

		UserRecord.SetGameXP (UserRecord.GetGameXP () + xp);
		MainHud.instance.SetLevelXP ();
		tempUpgradeClam.transform.GetChild (4).GetChild (2).GetComponent<Text> ().text = UserRecord.GetGameXP () + "     +" + xp;
		tempUpgradeClam.gameObject.SetActive (true); 
		SoundManager.instance.PlaySfx (SoundManager.instance.WEP_ITEM_BUY_UPGRADE);
		Invoke ("UpgradeClamPopupButtonOn", 1f);
	}

	private void UpgradeClamPopupButtonOn() {
		tempUpgradeClam.GetComponent<Button> ().interactable = true;
	}

	/// <summary>
	/// Posts the achievement for goal carIndex + 2 for cars 1 to 6 while that goal's record is 0,
	/// e.g. car 3 posts goal 5; cars 0 and 7 post nothing.
	/// </summary>
	private void CarUnlock(int carIndex) {
		if (UserRecord.GetGoal (3) == 0 && carIndex == 1) {
			LeaderBoard.instance.PostAchievement(3);
		} else if (UserRecord.GetGoal (4) == 0 && carIndex == 2) {
			LeaderBoard.instance.PostAchievement(4);
		} else if (UserRecord.GetGoal (5) == 0 && carIndex == 3) {
			LeaderBoard.instance.PostAchievement(5);
		} else if (UserRecord.GetGoal (6) == 0 && carIndex == 4) {
			LeaderBoard.instance.PostAchievement(6);
		} else if (UserRecord.GetGoal (7) == 0 && carIndex == 5) {
			LeaderBoard.instance.PostAchievement(7);
		} else if (UserRecord.GetGoal (8) == 0 && carIndex == 6) {
			LeaderBoard.instance.PostAchievement(8);
		}
	}
	//================================		Button Logic
	internal void BackButtonLogic() {
		if (tempUpgradeClam.gameObject.activeInHierarchy && tempUpgradeClam.GetComponent<Button>().interactable) {
			BtnUpgradeClamPopupHide ();
		} else if (tempUpgradeConfram.gameObject.activeInHierarchy && tempUpgradeConfram.GetComponent<Button>().interactable) {
			BtnUpgradeConframPopupHide ();
		} else {
			BtnBack ();
		}
	}

	/// <summary>
	/// Closes the innermost open view, checked in the order car, weapons, direct upgrade, decor;
	/// with none open it loads the Home scene.
	/// </summary>
	public void BtnBack() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		if (IS_CAR) {
			BackTabCar ();
			btnHome.GetComponent<Image> ().sprite = spriteHome [0];
		} else if (IS_WEAPONS) {
			BackTabWeapons ();
		} else if (IS_DIRECT_UPDATE) {
			BackTabUpgrade ();
			btnHome.GetComponent<Image> ().sprite = spriteHome [0];
		} else if (Constant.DECOR_FLAG) {
			BackTabDecor ();
			btnHome.GetComponent<Image> ().sprite = spriteHome [0];
		} else {
			Application.LoadLevel ("Home");
		}
	}

	/// <summary>
	/// Opens the car browser; entry codes 2 and 3 are consumed here to show Constant.CAR_OPEN_INDEX
	/// instead of the equipped car.
	/// </summary>
	public void BtnCars() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		IS_CAR = true;
		btnHome.GetComponent<Image> ().sprite = spriteHome [1];
		if (Constant.GO_TO_TRACK_BUILDER == 2 || Constant.GO_TO_TRACK_BUILDER == 3) {
			Constant.GO_TO_TRACK_BUILDER = 0;
			GarageCarManager.CRT_INDEX = Constant.CAR_OPEN_INDEX;
		} else {
			GarageCarManager.CRT_INDEX = UserRecord.GetUserCar ();
		}

		GarageCam.instance.ShiftCamera ();
		// No stat is selected yet, so all bars are shown at full colour without blinking.
		DimArrow ();
		pannelLeft.GetComponent<Animator> ().SetTrigger ("HIDE");
		pannelCarTitle.GetComponent<Animator> ().SetTrigger ("SHOW");
		pannelRight.GetComponent<Animator> ().SetTrigger ("SHOW");
		CarUpgradePannel (true);
		// Must follow CarUpgradePannel, which hides the buy buttons; this call then sets the buy,
		// locked-buy or btnUpgrade button for the car.
		CarUpgradeBtnUILogic (GarageCarManager.CRT_INDEX);
	}

	/// <summary>
	/// Switches the car view to its upgrade sub-view on the speed stat; IS_UPGRADE_CAR tells
	/// BackTabCar to hide the upgrade options rather than the title.
	/// </summary>
	public void BtnCarUpgrade() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		IS_UPGRADE_CAR = true;
		btnUpgrade.gameObject.SetActive (false);
		btnCarUpgrade.gameObject.SetActive (true);
		pannelRight.GetChild (0).gameObject.SetActive (true);
		pannelUpgradeOption.GetComponent<Animator> ().SetTrigger ("SHOW");
		pannelCarTitle.GetComponent<Animator> ().SetTrigger ("HIDE");
		BtnUpgradeCar (0);
		CarUpgradePannel (true);
	}

	/// <summary>
	/// Buys the car on display: deducts Constant.CAR_PRICE, adds Constant.CAR_EXP, equips it and
	/// sets lock state 2, after which CarUpgradeBtnUILogic shows btnUpgrade; XP is stored before
	/// the popup so its total includes the gain.
	/// </summary>
	public void BtnCarBuy() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		int carIndex = GarageCarManager.CRT_INDEX;
		int coin = Constant.CAR_PRICE [carIndex];
		if (UserRecord.GetCoin () >= coin) {
			int XP = Constant.CAR_EXP [carIndex];
			UserRecord.SetGameXP (UserRecord.GetGameXP () + XP);
			UserRecord.SetCoin (UserRecord.GetCoin () - coin);
			UserRecord.SetUserCar (carIndex);
			MainHud.instance.SetLevelXP ();
			MainHud.instance.SetCoin ();
			UserRecord.SetCarLock (carIndex, 2);
			CarUpgradeBtnUILogic (carIndex);
			ShowUpgradeConframPopup (MODE_CAR, carIndex, XP);
			CarUnlock (carIndex);
		} else {
			ShowPopupNoCoin (true);
		}
	}

	/// <summary>
	/// Buys the next level of the selected stat: price is read at column current + 1 and XP at
	/// column current, e.g. current 2 costs CAR_UPGRADE_SPEED_PRICE[car, 3] and grants
	/// CAR_UPGRADE_SPEED_EXP[car, 2].
	/// </summary>
	public void BtnUpgrade() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		int carIndex = GarageCarManager.CRT_INDEX;
		int XP = 0, current = 0, coin = 0;
		bool FLAG = false;
		switch (CAR_UPGRADE) {
		case 0:
			current = UserRecord.GetCarSpeedCurrent (carIndex);
			coin = Constant.CAR_UPGRADE_SPEED_PRICE [carIndex, current + 1];
			if (UserRecord.GetCoin () >= coin) {
				FLAG = true;
				XP = Constant.CAR_UPGRADE_SPEED_EXP [carIndex, current];
				UserRecord.SetCarSpeedCurrent (carIndex, UserRecord.GetCarSpeedCurrent (carIndex) + 1);
				UserRecord.SetCoin (UserRecord.GetCoin () - coin);
			}
			break;
		case 1:
			current = UserRecord.GetCarAccCurrent (carIndex);
			coin = Constant.CAR_UPGRADE_ACC_PRICE [carIndex, current + 1];
			if (UserRecord.GetCoin () >= coin) {
				FLAG = true;
				XP = Constant.CAR_UPGRADE_ACC_EXP [carIndex, current];
				UserRecord.SetCarAccCurrent (carIndex, UserRecord.GetCarAccCurrent (carIndex) + 1);
				UserRecord.SetCoin (UserRecord.GetCoin () - coin);
			}
			break;
		case 2:
			current = UserRecord.GetCarDurCurrent (carIndex);
			coin = Constant.CAR_UPGRADE_DUR_PRICE [carIndex, current + 1];
			if (UserRecord.GetCoin () >= coin) {
				FLAG = true;
				XP = Constant.CAR_UPGRADE_DUR_EXP [carIndex, current];
				UserRecord.SetCarDurCurrent (carIndex, UserRecord.GetCarDurCurrent (carIndex) + 1);
				UserRecord.SetCoin (UserRecord.GetCoin () - coin);
			}
			break;
		case 3:
			current = UserRecord.GetCarControlCurrent (carIndex);
			coin = Constant.CAR_UPGRADE_CONTROL_PRICE [carIndex, current + 1];
			if (UserRecord.GetCoin () >= coin) {
				FLAG = true;
				XP = Constant.CAR_UPGRADE_CTRL_EXP [carIndex, current];
				UserRecord.SetCarControlCurrent (carIndex, UserRecord.GetCarControlCurrent (carIndex) + 1);
				UserRecord.SetCoin (UserRecord.GetCoin () - coin);
			}
			break;
		}
		// On success BtnUpgradeCar re-selects the same stat to redraw highlight, badges, level
		// text and buttons at the new level.
		if (FLAG) {
			FLAG = false;
			UserRecord.SetGameXP (UserRecord.GetGameXP () + XP);
			MainHud.instance.SetLevelXP ();
			MainHud.instance.SetCoin ();
			BtnUpgradeCar (CAR_UPGRADE);
			ShowUpgradeConframPopup (MODE_UPGRADE, CAR_UPGRADE, XP);
		} else {
			ShowPopupNoCoin (true);
		}
	}

	/// <summary>
	/// GarageCarManager moves to the neighbouring car, then the upgrade badge is recounted.
	/// </summary>
	public void BtnLeftArrow() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		GarageCarManager.instance.LeftArrowCar ();
		NotifyCarUpgradeLogic ();
	}

	public void BtnRightArrow() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		GarageCarManager.instance.RightArrowCar ();
		NotifyCarUpgradeLogic ();
	}

	/// <summary>
	/// Selects stat index: stores it in CAR_UPGRADE, read by CarUpgradePannel, FindUpgradeRate and
	/// BtnUpgrade, enlarges and highlights that option, starts its bar's blink at full colour, and
	/// dims the rest. tempSlider is indexed by the option's child position.
	/// </summary>
	public void BtnUpgradeCar(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		int i = 0;
		CAR_UPGRADE = index;
		SetUpgradeTitle (index);
		foreach (Transform temp in pannelUpgradeOption) {
			EachUpgradeNotify (temp, i); //For UI blinking
			if (index == i) {
				iTween.ScaleTo (temp.gameObject, new Vector3 (1f, 1f, 1f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [1];
				tempSlider [i].transform.GetChild (0).GetChild (2).GetChild (0).GetComponent<Blink> ().BlinkStart (true);
				tempSlider [i].transform.GetChild (0).GetChild (0).GetComponent<Image> ().color = colorBarSelect;
				tempSlider [i].GetComponent<Text> ().color = colorTextSelect;
			} else {
				iTween.ScaleTo (temp.gameObject, new Vector3 (0.8f, 0.8f, 0.8f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [0];
				tempSlider [i].transform.GetChild (0).GetChild (2).GetChild (0).GetComponent<Blink> ().BlinkStart (false);
				tempSlider [i].transform.GetChild (0).GetChild (0).GetComponent<Image> ().color = colorBarNormal;
				tempSlider [i].GetComponent<Text> ().color = colorTextNormal;
			}
			i++;
		}
		SetCarUpgradeLevelUI (index);
		CarUpgradePannel (true);
	}

	/// <summary>
	/// Shows on the option's badge (child 1, text in its child 0) how many levels of stat key are
	/// allowed but unbought for the car on display, hiding it at zero or below.
	/// </summary>
	private void EachUpgradeNotify(Transform temp, int key) { //Notifications on pannels
		int crtIndex = GarageCarManager.CRT_INDEX;
		switch (key) {
		case 0:
			int sAmt = UserRecord.GetCarSpeedUpgrade (crtIndex) - UserRecord.GetCarSpeedCurrent (crtIndex);
			if (sAmt > 0) {
				temp.GetChild (1).GetChild (0).GetComponent<Text> ().text = sAmt.ToString ();
				temp.GetChild (1).gameObject.SetActive (true);
			} else {
				temp.GetChild (1).gameObject.SetActive (false);
			}
			break;
		case 1:
			int acAmt = UserRecord.GetCarAccUpgrade (crtIndex) - UserRecord.GetCarAccCurrent (crtIndex);
			if (acAmt > 0) {
				temp.GetChild (1).GetChild (0).GetComponent<Text> ().text = acAmt.ToString ();
				temp.GetChild (1).gameObject.SetActive (true);
			} else {
				temp.GetChild (1).gameObject.SetActive (false);
			}
			break;
		case 2:
			int dAmt = UserRecord.GetCarDurUpgrade (crtIndex) - UserRecord.GetCarDurCurrent (crtIndex);
			if (dAmt > 0) {
				temp.GetChild (1).GetChild (0).GetComponent<Text> ().text = dAmt.ToString ();
				temp.GetChild (1).gameObject.SetActive (true);
			} else {
				temp.GetChild (1).gameObject.SetActive (false);
			}
			break;
		case 3:
			int cAmt = UserRecord.GetCarControlUpgrade (crtIndex) - UserRecord.GetCarControlCurrent (crtIndex);
			if (cAmt > 0) {
				temp.GetChild (1).GetChild (0).GetComponent<Text> ().text = cAmt.ToString ();
				temp.GetChild (1).gameObject.SetActive (true);
			} else {
				temp.GetChild (1).gameObject.SetActive (false);
			}
			break;
		}
	}

	/// <summary>
	/// Stops every bar's blink and shows all at full colour.
	/// </summary>
	private void DimArrow() {
		for (int i = 0; i < tempSlider.Length; i++) {
			tempSlider [i].transform.GetChild (0).GetChild (2).GetChild (0).GetComponent<Blink> ().BlinkStart (false);
			tempSlider [i].transform.GetChild (0).GetChild (0).GetComponent<Image> ().color = colorBarSelect;
			tempSlider [i].GetComponent<Text> ().color = colorTextSelect;
		}
	}

	/// <summary>
	/// Writes the level of stat INDEX, read for the equipped car from UserRecord.GetUserCar.
	/// </summary>
	private void SetCarUpgradeLevelUI(int INDEX) {
		int car = UserRecord.GetUserCar ();
		string levelText = string.Empty;
		switch (INDEX) {
		case 0: levelText = "Level - " + UserRecord.GetCarSpeedCurrent (car);
			break;
		case 1: levelText = "Level - " + UserRecord.GetCarAccCurrent (car);
			break;
		case 2: levelText = "Level - " + UserRecord.GetCarDurCurrent (car);
			break;
		case 3: levelText = "Level - " + UserRecord.GetCarControlCurrent (car);
			break;
		}
		pannelRight.GetChild (0).GetChild (1).GetComponent<Text> ().text = levelText;
	}

	/// <summary>
	/// Opens the weapon list; BackTabWeapons closes it.
	/// </summary>
	public void BtnWeapons() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		IS_WEAPONS = true;
		btnHome.GetComponent<Image> ().sprite = spriteHome [1];
		pannelLeft.GetComponent<Animator> ().SetTrigger ("HIDE");
		tabWeapon.gameObject.SetActive (true);
		tabWeapon.GetChild (0).GetComponent<Animator> ().SetTrigger ("SHOW");
		WeaponsManager.instance.SetSliderData ();
	}

	/// <summary>
	/// Opens weapon index's detail view; the highlighted option is one below its current level,
	/// clamped at 0: level 3 highlights position 2, level 0 or 1 position 0. WEAPONS_UPGRADE_INFO
	/// is cleared so WeaponsUpgradeBtnLogic skips the info refresh, which is done explicitly
	/// afterwards.
	/// </summary>
	public void BtnWeaponsSlider(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		IS_UPGRADE_WEAPONS = true;
		WEAPONS_UPGRADE_INFO = false;
		WEAPONS_INDEX = index;
		tabWeapon.GetChild (0).gameObject.SetActive (false);
		tabWeapon.GetChild (1).gameObject.SetActive (true); //Weaponss name
		tabWeapon.GetChild (2).gameObject.SetActive (true); //Weapons info
		tabWeapon.GetChild (3).gameObject.SetActive (true); //Weapons upgrade option

		WeaponsUpgradeBtnLockLogic (); //This logic is used to manage upgrade option Lock display
		int weaponsID = UserRecord.GetWeaponsCurrent (index) - 1;
		if (weaponsID < 0) {
			weaponsID = 0;
		}
		WeaponsUpgradeBtnLogic (WEAPONS_INDEX, weaponsID);
		WeaponsManager.instance.SetWeaponsInfo (weaponsID); // This code show the all weapons info eg speed damage..
	}

	/// <summary>
	/// Setting the flag makes WeaponsUpgradeBtnLogic refresh the info panel for the picked option.
	/// </summary>
	public void BtnWeaponsUpgradeOption(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		WEAPONS_UPGRADE_INFO = true;
		WeaponsUpgradeBtnLogic (WEAPONS_INDEX, index);
	}

	/// <summary>
	/// Buys the next level of the open weapon; the price text from WeaponsInfo.GetPrice goes
	/// through int.Parse. Example: at level 1 it charges level 2's price, stores level 2, unlocks
	/// slot 2 and highlights position 1, level 2's slot.
	/// </summary>
	public void BtnWeaponsUpgrade() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		int UPGRADE = UserRecord.GetWeaponsCurrent (WEAPONS_INDEX);
		WeaponsInfo weaponsInfo = (WeaponsInfo)Constant.WEAPONS_LIST [WEAPONS_INDEX];
		int coin = int.Parse (weaponsInfo.GetPrice (UPGRADE + 1));
		if (UserRecord.GetCoin () >= coin) {
			UserRecord.SetCoin (UserRecord.GetCoin () - coin);
			UserRecord.SetWeaponsCurrent (WEAPONS_INDEX, UPGRADE + 1);
			MainHud.instance.SetCoin ();
			WEAPONS_UPGRADE_INFO = true;
			WeaponsUpgradeBtnLockLogic ();
			WeaponsUpgradeBtnLogic (WEAPONS_INDEX, UPGRADE);
			// The popup adds this level's XP itself.
			ShowUpgradeClamPopup ();
		} else {
			ShowPopupNoCoin (true);
		}
	}

	/// <summary>
	/// Opens the upgrade view for the equipped car on the speed stat; IS_DIRECT_UPDATE makes
	/// BtnBack route to BackTabUpgrade.
	/// </summary>
	public void BtnUpgradeDirect() { //Direct upgarde from 3D body Click
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		btnHome.GetComponent<Image> ().sprite = spriteHome [1];
		GarageCarManager.CRT_INDEX = UserRecord.GetUserCar ();
		IS_DIRECT_UPDATE = true;
		GarageCam.instance.ShiftCamera ();
		pannelLeft.GetComponent<Animator> ().SetTrigger ("HIDE");
		pannelRight.GetComponent<Animator> ().SetTrigger ("SHOW");
		pannelRight.GetChild (0).gameObject.SetActive (true);
		pannelUpgradeOption.GetComponent<Animator> ().SetTrigger ("SHOW");
		BtnUpgradeCar (0);
	}

	/// <summary>
	/// Opens decor mode on the last used tab; entry code 4 is consumed here to select
	/// Constant.OPEN_TYRE, otherwise the equipped tyre or the equipped car's decal is selected.
	/// </summary>
	public void BtnDecor() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		btnHome.GetComponent<Image> ().sprite = spriteHome [1];
		Constant.DECOR_FLAG = true;
		pannelLeft.GetComponent<Animator> ().SetTrigger ("HIDE");
		pannelDecor.gameObject.SetActive (true);
		ShowTyreDecal (true);
		if (IS_TYRE_UPGRADE) {
			if (Constant.GO_TO_TRACK_BUILDER == 4) {
				Constant.GO_TO_TRACK_BUILDER = 0;
				SliderLogicTyre (Constant.OPEN_TYRE);
			} else {
				SliderLogicTyre (UserRecord.GetUserTyre ());
			}
		} else {
			SliderLogicDecal (UserRecord.GetUserDecal(UserRecord.GetUserCar()));
		}
		GarageCam.instance.AdjustCam();
	}

	/// <summary>
	/// Index 0 switches to the tyre tab and any other value to the decal tab; the selection is
	/// reset to the equipped item, and on the tyre tab the car preview returns to the equipped
	/// tyre.
	/// </summary>
	public void BtnTyreDecal(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		Transform tabTyre = pannelDecor.GetChild (0), tabDecal = pannelDecor.GetChild (1), listTyre = pannelDecor.GetChild (2), listDecal = pannelDecor.GetChild (3);
		if (index == 0) {
			TYRE_INDEX = UserRecord.GetUserTyre ();
			IS_TYRE_UPGRADE = true;
			tabTyre.GetComponent<Button> ().image.sprite = spriteDecor [1];
			tabTyre.GetChild (0).gameObject.SetActive (true);
			tabDecal.GetComponent<Button> ().image.sprite = spriteDecor [2];
			tabDecal.GetChild (0).gameObject.SetActive (false);
			listTyre.gameObject.SetActive (true);
			listDecal.gameObject.SetActive (false);
			SliderLogicTyre (UserRecord.GetUserTyre());
			GarageCarManager.instance.ChangeTyre (UserRecord.GetUserTyre(), false);
		} else {
			DECAL_INDEX = UserRecord.GetUserDecal (UserRecord.GetUserCar());
			IS_TYRE_UPGRADE = false;
			tabTyre.GetComponent<Button> ().image.sprite = spriteDecor [0];
			tabTyre.GetChild (0).gameObject.SetActive (false);
			tabDecal.GetComponent<Button> ().image.sprite = spriteDecor [3];
			tabDecal.GetChild (0).gameObject.SetActive (true);
			listTyre.gameObject.SetActive (false);
			listDecal.gameObject.SetActive (true);
			int crtIndex = UserRecord.GetUserDecal (UserRecord.GetUserCar());
			SliderLogicDecal (crtIndex);
		}
	}

	/// <summary>
	/// Selects and previews tyre index; it is equipped only if already bought (lock state 2), so an
	/// unbought tyre stays in TYRE_INDEX for BtnTyreDecalBuy.
	/// </summary>
	public void BtnTyreUpgrade(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		TYRE_INDEX = index;
		SliderLogicTyre (index);
		GarageCarManager.instance.ChangeTyre (index, true);
		if (UserRecord.GetTyreLock (index) >= 2) {
			UserRecord.SetUserTyre (index);
		}
	}

	/// <summary>
	/// Buys whatever the active tab has selected. A tyre is equipped for the user, while a decal is
	/// equipped for the current car through SetUserDecal(car, index) but unlocked through
	/// SetDecalLock by index alone.
	/// </summary>
	public void BtnTyreDecalBuy() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		int coin = 0;
		if (IS_TYRE_UPGRADE) {
			int XP = Constant.UPGRADE_TYRE_EXP [TYRE_INDEX];
			coin = Constant.UPGRADE_TYRE_PRICE [TYRE_INDEX];
			if (UserRecord.GetCoin () >= coin) {
				UserRecord.SetCoin (UserRecord.GetCoin () - coin);
				UserRecord.SetGameXP (UserRecord.GetGameXP () + XP);
				MainHud.instance.SetLevelXP ();
				MainHud.instance.SetCoin ();
				UserRecord.SetUserTyre (TYRE_INDEX);
				UserRecord.SetTyreLock (TYRE_INDEX, 2); //open lock status = 2
				BtnBuyTyreOnOff (TYRE_INDEX);
				// Redraw lock icons so the bought tyre loses its lock.
				TyreUpgrade ();
				ShowUpgradeConframPopup (MODE_TYRE, TYRE_INDEX, XP);
			} else {
				ShowPopupNoCoin (true);
			}
		} else {
			int XP = Constant.UPGRADE_DECAL_EXP [DECAL_INDEX];
			coin = Constant.UPGRADE_DECAL_PRICE [DECAL_INDEX];
			if (UserRecord.GetCoin () >= coin) {
				UserRecord.SetCoin (UserRecord.GetCoin () - coin);
				UserRecord.SetGameXP (UserRecord.GetGameXP () + XP);
				MainHud.instance.SetLevelXP ();
				MainHud.instance.SetCoin ();
				UserRecord.SetUserDecal (UserRecord.GetUserCar (), DECAL_INDEX);
				UserRecord.SetDecalLock (DECAL_INDEX, 2);
				BtnBuyDecalOnOff (DECAL_INDEX);
				DecalUpgrade ();
				ShowUpgradeConframPopup (MODE_DECAL, DECAL_INDEX, XP);
			} else {
				ShowPopupNoCoin (true);
			}
		}
	}

	/// <summary>
	/// Selects and previews a decal; unlike BtnTyreUpgrade it does not equip a bought one.
	/// </summary>
	public void BtnDecalUpgrade(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		DECAL_INDEX = index;
		SliderLogicDecal (index);
		GarageCarManager.instance.ChangeDecal (index);
	}

	/// <summary>
	/// Enlarges and highlights the tyre at child position index, dims the others, then sets the buy
	/// buttons for it.
	/// </summary>
	private void SliderLogicTyre(int index) {
		int i = 0;
		foreach (Transform temp in tempTyreUpgrade) {
			if (index == i) {
				iTween.ScaleTo (temp.gameObject, new Vector3 (1f, 1f, 1f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [1];
			} else {
				iTween.ScaleTo (temp.gameObject, new Vector3 (0.8f, 0.8f, 0.8f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [0];
			}
			i++;
		}
		BtnBuyTyreOnOff (index);
	}

	/// <summary>
	/// Tyres and decals share the buy area pannelDecor child 4 (child 0 locked, child 1 buyable):
	/// state 1 shows the buy button with Constant.UPGRADE_TYRE_PRICE, state 2 hides the area, any
	/// other state shows the locked button with the same price. It also checks PLAY_SOUND, so a
	/// selection can consume the one-shot mute.
	/// </summary>
	private void BtnBuyTyreOnOff(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		GameObject btnBuyLock = pannelDecor.GetChild (4).GetChild (0).gameObject;
		GameObject btnBuy = pannelDecor.GetChild (4).GetChild (1).gameObject;
		if (UserRecord.GetTyreLock (index) == 1) {
			btnBuy.transform.GetChild(0).GetComponent<Text>().text = Constant.UPGRADE_TYRE_PRICE[index] + "";
			btnBuyLock.SetActive (false);
			btnBuy.SetActive (true);
			pannelDecor.GetChild (4).gameObject.SetActive (true);
		} else if (UserRecord.GetTyreLock (index) == 2) {
			pannelDecor.GetChild (4).gameObject.SetActive (false);
		} else {
			btnBuyLock.transform.GetChild(0).GetComponent<Text>().text = Constant.UPGRADE_TYRE_PRICE[index] + "";
			btnBuyLock.SetActive (true);
			btnBuy.SetActive (false);
			pannelDecor.GetChild (4).gameObject.SetActive (true);
		}
	}

	private void SliderLogicDecal(int index) {
		int i = 0;
		foreach (Transform temp in tempDecalUpgrade) {
			if (index == i) {
				iTween.ScaleTo (temp.gameObject, new Vector3 (1f, 1f, 1f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [1];
			} else {
				iTween.ScaleTo (temp.gameObject, new Vector3 (0.8f, 0.8f, 0.8f), 0.1f);
				temp.GetComponent<Image> ().sprite = spriteUpgradeCar [0];
			}
			i++;
		}
		BtnBuyDecalOnOff (index);
	}

	/// <summary>
	/// Decal counterpart of BtnBuyTyreOnOff, using Constant.UPGRADE_DECAL_PRICE and the decal lock
	/// states.
	/// </summary>
	private void BtnBuyDecalOnOff(int index) {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		GameObject btnBuyLock = pannelDecor.GetChild (4).GetChild (0).gameObject;
		GameObject btnBuy = pannelDecor.GetChild (4).GetChild (1).gameObject;
		if (UserRecord.GetDecalLock (index) == 1) {
			btnBuy.transform.GetChild(0).GetComponent<Text>().text = Constant.UPGRADE_DECAL_PRICE[index] + "";
			btnBuyLock.SetActive (false);
			btnBuy.SetActive (true);
			pannelDecor.GetChild (4).gameObject.SetActive (true);
		} else if (UserRecord.GetDecalLock (index) == 2) {
			pannelDecor.GetChild (4).gameObject.SetActive (false);
		} else {
			btnBuyLock.transform.GetChild(0).GetComponent<Text>().text = Constant.UPGRADE_DECAL_PRICE[index] + "";
			btnBuyLock.SetActive (true);
			btnBuy.SetActive (false);
			pannelDecor.GetChild (4).gameObject.SetActive (true);
		}
	}

	/// <summary>
	/// Closes the weapon popup: destroys its particle, makes its button non-interactive again so
	/// the next showing waits its second, lets MainHud handle a level-up, and recounts the weapon
	/// badge.
	/// </summary>
	public void BtnUpgradeClamPopupHide() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		if (prefabParticle != null) {
			Destroy (prefabParticle);
		}
		tempUpgradeClam.GetComponent<Button> ().interactable = false;
		tempUpgradeClam.gameObject.SetActive (false);
		MainHud.instance.GameLevelUpgradedLogic ();
		NotifyWeapnsLogic ();
	}

	/// <summary>
	/// Same close path for the confirmation popup, then recounts the car, decor and stat upgrade
	/// badges, which its purchases change.
	/// </summary>
	public void BtnUpgradeConframPopupHide() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		if (prefabParticle != null) {
			Destroy (prefabParticle);
		}
		tempUpgradeConfram.GetComponent<Button> ().interactable = false;
		tempUpgradeConfram.gameObject.SetActive (false);
		MainHud.instance.GameLevelUpgradedLogic ();
		NotifyCarLogic ();
		NotifyDecorLogic ();
		NotifyCarUpgradeLogic ();
	}

	public void BtnCrossNoCoinPopup() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		ShowPopupNoCoin (false);
	}

	/// <summary>
	/// Only plays the click sound.
	/// </summary>
	public void BtnWelcome() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
	}

	/// <summary>
	/// Clears the no-coin flag itself, since ShowPopupNoCoin(false) is not called on the way to the
	/// Shop scene.
	/// </summary>
	public void BtnGoShop() {
		if (PLAY_SOUND)
			SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		else
			PLAY_SOUND = true;
		Constant.NO_COIN_SHOW = false;
		Application.LoadLevel ("Shop");
	}

	/// <summary>
	/// Plays the click regardless of PLAY_SOUND, sets GarageCam.instance.tipsIntro and hides the
	/// tip that Start showed.
	/// </summary>
	public void BtnTips() {
		SoundManager.instance.PlaySfx (SoundManager.instance.SFX_BTN);
		GarageCam.instance.tipsIntro = 1; //code for tips
		tipsOne.SetActive (false);
	}
}
