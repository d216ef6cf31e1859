/*
 * Drives the home HUD. Awake caches buttons and tip popups by fixed child indices under tempHUD,
 * wires click handlers, and fills trophy, coin, rank, name, level and XP from UserRecord. Each tip
 * button toggles its own popup and closes the others. Update closes all tips on a mouse release
 * that no tip button claimed. GameLevelUpgradedLogic compares stored XP with the level table and,
 * on a level-up, shows the upgrade panel, which stays until its button is pressed.
 */
using UnityEngine;

public class MainHud : MonoBehaviour {

/// <summary>
/// Set in Awake, so it points to whichever HUD woke last.
/// </summary>
public static MainHud instance;
public Transform tempHUD;
public Transform tempGameLevelUpgrade;
GameObject playerPicButton;
GameObject tipsCoin;
GameObject tipsBadge;
GameObject tipsTrophy;
GameObject tipsRank;
	
UnityEngine.UI.Button btnRank;
UnityEngine.UI.Button btnTrophy;
UnityEngine.UI.Button btnBadge;
UnityEngine.UI.Button btnCoin;
UnityEngine.UI.Button btnPlus;
/// <summary>
/// Set when a tip button opens a popup, so the next release seen in Update only clears this flag
/// and leaves the popup open.
/// </summary>
bool PRESS;
/// <summary>
/// True once HideAll has run since the last popup opened, which stops Update from calling HideAll
/// on every later release.
/// </summary>
bool HIDEL_ALL;
void Awake () {
	instance=this;
	PRESS=false;
	HIDEL_ALL=false;
	// Child 1 holds rank and profile, 2 trophy, 3 badge and level, 4 coin; reordering the HUD
	// hierarchy breaks these lookups.
	btnCoin=tempHUD.GetChild(4).GetComponent<UnityEngine.UI.Button>();
	tipsCoin=tempHUD.GetChild(4).GetChild(3).gameObject;
	btnBadge=tempHUD.GetChild(3).GetComponent<UnityEngine.UI.Button>();
	tipsBadge=tempHUD.GetChild(3).GetChild(2).gameObject;
	btnTrophy=tempHUD.GetChild(2).GetComponent<UnityEngine.UI.Button>();
	tipsTrophy=tempHUD.GetChild(2).GetChild(2).gameObject;
	btnRank=tempHUD.GetChild(1).GetChild(0).GetComponent<UnityEngine.UI.Button>();
    tipsRank = tempHUD.GetChild(1).GetChild(1).GetChild(2).gameObject;
	btnPlus=tempHUD.GetChild(4).GetChild(2).GetComponent<UnityEngine.UI.Button>();
		
	
	// Must run after the buttons above are cached, because BtnCallBack uses them directly.
	BtnCallBack();
	SetTrackRank();
	SetPlayerName();
	SetTrophy();
	SetLevelCount();
	SetLevelXP();
	SetCoin();
	if(tempGameLevelUpgrade!=null){
	tempGameLevelUpgrade.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(()=>{BtnCross();});
	}
	RegisterPlayerPicBtn();
	SetUserPic();
	}
	

internal void BtnCallBack()
	{
	btnCoin.onClick.AddListener(()=>{BtnTipCoin();});
	btnBadge.onClick.AddListener(()=>{BtnTipBadge();});
	btnTrophy.onClick.AddListener(()=>{BtnTipTrophy();});
	btnRank.onClick.AddListener(()=>{BtnTipRank();});
	btnPlus.onClick.AddListener(()=>{BtnPlus();});
	}
	
internal void RegisterPlayerPicBtn()
	{
	// The PlayerPic lookup runs only until it succeeds; its third child is the button that opens
	// the profile.
	if(playerPicButton==null)
		{
		playerPicButton=GameObject.Find("PlayerPic");
		if(playerPicButton!=null)
			{
		playerPicButton=playerPicButton.transform.GetChild(2).gameObject;
		playerPicButton.GetComponent<UnityEngine.UI.Button>().onClick.AddListener(()=>{BtnUserProfile();});
		}
		}
	}
internal void SetUserPic()
	{
	// Without a loaded user picture, the image set in the scene stays.
	if(Constant.USER_PIC!=null)
		{
		tempHUD.GetChild(1).GetComponent<UnityEngine.UI.Image>().sprite=Constant.USER_PIC;
	 	}
	}
	
internal void SetTrophy(){
	 tempHUD.GetChild(2).GetChild(1).GetComponent<UnityEngine.UI.Text>().text=UserRecord.GetTrophy().ToString();
	}
	internal void SetCoin(){
	 tempHUD.GetChild(4).GetChild(1).GetComponent<UnityEngine.UI.Text>().text=UserRecord.GetCoin().ToString();
	}
	internal void SetTrackRank(){
		// The rank value goes straight into fillAmount, which Unity clamps to 0..1.
		tempHUD.GetChild(1).GetChild(1).GetChild(0).GetComponent<UnityEngine.UI.Image>().fillAmount=UserRecord.GetTrackRank();

			}

	internal void SetPlayerName(){
	tempHUD.GetChild(1).GetChild(0).GetComponent<UnityEngine.UI.Text>().text=UserRecord.GetPlayerName();

			}
	internal void SetLevelCount(){
	tempHUD.GetChild(3).GetChild(0).GetChild(1).GetComponent<UnityEngine.UI.Text>().text=UserRecord.GetGameLavel().ToString();
	
	}
	internal void SetLevelXP(){
	// Shows current XP over the requirement for the current level, so the level must be a valid
	// index into LEVEL_REQUIR_EXP.
	tempHUD.GetChild(3).GetChild(1).GetComponent<UnityEngine.UI.Text>().text=UserRecord.GetGameXP()+" / "+Constant.LEVEL_REQUIR_EXP[UserRecord.GetGameLavel()];
			}
	
internal void SetLevelXP(int XP, int INDEX)
	{
	// Shows XP partway through a gain: with 100 stored, XP 10 and INDEX 3, it shows 100 - 30 + 10
	// = 80.
	int shownXP=UserRecord.GetGameXP()-(INDEX*XP);
	shownXP+=XP;
	 tempHUD.GetChild(3).GetChild(1).GetComponent<UnityEngine.UI.Text>().text=shownXP+"/"+Constant.LEVEL_REQUIR_EXP[UserRecord.GetGameLavel()];
	}
	
void ShowGameLevelUpgraded(int gameLvl)
	{
	SetLevelXP();
	SetLevelCount();
	SetPlayerName();
	tempGameLevelUpgrade.gameObject.SetActive(true);
	tempGameLevelUpgrade.GetChild(3).GetChild(0).GetComponent<UnityEngine.UI.Text>().text=gameLvl.ToString();
	SoundManager.instance.PlaySfx(SoundManager.instance.LEVEL_UP);	
	// Makes the panel's button interactable three seconds after the panel appears.
	Invoke("ButtonActive",3.0f);
	}
	
void ButtonActive(){
   tempGameLevelUpgrade.GetComponent<UnityEngine.UI.Button>().interactable=true;
	}
void HideGameLevelUpgraded(){
   tempGameLevelUpgrade.gameObject.SetActive(false);
	}
	
void BtnCross(){
	SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
	// Drops any pending scheduled hide so it cannot fire after the panel was closed by hand.
	CancelInvoke("HideGameLevelUpgraded");
	HideGameLevelUpgraded();
	if(Application.loadedLevelName.Equals("GamePlay"))
		{
		GamePlayUI.instance.ShowAllButton();
		}

	}
	
/// <summary>
/// Levels up by at most one per call. Any XP above the requirement is dropped, e.g. 320 XP against
/// a need of 300 gives XP 0 at the next level.
/// </summary>
internal bool GameLevelUpgradedLogic() 
	{
	bool isUpgraded=false;
	int gameLevel=UserRecord.GetGameLavel();
	
	if(UserRecord.GetGameXP()>=Constant.LEVEL_REQUIR_EXP[gameLevel])
		{
		UserRecord.SetGameXP(0);
		UserRecord.SetGameLavel(gameLevel+1);
		ShowGameLevelUpgraded(gameLevel+1);
		isUpgraded=true;
		}
		return isUpgraded;
	}
 internal void HideAll()
	{
	tipsCoin.SetActive(false);
	tipsBadge.SetActive(false);
	tipsRank.SetActive(false);
	tipsTrophy.SetActive(false);
	}
	// Update is called once per frame
void Update () 
	{
	if(Input.GetMouseButtonUp(0))
		{
		// A release right after a tip button opened its popup only clears PRESS; a later release
		// hides all tips once.
		if(PRESS)
			{
			PRESS=false;
			}
		else
			{
			if(!HIDEL_ALL)
				{
				HIDEL_ALL=true;
				HideAll();
				}
			}
		}
	}
	
public void BtnUserProfile(){
	SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
	// Loads the profile scene on top of the current one, so the HUD stays loaded.
	Application.LoadLevelAdditive("UserProfile");
	}
	
internal void BtnTipCoin()
	{
	if(tipsCoin.activeInHierarchy)
		{
		tipsCoin.SetActive(false);
		}
	else
		{
		// The badge, trophy and rank handlers below follow the same pattern: close the other tips,
		// arm the flags, then show this one.
		HideAll();
		PRESS=true;
		HIDEL_ALL=false;
		tipsCoin.SetActive(true);
		}
	}
		
internal void BtnTipBadge()
	{
	if(tipsBadge.activeInHierarchy)
		{
		tipsBadge.SetActive(false);
		}
	else
		{
		HideAll();
		PRESS=true;
		HIDEL_ALL=false;
		tipsBadge.SetActive(true);
		}
	}
		
internal void BtnTipTrophy()
	{
	if(tipsTrophy.activeInHierarchy)
		{
		tipsTrophy.SetActive(false);
		}
	else
		{
		HideAll();
		PRESS=true;
		HIDEL_ALL=false;
		tipsTrophy.SetActive(true);
		}
	}
		
internal void BtnTipRank()
	{
	if(tipsRank.activeInHierarchy)
		{
		tipsRank.SetActive(false);
		}
	else
		{
		HideAll();
		PRESS=true;
		HIDEL_ALL=false;
		tipsRank.SetActive(true);
		}
	}
		
internal void BtnPlus(){
	SoundManager.instance.PlaySfx(SoundManager.instance.SFX_BTN);
	Application.LoadLevel("Shop");
	}



		
}
