/*
 * Turns a finished race's rank into game progress. UpgradeLogic records a win or a loss, then,
 * unless the game mode is 0, hands off to one of twelve per-level methods chosen by the stored
 * game level. Each level method moves a game-point tally by +4 for a win or −2 for a loss, never
 * going below 0. Once the tally reaches 10, it grants the first reward on that level's ordered
 * list that is still in its expected state, resets the tally and fills the shared reward popup.
 * The popup helpers write text and sprites into the Inspector-wired widgets and set Constant
 * fields that name the screen and item to open next. The returned delay is 2.5 for a hurdle
 * reward, 1 for any other reward and 0 when nothing is granted.
 */
using UnityEngine;
using UnityEngine.UI;

public class UpgradeManager : MonoBehaviour {

	/// <summary>
	/// Static handle to this component, assigned in Start. It is null until Start has run and
	/// points at whichever instance ran Start last.
	/// </summary>
	public static UpgradeManager instance;
	
	/// <summary>
	/// Popup labels shared by every reward kind: header, item name, level line and XP amount. Every
	/// UI helper below writes all four, so only the current reward's text is left showing.
	/// </summary>
	public Text tempUpgradeHeader ,tempUpgradeTitleName , tempUpgradeTitleLevel , textXp;
	/// <summary>
	/// Panel used only by SetUICarUnLock, which shows it and writes the car sprite into the Image
	/// on its child 0.
	/// </summary>
	public Transform tempCarPannel;
	/// <summary>
	/// Single image that receives the reward sprite for hurdles, weapons, stat upgrades, tyres and
	/// decals. SetUICarUnLock hides it and shows the car panel instead.
	/// </summary>
	public Image tempSpriteHolder;
	/// <summary>
	/// Popup button; its label is the Text on child 0, which the helpers set to the garage or the
	/// track builder.
	/// </summary>
	public Button tempBtn;
	/// <summary>
	/// Hurdle sprites in blocks of three per hurdle, one per upgrade level, so hurdle i at level u
	/// sits at i*3+u-1 (see GetOnOffRoadSprite).
	/// </summary>
	public Sprite[] spriteOnRoad;
	public Sprite[] spriteOffRoad;
	/// <summary>
	/// Car pictures indexed directly by car index in SetUICarUnLock.
	/// </summary>
	public Sprite[] spriteCar;
	/// <summary>
	/// Indexed by the stat slot passed to SetUICarUpgrade. The level methods pass 0 with speed, 1
	/// with acceleration, 2 with durability and 3 with control.
	/// </summary>
	public Sprite[] spriteCarUpgrade;
	/// <summary>
	/// Indexed directly by tyre index. Level twelve unlocks tyre 19, so this array needs at least
	/// 20 entries.
	/// </summary>
	public Sprite[] spriteTyre;
	/// <summary>
	/// Indexed directly by decal index. Level twelve unlocks decal 9, so this array needs at least
	/// 10 entries.
	/// </summary>
	public Sprite[] spriteDecal;
	/// <summary>
	/// Weapon sprites in blocks of three per weapon, laid out like the hurdle arrays.
	/// </summary>
	public Sprite[] spriteWeapons;

	/// <summary>
	/// Lock states compared against the UserRecord lock getters. UNLOCK is also passed as upgrade
	/// level 1 to the unlock popups, so they read "LEVEL - 1" and pick the first of the item's
	/// three sprites.
	/// </summary>
	const int LOCK = 0;
	const int UNLOCK = 1;
	const int AD_POINT = 4;
	/// <summary>
	/// Result of the latest UpgradeLogic call. The level methods read it to choose +4 or −2, so
	/// they give correct results only after UpgradeLogic has set it for the current race.
	/// </summary>
	bool isWon    = false;

	void Start(){
		instance = this;
	}

	/// <summary>
	/// Applies the race result and returns the popup delay.
	/// </summary>
	internal float UpgradeLogic(int pRank){
		// Stays 0 in game mode 0, for a game level outside 1 to 12, and when the level method
		// grants nothing.
		float delay = 0;
		// Places 1, 2 and 3 count as a win; any other value, including 0 or a negative rank,
		// counts as a loss.
		if(pRank ==1 || pRank==2 ||pRank == 3){
			isWon = true;
			UserRecord.SetTotalWon();
			// Achievement 2 is posted on every podium finish for as long as goal 2 still reads 0.
			if(UserRecord.GetGoal(2) == 0 )
                LeaderBoard.instance.PostAchievement(2);
		}
		else{
			isWon = false;
			UserRecord.SetTotalLost();
		}
		// In game mode 0 the win or loss is still recorded above, but no game points move and no
		// reward is granted.
		if(Constant.GAME_MODE == 0)
			return delay;

		// Each stored game level has its own reward table. A level outside 1 to 12 matches no
		// case, so the delay stays 0.
		switch(UserRecord.GetGameLavel()){

		case 1:delay = UpgradeLevelOne();
			break;
		
		case 2:delay = UpgradeLevelTwo();
			break;

		case 3:delay = UpgradeLevelThree();
			break;

		case 4:delay = UpgradeLevelFour();
			break;

		case 5:delay = UpgradeLevelFive();
			break;

		case 6:delay = UpgradeLevelSix();
			break;

		case 7:delay = UpgradeLevelSeven();
			break;

		case 8:delay = UpgradeLevelEight();
			break;

		case 9:delay = UpgradeLevelNine();
			break;

		case 10:delay = UpgradeLevelTen();
			break;

		case 11:delay = UpgradeLevelElevan();
			break;

		case 12:delay = UpgradeLevelTwelve();
			break;
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 1.
	/// </summary>
	float UpgradeLevelOne(){
		// Delay returned to UpgradeLogic: 2.5 for a hurdle reward, 1 for a car, stat, decal, tyre
		// or weapon reward, 0 when nothing is granted.
		float delay = 0;
		// Tally example: 8 points plus a win gives 12, which reaches the threshold below. 1 point
		// minus a loss gives −1, which is then clamped back to 0.
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			// The clamp runs after the write, so a stored tally is never left below 0.
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		// At most one reward per race, because the else-if chain stops at the first match. If
		// every item is already past its listed state, nothing matches and the tally is not reset,
		// so it keeps growing beyond 10.
		if(UserRecord.GetGamePoint() >= 10){
			// Order for level one: unlock off-road hurdle 4, unlock car 1, step car 1's
			// acceleration 1→2→3, speed 1→2, durability 1→2 and control 1→2→3, then unlock decal
			// 1.
			if(UserRecord.GetOffRoadHurdleLock(4)== LOCK){
				delay = 2.5f;
				// The tally is reset to 0 before the reward is applied, so the next reward needs
				// another 10 points, e.g. three straight wins (4+4+4=12).
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleLock(4,UNLOCK);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[4];
				// isUnlock true makes the popup add the hurdle's level-1 XP and label the button
				// for the track builder.
				SetUpgradeUIOnOffRoadHurdle(true,temp,4,UNLOCK);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetCarLock(1)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarLock(1,UNLOCK);
				SetUICarUnLock(1);
			}
			else if(UserRecord.GetCarAccUpgrade(1)==1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(1,2);
				// Arguments are stat slot, new level and car index; slot 1 selects the
				// acceleration title and sprite.
				SetUICarUpgrade(1,2,1);
			}
			else if(UserRecord.GetCarAccUpgrade(1)==2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(1,3);
				SetUICarUpgrade(1,3,1);
			}
			else if(UserRecord.GetCarSpeedUpgrade(1)==1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(1,2);
				// Slot 0 is the speed title and sprite.
				SetUICarUpgrade(0,2,1);
			}
			else if(UserRecord.GetCarDurUpgrade(1)==1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(1,2);
				// Slot 2 is the durability title and sprite.
				SetUICarUpgrade(2,2,1);
			}
			else if(UserRecord.GetCarControlUpgrade(1)==1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(1,2);
				// Slot 3 is the control title and sprite.
				SetUICarUpgrade(3,2,1);
			}
			else if(UserRecord.GetCarControlUpgrade(1)==2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(1,3);
				SetUICarUpgrade(3,3,1);
			}
			else if(UserRecord.GetDecalLock(1)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetDecalLock(1,UNLOCK);
				// false selects the decal path of SetUICarDecor, which also clears the car index.
				SetUICarDecor(1,false);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 2.
	/// </summary>
	float UpgradeLevelTwo(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}	
		// Order for level two: upgrade on-road hurdle 1 and off-road hurdle 2 to level 2, unlock
		// car 2 and tyre 1, step car 2's acceleration 1→2→3 and speed 2→3→4, then unlock weapon 5.
		if(UserRecord.GetGamePoint() >= 10){
			// Upgrade branches test the stored upgrade value rather than the lock and pass
			// isUnlock false, so the popup shows the new level without adding XP.
			if(UserRecord.GetOnRoadHurdleUpgrade(1)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(1,2);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[1];
				SetUpgradeUIOnOffRoadHurdle(false,temp,1,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(2)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(2,2);
				// The upgrade to level 2 also sets off-road hurdle 2's available count to 2.
				UserRecord.SetOffRoadHurdleCountAvil(2,2);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[2];
				SetUpgradeUIOnOffRoadHurdle(false,temp,2,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetCarLock(2)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarLock(2,UNLOCK);
				SetUICarUnLock(2);
			}
			else if(UserRecord.GetTyreLock(1)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(1,UNLOCK);
				SetUICarDecor(1,true);
			}
			else if(UserRecord.GetCarAccUpgrade(2)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(2,2);
				SetUICarUpgrade(1,2,2);
			}
			else if(UserRecord.GetCarAccUpgrade(2)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(2,3);
				SetUICarUpgrade(1,3,2);
			}
			else if(UserRecord.GetCarSpeedUpgrade(2)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(2,3);
				SetUICarUpgrade(0,3,2);
			}
			else if(UserRecord.GetCarSpeedUpgrade(2)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(2,4);
				SetUICarUpgrade(0,4,2);
			}
			else if(UserRecord.GetWeaponsLock(5)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsLock(5,UNLOCK);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[5];
				SetUpgradeUIWeapons(true,temp,5,UNLOCK);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 3.
	/// </summary>
	float UpgradeLevelThree(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		// Order for level three: unlock on-road hurdles 4 and 5, upgrade on-road hurdle 2 to level
		// 2, unlock off-road hurdles 5 and 6, step car 2's durability 2→3→4 and control 2→3→4,
		// unlock decal 2 and tyre 2, then weapons 6 and 7.
		if(UserRecord.GetGamePoint() >= 10){
			if(UserRecord.GetOnRoadHurdleLock(4)== LOCK){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleLock(4,UNLOCK);
				// Hurdles unlocked on this level start with an available count of 2.
				UserRecord.SetOnRoadHurdleCountAvil(4,2);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[4];
				SetUpgradeUIOnOffRoadHurdle(true,temp,4,UNLOCK);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOnRoadHurdleLock(5)== LOCK){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleLock(5,UNLOCK);
				UserRecord.SetOnRoadHurdleCountAvil(5,2);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[5];
				SetUpgradeUIOnOffRoadHurdle(true,temp,5,UNLOCK);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOnRoadHurdleUpgrade(2)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(2,2);
				// Upgrading on-road hurdle 2 raises its available count to 3.
				UserRecord.SetOnRoadHurdleCountAvil(2,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[2];
				SetUpgradeUIOnOffRoadHurdle(false,temp,2,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleLock(5)== LOCK){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleLock(5,UNLOCK);
				UserRecord.SetOffRoadHurdleCountAvil(5,2);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[5];
				SetUpgradeUIOnOffRoadHurdle(true,temp,5,UNLOCK);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleLock(6)== LOCK){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleLock(6,UNLOCK);
				UserRecord.SetOffRoadHurdleCountAvil(6,2);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[6];
				SetUpgradeUIOnOffRoadHurdle(true,temp,6,UNLOCK);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetCarDurUpgrade(2)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(2,3);
				SetUICarUpgrade(2,3,2);
			}
			else if(UserRecord.GetCarDurUpgrade(2)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(2,4);
				SetUICarUpgrade(2,4,2);
			}
			else if(UserRecord.GetCarControlUpgrade(2)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(2,3);
				SetUICarUpgrade(3,3,2);
			}
			else if(UserRecord.GetCarControlUpgrade(2)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(2,4);
				SetUICarUpgrade(3,4,2);
			}
			else if(UserRecord.GetDecalLock(2)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetDecalLock(2,UNLOCK);
				SetUICarDecor(2,false);
			}
			else if(UserRecord.GetTyreLock(2)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(2,UNLOCK);
				SetUICarDecor(2,true);
			}
			else if(UserRecord.GetWeaponsLock(6)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsLock(6,UNLOCK);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[6];
				SetUpgradeUIWeapons(true,temp,6,UNLOCK);
			}
			else if(UserRecord.GetWeaponsLock(7)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsLock(7,UNLOCK);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[7];
				SetUpgradeUIWeapons(true,temp,7,UNLOCK);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 4.
	/// </summary>
	float UpgradeLevelFour(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
				
		// Level four has no hurdle or weapon rewards, so every grant returns 1. Order: unlock car
		// 3, step acceleration 3→6, speed 3→6, durability 4→7 and control 2→5 one level per
		// reward, then unlock tyre 3.
		if(UserRecord.GetGamePoint() >= 10){
			if(UserRecord.GetCarLock(3)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarLock(3,UNLOCK);
				SetUICarUnLock(3);
			}
			else if(UserRecord.GetCarAccUpgrade(3)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(3,4);
				SetUICarUpgrade(1,4,3);
			}
			else if(UserRecord.GetCarAccUpgrade(3)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(3,5);
				SetUICarUpgrade(1,5,3);
			}
			else if(UserRecord.GetCarAccUpgrade(3)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(3,6);
				SetUICarUpgrade(1,6,3);
			}
			else if(UserRecord.GetCarSpeedUpgrade(3)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(3,4);
				SetUICarUpgrade(0,4,3);
			}
			else if(UserRecord.GetCarSpeedUpgrade(3)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(3,5);
				SetUICarUpgrade(0,5,3);
			}
			else if(UserRecord.GetCarSpeedUpgrade(3)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(3,6);
				SetUICarUpgrade(0,6,3);
			}
			else if(UserRecord.GetCarDurUpgrade(3)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(3,5);
				SetUICarUpgrade(2,5,3);
			}
			else if(UserRecord.GetCarDurUpgrade(3)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(3,6);
				SetUICarUpgrade(2,6,3);
			}
			else if(UserRecord.GetCarDurUpgrade(3)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(3,7);
				SetUICarUpgrade(2,7,3);
			}
			else if(UserRecord.GetCarControlUpgrade(3)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(3,3);
				SetUICarUpgrade(3,3,3);
			}
			else if(UserRecord.GetCarControlUpgrade(3)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(3,4);
				SetUICarUpgrade(3,4,3);
			}
			else if(UserRecord.GetCarControlUpgrade(3)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(3,5);
				SetUICarUpgrade(3,5,3);
			}
			else if(UserRecord.GetTyreLock(3)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(3,UNLOCK);
				SetUICarDecor(3,true);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 5.
	/// </summary>
	float UpgradeLevelFive(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}	
		// Order for level five: upgrade on-road hurdles 3 and 4 and off-road hurdles 6, 3 and 4 to
		// level 2, unlock off-road hurdles 7 and 8, unlock tyre 4, upgrade weapons 0 and 1 to
		// level 2, then unlock weapon 8.
		if(UserRecord.GetGamePoint() >= 10){

			if(UserRecord.GetOnRoadHurdleUpgrade(3)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(3,2);
				// Upgrading on-road hurdle 3 sets its available count to 3.
				UserRecord.SetOnRoadHurdleCountAvil(3,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[3];
				SetUpgradeUIOnOffRoadHurdle(false,temp,3,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOnRoadHurdleUpgrade(4)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(4,2);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[4];
				SetUpgradeUIOnOffRoadHurdle(false,temp,4,2);//isUnlock,hudle,Index,UpgradeLevel
			}

			else if(UserRecord.GetOffRoadHurdleUpgrade(6)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(6,2);
				UserRecord.SetOffRoadHurdleCountAvil(6,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[6];
				SetUpgradeUIOnOffRoadHurdle(false,temp,6,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(3)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(3,2);
				UserRecord.SetOffRoadHurdleCountAvil(3,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[3];
				SetUpgradeUIOnOffRoadHurdle(false,temp,3,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(4)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(4,2);
				UserRecord.SetOffRoadHurdleCountAvil(4,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[4];
				SetUpgradeUIOnOffRoadHurdle(false,temp,4,2);//isUnlock,hudle,Index,UpgradeLevel
			}

			else if(UserRecord.GetOffRoadHurdleLock(7)== LOCK){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleLock(7,UNLOCK);
				UserRecord.SetOffRoadHurdleCountAvil(7,2);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[7];
				SetUpgradeUIOnOffRoadHurdle(true,temp,7,UNLOCK);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleLock(8)== LOCK){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleLock(8,UNLOCK);
				// Off-road hurdle 8 starts with an available count of 1.
				UserRecord.SetOffRoadHurdleCountAvil(8,1);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[8];
				SetUpgradeUIOnOffRoadHurdle(true,temp,8,UNLOCK);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetTyreLock(4)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(4,UNLOCK);
				SetUICarDecor(4,true);
			}
			else if(UserRecord.GetWeaponsUpgrade(0)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(0,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[0];
				SetUpgradeUIWeapons(false,temp,0,2);
			}
			else if(UserRecord.GetWeaponsUpgrade(1)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(1,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[1];
				SetUpgradeUIWeapons(false,temp,1,2);
			}
			else if(UserRecord.GetWeaponsLock(8)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsLock(8,UNLOCK);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[8];
				SetUpgradeUIWeapons(true,temp,8,UNLOCK);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 6.
	/// </summary>
	float UpgradeLevelSix(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		if(UserRecord.GetGamePoint() >= 10){

			// Order for level six: unlock car 4, step acceleration 3→5, speed 4→7, durability 4→7
			// and control 3→6, then unlock tyre 5. Every grant returns 1.
			if(UserRecord.GetCarLock(4)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarLock(4,UNLOCK);
				SetUICarUnLock(4);
			}
			else if(UserRecord.GetCarAccUpgrade(4)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(4,4);
				SetUICarUpgrade(1,4,4);
			}
			else if(UserRecord.GetCarAccUpgrade(4)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(4,5);
				SetUICarUpgrade(1,5,4);
			}
			else if(UserRecord.GetCarSpeedUpgrade(4)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(4,5);
				SetUICarUpgrade(0,5,4);
			}
			else if(UserRecord.GetCarSpeedUpgrade(4)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(4,6);
				SetUICarUpgrade(0,6,4);
			}
			else if(UserRecord.GetCarSpeedUpgrade(4)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(4,7);
				SetUICarUpgrade(0,7,4);
			}
			else if(UserRecord.GetCarDurUpgrade(4)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(4,5);
				SetUICarUpgrade(2,5,4);
			}
			else if(UserRecord.GetCarDurUpgrade(4)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(4,6);
				SetUICarUpgrade(2,6,4);
			}
			else if(UserRecord.GetCarDurUpgrade(4)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(4,7);
				SetUICarUpgrade(2,7,4);
			}
			else if(UserRecord.GetCarControlUpgrade(4)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(4,4);
				SetUICarUpgrade(3,4,4);
			}
			else if(UserRecord.GetCarControlUpgrade(4)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(4,5);
				SetUICarUpgrade(3,5,4);
			}
			else if(UserRecord.GetCarControlUpgrade(4)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(4,6);
				SetUICarUpgrade(3,6,4);
			}
			else if(UserRecord.GetTyreLock(5)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(5,UNLOCK);
				SetUICarDecor(5,true);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 7.
	/// </summary>
	float UpgradeLevelSeven(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}	
		if(UserRecord.GetGamePoint() >= 10){

			// Order for level seven: upgrade on-road hurdle 5 and off-road hurdle 5 to level 2,
			// off-road hurdle 6 from 2 to 3, off-road hurdle 8 to 2, unlock tyre 6, decal 3 and
			// weapon 9, then upgrade weapons 2 to 5 to level 2.
			if(UserRecord.GetOnRoadHurdleUpgrade(5)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(5,2);
				UserRecord.SetOnRoadHurdleCountAvil(5,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[5];
				SetUpgradeUIOnOffRoadHurdle(false,temp,5,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(5)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(5,2);
				UserRecord.SetOffRoadHurdleCountAvil(5,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[5];
				SetUpgradeUIOnOffRoadHurdle(false,temp,5,2);//isUnlock,hudle,Index,UpgradeLevel
			}

			else if(UserRecord.GetOffRoadHurdleUpgrade(6)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(6,3);
				UserRecord.SetOffRoadHurdleCountAvil(6,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[6];
				SetUpgradeUIOnOffRoadHurdle(false,temp,6,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(8)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(8,2);
				UserRecord.SetOffRoadHurdleCountAvil(8,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[8];
				SetUpgradeUIOnOffRoadHurdle(false,temp,8,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetTyreLock(6)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(6,UNLOCK);
				SetUICarDecor(6,true);
			}
			else if(UserRecord.GetDecalLock(3)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetDecalLock(3,UNLOCK);
				SetUICarDecor(3,false);
			}
			else if(UserRecord.GetWeaponsLock(9)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsLock(9,UNLOCK);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[9];
				SetUpgradeUIWeapons(true,temp,9,UNLOCK);
			}
			else if(UserRecord.GetWeaponsUpgrade(2)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(2,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[2];
				SetUpgradeUIWeapons(false,temp,2,2);
			}
			else if(UserRecord.GetWeaponsUpgrade(3)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(3,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[3];
				SetUpgradeUIWeapons(false,temp,3,2);
			}
			else if(UserRecord.GetWeaponsUpgrade(4)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(4,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[4];
				SetUpgradeUIWeapons(false,temp,4,2);
			}
			else if(UserRecord.GetWeaponsUpgrade(5)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(5,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[5];
				SetUpgradeUIWeapons(false,temp,5,2);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 8.
	/// </summary>
	float UpgradeLevelEight(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		if(UserRecord.GetGamePoint() >= 10){

			// Order for level eight: unlock car 5, step acceleration 3→5, speed 4→7, durability
			// 3→7 and control 3→6, then unlock tyre 7. Every grant returns 1.
			if(UserRecord.GetCarLock(5)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarLock(5,UNLOCK);
				SetUICarUnLock(5);
			}
			else if(UserRecord.GetCarAccUpgrade(5)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(5,4);
				SetUICarUpgrade(1,4,5);
			}
			else if(UserRecord.GetCarAccUpgrade(5)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(5,5);
				SetUICarUpgrade(1,5,5);
			}
			else if(UserRecord.GetCarSpeedUpgrade(5)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(5,5);
				SetUICarUpgrade(0,5,5);
			}
			else if(UserRecord.GetCarSpeedUpgrade(5)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(5,6);
				SetUICarUpgrade(0,6,5);
			}
			else if(UserRecord.GetCarSpeedUpgrade(5)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(5,7);
				SetUICarUpgrade(0,7,5);
			}
			else if(UserRecord.GetCarDurUpgrade(5)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(5,4);
				SetUICarUpgrade(2,4,5);
			}
			else if(UserRecord.GetCarDurUpgrade(5)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(5,5);
				SetUICarUpgrade(2,5,5);
			}
			else if(UserRecord.GetCarDurUpgrade(5)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(5,6);
				SetUICarUpgrade(2,6,5);
			}
			else if(UserRecord.GetCarDurUpgrade(5)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(5,7);
				SetUICarUpgrade(2,7,5);
			}
			else if(UserRecord.GetCarControlUpgrade(5)== 3){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(5,4);
				SetUICarUpgrade(3,4,5);
			}
			else if(UserRecord.GetCarControlUpgrade(5)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(5,5);
				SetUICarUpgrade(3,5,5);
			}
			else if(UserRecord.GetCarControlUpgrade(5)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(5,6);
				SetUICarUpgrade(3,6,5);
			}
			else if(UserRecord.GetTyreLock(7)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(7,UNLOCK);
				SetUICarDecor(7,true);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 9.
	/// </summary>
	float UpgradeLevelNine(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		if(UserRecord.GetGamePoint() >= 10){

			// Order for level nine: raise on-road hurdles 1, 2 and 3 from 2 to 3, off-road hurdle
			// 1 from 1 to 2, off-road hurdles 2 and 3 from 2 to 3, unlock tyres 8 to 10, then
			// upgrade weapons 9, 7, 8 and 6 to level 2.
			if(UserRecord.GetOnRoadHurdleUpgrade(1)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(1,3);
				// On-road hurdle 1 reached level 2 through level two's table; this step takes it
				// to 3 and sets its available count to 3.
				UserRecord.SetOnRoadHurdleCountAvil(1,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[1];
				SetUpgradeUIOnOffRoadHurdle(false,temp,1,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOnRoadHurdleUpgrade(2)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(2,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[2];
				SetUpgradeUIOnOffRoadHurdle(false,temp,2,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOnRoadHurdleUpgrade(3)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(3,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[3];
				SetUpgradeUIOnOffRoadHurdle(false,temp,3,3);//isUnlock,hudle,Index,UpgradeLevel
			}

			else if(UserRecord.GetOffRoadHurdleUpgrade(1)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(1,2);
				UserRecord.SetOffRoadHurdleCountAvil(1,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[1];
				SetUpgradeUIOnOffRoadHurdle(false,temp,1,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(2)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(2,3);
				UserRecord.SetOffRoadHurdleCountAvil(2,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[2];
				SetUpgradeUIOnOffRoadHurdle(false,temp,2,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(3)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(3,3);
				UserRecord.SetOffRoadHurdleCountAvil(3,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[3];
				SetUpgradeUIOnOffRoadHurdle(false,temp,3,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetTyreLock(8)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(8,UNLOCK);
				SetUICarDecor(8,true);
			}
			else if(UserRecord.GetTyreLock(9)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(9,UNLOCK);
				SetUICarDecor(9,true);
			}
			else if(UserRecord.GetTyreLock(10)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(10,UNLOCK);
				SetUICarDecor(10,true);
			}
			else if(UserRecord.GetWeaponsUpgrade(9)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(9,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[9];
				SetUpgradeUIWeapons(false,temp,9,2);
			}
			else if(UserRecord.GetWeaponsUpgrade(7)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(7,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[7];
				SetUpgradeUIWeapons(false,temp,7,2);
			}
			else if(UserRecord.GetWeaponsUpgrade(8)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(8,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[8];
				SetUpgradeUIWeapons(false,temp,8,2);
			}
			else if(UserRecord.GetWeaponsUpgrade(6)== 1){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(6,2);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[6];
				SetUpgradeUIWeapons(false,temp,6,2);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 10.
	/// </summary>
	float UpgradeLevelTen(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		if(UserRecord.GetGamePoint() >= 10){

			// Order for level ten: unlock car 6, step acceleration 5→8, speed 6→9, durability 4→9
			// and control 5→8, then unlock tyre 11. Every grant returns 1.
			if(UserRecord.GetCarLock(6)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarLock(6,UNLOCK);
				SetUICarUnLock(6);
			}
			else if(UserRecord.GetCarAccUpgrade(6)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(6,6);
				SetUICarUpgrade(1,6,6);
			}
			else if(UserRecord.GetCarAccUpgrade(6)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(6,7);
				SetUICarUpgrade(1,7,6);
			}
			else if(UserRecord.GetCarAccUpgrade(6)== 7){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarAccUpgrade(6,8);
				SetUICarUpgrade(1,8,6);
			}
			else if(UserRecord.GetCarSpeedUpgrade(6)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(6,7);
				SetUICarUpgrade(0,7,6);
			}
			else if(UserRecord.GetCarSpeedUpgrade(6)== 7){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(6,8);
				SetUICarUpgrade(0,8,6);
			}
			else if(UserRecord.GetCarSpeedUpgrade(6)== 8){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarSpeedUpgrade(6,9);
				SetUICarUpgrade(0,9,6);
			}
			else if(UserRecord.GetCarDurUpgrade(6)== 4){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(6,5);
				SetUICarUpgrade(2,5,6);
			}
			else if(UserRecord.GetCarDurUpgrade(6)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(6,6);
				SetUICarUpgrade(2,6,6);
			}
			else if(UserRecord.GetCarDurUpgrade(6)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(6,7);
				SetUICarUpgrade(2,7,6);
			}
			else if(UserRecord.GetCarDurUpgrade(6)== 7){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(6,8);
				SetUICarUpgrade(2,8,6);
			}
			else if(UserRecord.GetCarDurUpgrade(6)== 8){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarDurUpgrade(6,9);
				SetUICarUpgrade(2,9,6);
			}
			else if(UserRecord.GetCarControlUpgrade(6)== 5){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(6,6);
				SetUICarUpgrade(3,6,6);
			}
			else if(UserRecord.GetCarControlUpgrade(6)== 6){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(6,7);
				SetUICarUpgrade(3,7,6);
			}
			else if(UserRecord.GetCarControlUpgrade(6)== 7){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetCarControlUpgrade(6,8);
				SetUICarUpgrade(3,8,6);
			}
			else if(UserRecord.GetTyreLock(11)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(11,UNLOCK);
				SetUICarDecor(11,true);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 11.
	/// </summary>
	float UpgradeLevelElevan(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		if(UserRecord.GetGamePoint() >= 10){

			// Order for level eleven: raise on-road hurdles 4 and 5 and off-road hurdles 4, 5 and
			// 8 from 2 to 3, off-road hurdle 7 from 1 to 2, unlock tyres 12 to 15 and decals 4 to
			// 6, then raise weapons 0, 2, 3 and 4 from 2 to 3.
			if(UserRecord.GetOnRoadHurdleUpgrade(4)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(4,3);
				UserRecord.SetOnRoadHurdleCountAvil(4,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[4];
				SetUpgradeUIOnOffRoadHurdle(false,temp,4,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOnRoadHurdleUpgrade(5)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOnRoadHurdleUpgrade(5,3);
				Hurdle temp = (Hurdle)Constant.ON_ROAD_HURDLE_INFO[5];
				SetUpgradeUIOnOffRoadHurdle(false,temp,5,3);//isUnlock,hudle,Index,UpgradeLevel
			}

			else if(UserRecord.GetOffRoadHurdleUpgrade(4)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(4,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[4];
				SetUpgradeUIOnOffRoadHurdle(false,temp,4,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(5)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(5,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[5];
				SetUpgradeUIOnOffRoadHurdle(false,temp,5,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(8)== 2){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(8,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[8];
				SetUpgradeUIOnOffRoadHurdle(false,temp,8,3);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetOffRoadHurdleUpgrade(7)== 1){
				delay = 2.5f;
				UserRecord.SetGamePoint(0);
				UserRecord.SetOffRoadHurdleUpgrade(7,2);
				UserRecord.SetOffRoadHurdleCountAvil(7,3);
				Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[7];
				SetUpgradeUIOnOffRoadHurdle(false,temp,7,2);//isUnlock,hudle,Index,UpgradeLevel
			}
			else if(UserRecord.GetTyreLock(12)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(12,UNLOCK);
				SetUICarDecor(12,true);
			}
			else if(UserRecord.GetTyreLock(13)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(13,UNLOCK);
				SetUICarDecor(13,true);
			}
			else if(UserRecord.GetTyreLock(14)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(14,UNLOCK);
				SetUICarDecor(14,true);
			}
			else if(UserRecord.GetTyreLock(15)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetTyreLock(15,UNLOCK);
				SetUICarDecor(15,true);
			}
			else if(UserRecord.GetDecalLock(4)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetDecalLock(4,UNLOCK);
				SetUICarDecor(4,false);
			}
			else if(UserRecord.GetDecalLock(5)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetDecalLock(5,UNLOCK);
				SetUICarDecor(5,false);
			}
			else if(UserRecord.GetDecalLock(6)== LOCK){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetDecalLock(6,UNLOCK);
				SetUICarDecor(6,false);
			}
			else if(UserRecord.GetWeaponsUpgrade(0)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(0,3);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[0];
				SetUpgradeUIWeapons(false,temp,0,3);
			}
			else if(UserRecord.GetWeaponsUpgrade(2)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(2,3);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[2];
				SetUpgradeUIWeapons(false,temp,2,3);
			}
			else if(UserRecord.GetWeaponsUpgrade(3)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(3,3);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[3];
				SetUpgradeUIWeapons(false,temp,3,3);
			}
			else if(UserRecord.GetWeaponsUpgrade(4)== 2){
				delay = 1;
				UserRecord.SetGamePoint(0);
				UserRecord.SetWeaponsUpgrade(4,3);
				WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[4];
				SetUpgradeUIWeapons(false,temp,4,3);
			}
		}
		return delay;
	}

	/// <summary>
	/// Upgrade Level - 12.
	/// </summary>
	float UpgradeLevelTwelve(){
		float delay = 0;
		if(isWon)
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()+4);
		else{
			UserRecord.SetGamePoint(UserRecord.GetGamePoint()-2);
			if(UserRecord.GetGamePoint() <= 0)
				UserRecord.SetGamePoint(0);
		}
		// The early return behaves like the nested if in the other levels: below 10 nothing is
		// granted and the tally is kept.
		if(UserRecord.GetGamePoint() < 10)
			return delay;
		// Order for level twelve: raise off-road hurdles 1 and 7 from 2 to 3, unlock tyres 16 to
		// 19 and decals 7 to 9, then raise weapons 1, 5, 6, 7, 8 and 9 from 2 to 3.
		if(UserRecord.GetOffRoadHurdleUpgrade(1)== 2){
			delay = 2.5f;
			UserRecord.SetGamePoint(0);
			UserRecord.SetOffRoadHurdleUpgrade(1,3);
			UserRecord.SetOffRoadHurdleCountAvil(1,3);
			Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[1];
			SetUpgradeUIOnOffRoadHurdle(false,temp,1,3);//isUnlock,hudle,Index,UpgradeLevel
		}
		else if(UserRecord.GetOffRoadHurdleUpgrade(7)== 2){
			delay = 2.5f;
			UserRecord.SetGamePoint(0);
			UserRecord.SetOffRoadHurdleUpgrade(7,3);
			UserRecord.SetOffRoadHurdleCountAvil(7,3);
			Hurdle temp = (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[7];
			SetUpgradeUIOnOffRoadHurdle(false,temp,7,3);//isUnlock,hudle,Index,UpgradeLevel
		}
		else if(UserRecord.GetTyreLock(16)== LOCK){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetTyreLock(16,UNLOCK);
			SetUICarDecor(16,true);
		}
		else if(UserRecord.GetTyreLock(17)== LOCK){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetTyreLock(17,UNLOCK);
			SetUICarDecor(17,true);
		}
		else if(UserRecord.GetTyreLock(18)== LOCK){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetTyreLock(18,UNLOCK);
			SetUICarDecor(18,true);
		}
		else if(UserRecord.GetTyreLock(19)== LOCK){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetTyreLock(19,UNLOCK);
			SetUICarDecor(19,true);
		}
		else if(UserRecord.GetDecalLock(7)== LOCK){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetDecalLock(7,UNLOCK);
			SetUICarDecor(7,false);
		}
		else if(UserRecord.GetDecalLock(8)== LOCK){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetDecalLock(8,UNLOCK);
			SetUICarDecor(8,false);
		}
		else if(UserRecord.GetDecalLock(9)== LOCK){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetDecalLock(9,UNLOCK);
			SetUICarDecor(9,false);
		}
		else if(UserRecord.GetWeaponsUpgrade(1)== 2){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetWeaponsUpgrade(1,3);
			WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[1];
			SetUpgradeUIWeapons(false,temp,1,3);
		}
		else if(UserRecord.GetWeaponsUpgrade(5)== 2){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetWeaponsUpgrade(5,3);
			WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[5];
			SetUpgradeUIWeapons(false,temp,5,3);
		}
		else if(UserRecord.GetWeaponsUpgrade(6)== 2){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetWeaponsUpgrade(6,3);
			WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[6];
			SetUpgradeUIWeapons(false,temp,6,3);
		}
		else if(UserRecord.GetWeaponsUpgrade(7)== 2){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetWeaponsUpgrade(7,3);
			WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[7];
			SetUpgradeUIWeapons(false,temp,7,3);
		}
		else if(UserRecord.GetWeaponsUpgrade(8)== 2){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetWeaponsUpgrade(8,3);
			WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[8];
			SetUpgradeUIWeapons(false,temp,8,3);
		}
		else if(UserRecord.GetWeaponsUpgrade(9)== 2){
			delay = 1;
			UserRecord.SetGamePoint(0);
			UserRecord.SetWeaponsUpgrade(9,3);
			WeaponsInfo temp = (WeaponsInfo)Constant.WEAPONS_LIST[9];
			SetUpgradeUIWeapons(false,temp,9,3);
		}
		return delay;
	}
	

	#region //UI UPDATE

	/// <summary>
	/// Fills the popup for a tyre or decal unlock and records the item to open: GO_TO_TRACK_BUILDER
	/// 4 with OPEN_TYRE for a tyre, 5 with OPEN_DECAL for a decal.
	/// </summary>
	void SetUICarDecor(int INDEX,bool isTyre){

		// -1 marks that this reward is not tied to a particular car.
		Constant.CAR_OPEN_INDEX = -1;
		tempUpgradeHeader.text = "ITEM UNLOCKED";
		if(isTyre){
			Constant.GO_TO_TRACK_BUILDER = 4;
			Constant.OPEN_TYRE = INDEX;
			tempUpgradeTitleName.text = "  TYRE";
			// INDEX is used directly as the sprite slot, with no offset.
			tempSpriteHolder.sprite = spriteTyre[INDEX];
		}
		else{
			Constant.GO_TO_TRACK_BUILDER = 5;
			Constant.OPEN_DECAL = INDEX;
			tempUpgradeTitleName.text = "  DECAL";
			tempSpriteHolder.sprite = spriteDecal[INDEX];
		}

		// Decor items have no level, so the level line is blanked.
		tempUpgradeTitleLevel.text = string.Empty;
		textXp.text = string.Empty;
		// Decor unlocks add no XP, so the XP badge's parent object is hidden.
		textXp.transform.parent.gameObject.SetActive(false);
		// The button label is the Text on the button's first child; it sends the player to the
		// garage here.
		tempBtn.transform.GetChild(0).GetComponent<Text>().text = "GO TO GARAGE";		
	}

	/// <summary>
	/// INDEX picks the stat title and sprite, UPGRADE is only shown as text, and CAR_INDEX is
	/// stored with GO_TO_TRACK_BUILDER 3 so the chosen car is known after the popup.
	/// </summary>
	void SetUICarUpgrade(int INDEX,int UPGRADE,int CAR_INDEX){
		
		Constant.GO_TO_TRACK_BUILDER = 3;
		Constant.CAR_OPEN_INDEX = CAR_INDEX;
		tempUpgradeHeader.text = "UPGRADE UNLOCKED";
		// Example: a call with INDEX 1 shows UPGRADE_TITLE[1] and spriteCarUpgrade[1], the slot
		// the level methods pair with acceleration.
		tempUpgradeTitleName.text = "  "+Constant.UPGRADE_TITLE[INDEX];
		tempUpgradeTitleLevel.text = "  LEVEL - "+UPGRADE;
		textXp.text = string.Empty;
		textXp.transform.parent.gameObject.SetActive(false);
		tempSpriteHolder.sprite = spriteCarUpgrade[INDEX];
		tempBtn.transform.GetChild(0).GetComponent<Text>().text = "GO TO GARAGE";		
	}

	/// <summary>
	/// Fills the popup for a car unlock, setting GO_TO_TRACK_BUILDER 2 and the car index.
	/// </summary>
	void SetUICarUnLock(int INDEX){
		
		Constant.GO_TO_TRACK_BUILDER = 2;
		Constant.CAR_OPEN_INDEX = INDEX;
		// The upper-cased car name is wrapped in a Unity rich-text color tag, which is rendered as
		// color only when the header Text has rich text enabled.
		tempUpgradeHeader.text = "UNLOCKED CAR - <Color=#FFE605FF>"+Constant.CAR_TITLE[INDEX].ToUpper()+"</Color>";
		tempUpgradeTitleName.text = "  ";
		tempUpgradeTitleLevel.text = " ";
		textXp.text = string.Empty;
		textXp.transform.parent.gameObject.SetActive(false);
		// The car panel takes the place of the single sprite image for this reward kind.
		tempSpriteHolder.gameObject.SetActive(false);
		tempCarPannel.gameObject.SetActive(true);
		tempCarPannel.GetChild(0).GetComponent<Image>().sprite = spriteCar[INDEX];
		tempBtn.transform.GetChild(0).GetComponent<Text>().text = "GO TO GARAGE";		
	}

	/// <summary>
	/// Fills the popup for a hurdle unlock (isUnlock true) or a hurdle upgrade, always with
	/// GO_TO_TRACK_BUILDER 1. UPGRADE selects the hurdle's title, XP and sprite for that level.
	/// </summary>
	void SetUpgradeUIOnOffRoadHurdle(bool isUnlock,Hurdle hurdle,int INDEX,int UPGRADE){
		Constant.GO_TO_TRACK_BUILDER = 1;
		string title = string.Empty;
		if(isUnlock){
			tempUpgradeHeader.text = "ITEM UNLOCKED";
			// The title comes from the hurdle's entry for the given level and is shortened to 13
			// characters by SetTitleFormat.
			title = SetTitleFormat(hurdle.GetTitle(UPGRADE).ToUpper());
			tempUpgradeTitleName.text = "  "+title;
			tempUpgradeTitleLevel.text = "  LEVEL - "+UPGRADE.ToString();
			// XP is stored as text on the hurdle and parsed here. int.Parse throws on a
			// non-numeric string, and that happens before any XP is added.
			int xp = int.Parse(hurdle.GetExp(UPGRADE));
			// XP is added to the stored total as soon as the popup is prepared, and only for
			// unlocks.
			UserRecord.SetGameXP(UserRecord.GetGameXP()+xp);
			textXp.text = "+"+xp;
			// The sprite array is chosen by the hurdle's own isOnRoad flag, not by which Constant
			// table the caller read.
			tempSpriteHolder.sprite = GetOnOffRoadSprite(INDEX,UPGRADE,hurdle.isOnRoad);
			tempBtn.transform.GetChild(0).GetComponent<Text>().text = "GO TO TRACK BUILDER";		
			// The coroutine is started on this component, so it stops if this GameObject is
			// deactivated or destroyed.
			StartCoroutine(GamePlayUI.instance.FloatXp(1f,xp));
			// Invoke finds SetLevelXP by name after 2 seconds, so renaming that method on MainHud
			// would not cause a compile error.
			MainHud.instance.Invoke("SetLevelXP",2f);
		}else{
			tempUpgradeHeader.text = "UPGRADE UNLOCKED";
			title = SetTitleFormat(hurdle.GetTitle(UPGRADE).ToUpper());
			tempUpgradeTitleName.text = "  "+title;
			tempUpgradeTitleLevel.text = "  LEVEL - "+UPGRADE.ToString();
			// Upgrades add no XP, so the XP text is cleared and its parent hidden.
			textXp.text = string.Empty;
			textXp.transform.parent.gameObject.SetActive(false);
			tempSpriteHolder.sprite = GetOnOffRoadSprite(INDEX,UPGRADE,hurdle.isOnRoad);
			tempBtn.transform.GetChild(0).GetComponent<Text>().text = "GO TO TRACK BUILDER";		
		}
	}

	/// <summary>
	/// Weapon counterpart of the hurdle popup. It sets GO_TO_TRACK_BUILDER 6 and labels the button
	/// for the garage in both branches.
	/// </summary>
	void SetUpgradeUIWeapons(bool isUnlock,WeaponsInfo weapon,int INDEX,int UPGRADE){
		Constant.GO_TO_TRACK_BUILDER = 6;
		string title = string.Empty;
		if(isUnlock){
			tempUpgradeHeader.text = "ITEM UNLOCKED";
			// Weapon titles take no level argument, unlike hurdle titles; only the XP and the
			// sprite depend on UPGRADE.
			title = SetTitleFormat(weapon.GetTitle().ToUpper());
			tempUpgradeTitleName.text = "  "+title;
			tempUpgradeTitleLevel.text = "  LEVEL - "+UPGRADE.ToString();
			int xp = int.Parse(weapon.GetExp(UPGRADE));
			UserRecord.SetGameXP(UserRecord.GetGameXP()+xp);
			textXp.text = "+"+xp;
			tempSpriteHolder.sprite = GetCarWeaponsSprite(INDEX,UPGRADE);
			tempBtn.transform.GetChild(0).GetComponent<Text>().text = "GO TO GARAGE";		
			// Same follow-up as for hurdle unlocks: a floating XP effect, then a HUD level refresh
			// 2 seconds later.
			StartCoroutine(GamePlayUI.instance.FloatXp(1f,xp));
			MainHud.instance.Invoke("SetLevelXP",2f);
		}
		else{
			tempUpgradeHeader.text = "UPGRADE UNLOCKED";
			title = SetTitleFormat(weapon.GetTitle().ToUpper());
			tempUpgradeTitleName.text = "  "+title;
			tempUpgradeTitleLevel.text = "  LEVEL - "+UPGRADE.ToString();
			textXp.text = string.Empty;
			textXp.transform.parent.gameObject.SetActive(false);
			// Example: an upgrade of weapon 5 to level 3 reads spriteWeapons[17].
			tempSpriteHolder.sprite = GetCarWeaponsSprite(INDEX,UPGRADE);
			tempBtn.transform.GetChild(0).GetComponent<Text>().text = "GO TO GARAGE";		
		}
	}

	/// <summary>
	/// Title formating with '...'
	/// </summary>
	string SetTitleFormat(string title){
		string val = title;
		// Titles of 13 characters or fewer are returned unchanged. A longer one is cut to its
		// first 13 characters, trailing spaces are trimmed and "..." is appended, e.g.
		// "ABCDEFGHIJKL MNOP" becomes "ABCDEFGHIJKL...".
		if(title.Length > 13){
			title = title.Remove(13);
			title = title.Trim();
			val = title+"...";
		}
		return val;
	}

	/// <summary>
	/// Get the on road or off road hurdle sprite
	/// </summary>
	public Sprite GetOnOffRoadSprite(int index,int upgrade,bool isOnRoad){
		// Maps a hurdle and level 1 to 3 to its slot in the on-road or off-road array. Any other
		// level leaves indexS at 0, the first hurdle's first sprite.
		int indexS = 0;
		Sprite tempSprite = null;
		switch(upgrade){
			// Example: hurdle 4 at level 2 gives 4*3+1 = 13.
			case 1 : indexS = (index*3);break;
			case 2 : indexS = (index*3)+1;break;
			case 3 : indexS = (index*3)+2;break;
		}
		if(isOnRoad){
			tempSprite = spriteOnRoad[indexS];
		}else{
			tempSprite = spriteOffRoad[indexS];
		}
		return tempSprite;
	}

	/// <summary>
	/// Get the weapon sprite
	/// </summary>
	public Sprite GetCarWeaponsSprite(int index,int upgrade){
		// Same three-per-item layout as the hurdle sprites. A level outside 1 to 3 falls back to
		// slot 0.
		int indexS = 0;
		switch(upgrade){
			// Example: weapon 5 at level 1 gives 5*3 = 15, the slot shown when weapon 5 is
			// unlocked.
			case 1 : indexS = (index*3);break;
			case 2 : indexS = (index*3)+1;break;
			case 3 : indexS = (index*3)+2;break;
		}
		return spriteWeapons[indexS];
	}
	#endregion
}
