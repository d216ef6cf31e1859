/*
 * Lets the player drag an obstacle from a UI button onto a track slot in an editor. Start sets the
 * shared instance and calls InitData, which loads the preview hurdle, the button sprite, the
 * upgrade badge and the count label; this must run before any press, because the pointer handlers
 * use the preview. OnPointerDown checks the lock and the remaining count, then shows the preview.
 * Update moves the preview with the pointer and raycasts to show a red or green sheet, keeping
 * tempHit only while the slot under the pointer is empty. OnPointerUp clones the preview into that
 * slot, stores its key and rotation, raises the use count and saves the track.
 */
using System;
using System.Collections;
using UnityEngine;
using UnityEngine.EventSystems;
using UnityEngine.UI;

/// <summary>
/// Each button's GameObject name must parse as an integer, because int.Parse(base.name) supplies
/// the hurdle index for every record lookup.
/// </summary>
public class HurdleManager : MonoBehaviour, IPointerDownHandler, IPointerUpHandler, IEventSystemHandler
{
	/// <summary>
	/// Set in Start by every button, so it refers to whichever button ran Start last.
	/// </summary>
	public static HurdleManager instance;

	public bool isOnRoad;

	/// <summary>
	/// True only between an accepted press and the release, so Update moves nothing for locked or
	/// exhausted hurdles.
	/// </summary>
	private bool isPressing;

	/// <summary>
	/// The preview object from HurdleGroup; it is cloned on a drop and hidden on release, never
	/// placed itself.
	/// </summary>
	private GameObject tempHurdle;

	/// <summary>
	/// The slot under the pointer that is valid for a drop; every red outcome sets it to null, so
	/// OnPointerUp then places nothing.
	/// </summary>
	private GameObject tempHit;

	/// <summary>
	/// The sheet currently shown, whether red or green; it is hidden before another is shown and on
	/// release.
	/// </summary>
	private GameObject tempRedSheet;

	private void Start()
	{
		instance = this;
		isPressing = false;
		InitData();
	}

	public void InitData()
	{
		int index = 0;
		if (isOnRoad)
		{
			index = int.Parse(base.name);
			tempHurdle = HurdleGroup.instance.GetHurdle(index, isOnRoad);
			base.transform.GetChild(0).GetComponent<Image>().sprite = HurdleGroup.instance.GetSprite(index, UserRecord.GetOnRoadHurdleCurrent(index), isOnRoad: true);
			InfoUpgradeBtnLogic(index);
			SetCount(isOnRoad: true, index);
		}
		else
		{
			index = int.Parse(base.name);
			// Off-road hurdles are requested with index + 7, so button "3" fetches hurdle 10,
			// while the sprite below still uses the unshifted index.
			tempHurdle = HurdleGroup.instance.GetHurdle(index + 7, isOnRoad);
			base.transform.GetChild(0).GetComponent<Image>().sprite = HurdleGroup.instance.GetSprite(index, UserRecord.GetOffRoadHurdleCurrent(index), isOnRoad: false);
			InfoUpgradeBtnLogic(index);
			SetCount(isOnRoad: false, index);
		}
	}

	/// <summary>
	/// Child 3 shows "used / available" for the given key, e.g. "2 / 5".
	/// </summary>
	public void SetCount(bool isOnRoad, int key)
	{
		if (isOnRoad)
		{
			base.transform.GetChild(3).GetComponent<Text>().text = $"{UserRecord.GetOnRoadHurdleCountUse(key)} / {UserRecord.GetOnRoadHurdleCountAvil(key)}";
		}
		else
		{
			base.transform.GetChild(3).GetComponent<Text>().text = $"{UserRecord.GetOffRoadHurdleCountUse(key)} / {UserRecord.GetOffRoadHurdleCountAvil(key)}";
		}
	}

	/// <summary>
	/// Shows child 2 and hides child 1 only when the hurdle is unlocked (lock value 1) and its
	/// upgrade value exceeds its current level; e.g. upgrade 3 and current 2 give 1 &gt; 0, so
	/// child 2 is shown. A value of 0 or less, or any other lock value, shows child 1 instead.
	/// </summary>
	public void InfoUpgradeBtnLogic(int index)
	{
		int upgradesAvailable = 0;
		int unlocked = 0;
		if (isOnRoad)
		{
			upgradesAvailable = UserRecord.GetOnRoadHurdleUpgrade(index) - UserRecord.GetOnRoadHurdleCurrent(index);
			unlocked = UserRecord.GetOnRoadHurdleLock(index);
		}
		else
		{
			upgradesAvailable = UserRecord.GetOffRoadHurdleUpgrade(index) - UserRecord.GetOffRoadHurdleCurrent(index);
			unlocked = UserRecord.GetOffRoadHurdleLock(index);
		}
		if (upgradesAvailable > 0 && unlocked == 1)
		{
			base.transform.GetChild(1).gameObject.SetActive(value: false);
			base.transform.GetChild(2).gameObject.SetActive(value: true);
		}
		else
		{
			base.transform.GetChild(1).gameObject.SetActive(value: true);
			base.transform.GetChild(2).gameObject.SetActive(value: false);
		}
	}

	private void Update()
	{
		if (isPressing)
		{
			// X and z follow the pointer's world point, while y keeps the preview's own local
			// height.
			Vector3 position = Camera.main.ScreenToWorldPoint(Input.mousePosition);
			position.y = tempHurdle.transform.localPosition.y;
			tempHurdle.transform.localPosition = position;
			CheckRay();
		}
	}

	/// <summary>
	/// Sends a named RedSheet, or a ROAD_BLOCK or Draggable hit, to red feedback on the owning
	/// tile's child-7 sheet; any other hit becomes the tempHit candidate, which GreenSheetLogic
	/// then judges.
	/// </summary>
	private void CheckRay()
	{
		RaycastHit hitInfo = default(RaycastHit);
		Ray ray = Camera.main.ScreenPointToRay(Input.mousePosition);
		if (!Physics.Raycast(ray, out hitInfo))
		{
			return;
		}
		if (hitInfo.transform != null)
		{
			if (hitInfo.transform.name.Equals("RedSheet"))
			{
				RedSheetLogic(hitInfo.transform.gameObject);
			}
			else if (hitInfo.transform.tag.Equals("ROAD_BLOCK"))
			{
				RedSheetLogic(hitInfo.transform.GetChild(7).gameObject);
			}
			else if (hitInfo.transform.tag.Equals("Draggable"))
			{
				// A Draggable object sits four levels below the tile that owns the child-7 sheet.
				RedSheetLogic(hitInfo.transform.parent.parent.parent.parent.GetChild(7).gameObject);
			}
			else
			{
				// Hides the previous sheet before judging the new hit, because GreenSheetLogic
				// replaces tempRedSheet without hiding it first.
				if (tempRedSheet != null)
				{
					tempRedSheet.GetComponent<SpriteRenderer>().enabled = false;
				}
				tempHit = hitInfo.transform.gameObject;
				GreenSheetLogic(tempHit);
			}
		}
		else
		{
			// A hit without a transform clears the candidate, so a release here places nothing.
			tempHit = null;
			if (tempRedSheet != null)
			{
				tempRedSheet.GetComponent<SpriteRenderer>().enabled = false;
			}
		}
	}

	/// <summary>
	/// Hides the last sheet, shows the given one in red and clears tempHit, so releasing over it is
	/// refused.
	/// </summary>
	private void RedSheetLogic(GameObject tempSheet)
	{
		if (tempRedSheet != null)
		{
			tempRedSheet.GetComponent<SpriteRenderer>().enabled = false;
		}
		tempRedSheet = tempSheet;
		tempRedSheet.GetComponent<RedGreenSheetLogic>().Red();
		tempRedSheet.GetComponent<SpriteRenderer>().enabled = true;
		tempHit = null;
	}

	/// <summary>
	/// A slot tagged "NO" is empty (OnPointerUp retags it "YES" after a drop) and turns its tile's
	/// sheet green while keeping tempHit; any other tag turns it red and clears tempHit. A name
	/// with neither prefix leaves tempHit set, but OnPointerUp rejects it by name.
	/// </summary>
	private void GreenSheetLogic(GameObject temp)
	{
		if (!(temp == null))
		{
			if (temp.name.StartsWith("onRoad"))
			{
				if (temp.tag.Equals("NO"))
				{
					// Slots sit three levels below the tile whose child 7 is the sheet.
					tempRedSheet = temp.transform.parent.parent.parent.GetChild(7).gameObject;
					tempRedSheet.GetComponent<RedGreenSheetLogic>().Green();
					tempRedSheet.GetComponent<SpriteRenderer>().enabled = true;
				}
				else
				{
					tempRedSheet = temp.transform.parent.parent.parent.GetChild(7).gameObject;
					tempRedSheet.GetComponent<RedGreenSheetLogic>().Red();
					tempRedSheet.GetComponent<SpriteRenderer>().enabled = true;
					tempHit = null;
				}
			}
			else if (temp.name.StartsWith("offRoad"))
			{
				if (temp.tag.Equals("NO"))
				{
					tempRedSheet = temp.transform.parent.parent.parent.GetChild(7).gameObject;
					tempRedSheet.GetComponent<RedGreenSheetLogic>().Green();
					tempRedSheet.GetComponent<SpriteRenderer>().enabled = true;
				}
				else
				{
					tempRedSheet = temp.transform.parent.parent.parent.GetChild(7).gameObject;
					tempRedSheet.GetComponent<RedGreenSheetLogic>().Red();
					tempRedSheet.GetComponent<SpriteRenderer>().enabled = true;
					tempHit = null;
				}
			}
		}
	}

	/// <summary>
	/// Hides both hand tips on every press. Dragging starts only when the hurdle is unlocked and
	/// used &lt; available; at the limit a message is shown, and a locked hurdle does nothing.
	/// </summary>
	public void OnPointerDown(PointerEventData eventData)
	{
		TrackEditerEvent.instance.HandTips_1.SetActive(value: false);
		TrackEditerEvent.instance.HandTips_2.SetActive(value: false);
		int index = int.Parse(base.name);
		int hurdleId = tempHurdle.GetComponent<Hurdle>().uID;
		int level = 0;
		if (isOnRoad)
		{
			if (UserRecord.GetOnRoadHurdleLock(index) == 1)
			{
				if (UserRecord.GetOnRoadHurdleCountAvil(index) > UserRecord.GetOnRoadHurdleCountUse(index))
				{
					isPressing = true;
					Constant.isObstacleDragging = true;
					tempHurdle.SetActive(value: true);
					// The level is read by the preview's uID, not by the button index used for the
					// lock and count checks.
					level = UserRecord.GetOnRoadHurdleCurrent(hurdleId);
					tempHurdle.GetComponent<SpriteRenderer>().sprite = HurdleGroup.instance.GetSprite(hurdleId, level, isOnRoad: true);
				}
				else
				{
					TrackEditerEvent.instance.MsgMaxLimit();
				}
			}
		}
		else if (UserRecord.GetOffRoadHurdleLock(index) == 1)
		{
			if (UserRecord.GetOffRoadHurdleCountAvil(index) > UserRecord.GetOffRoadHurdleCountUse(index))
			{
				isPressing = true;
				Constant.isObstacleDragging = true;
				tempHurdle.SetActive(value: true);
				level = UserRecord.GetOffRoadHurdleCurrent(hurdleId);
				tempHurdle.GetComponent<SpriteRenderer>().sprite = HurdleGroup.instance.GetSprite(hurdleId, level, isOnRoad: false);
			}
			else
			{
				TrackEditerEvent.instance.MsgMaxLimit();
			}
		}
	}

	public void OnPointerUp(PointerEventData eventData)
	{
		// Runs even after a refused press, so the drag flag always resets and the sheet is always
		// hidden.
		isPressing = false;
		Constant.isObstacleDragging = false;
		if (tempRedSheet != null)
		{
			tempRedSheet.GetComponent<SpriteRenderer>().enabled = false;
		}
		if (!(tempHurdle != null))
		{
			return;
		}
		tempHurdle.SetActive(value: false);
		// Places a hurdle only over a slot tagged "NO" whose name starts with onRoad or offRoad.
		if (tempHit == null || !tempHit.tag.Equals("NO") || (!tempHit.name.StartsWith("onRoad") && !tempHit.name.StartsWith("offRoad")))
		{
			return;
		}
		GameObject hurdle = null;
		int rotationKey = 0;
		int index = int.Parse(base.name);
		if (tempHit.name.StartsWith("onRoad"))
		{
			// The slot's key is its rotation key; the tile's HurdleInfo stores it together with
			// the button index.
			rotationKey = tempHit.GetComponent<OnRoadPointer>().key;
			hurdle = UnityEngine.Object.Instantiate(tempHurdle, tempHit.transform.position, Quaternion.identity);
			hurdle.GetComponent<Animator>().enabled = true;
			hurdle.transform.parent = tempHit.transform;
			tempHit.transform.parent.parent.parent.GetComponent<HurdleInfo>().SetOnRoadKey(index);
			tempHit.transform.parent.parent.parent.GetComponent<HurdleInfo>().SetOnRoadRotation(rotationKey);
			// Sets a 90° z rotation before sizing; SetSizeNRotationOnRoad may override it through
			// RotateOnRoad for rotating indices.
			hurdle.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			hurdle.transform.localScale = SetSizeNRotationOnRoad(index, rotationKey, hurdle);
			hurdle.GetComponent<BoxCollider>().enabled = true;
			// The slot's collider is turned off and the clone's is on, so later rays hit the
			// placed hurdle rather than the slot.
			tempHit.GetComponent<BoxCollider>().enabled = false;
			hurdle.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			hurdle.SetActive(value: true);
			tempHit.GetComponent<OnRoadPointer>().SetPointer(hasHurdle: true);
			RotatingLog(hurdle, isReady: true);
			HurdleAnimation(index, hurdle, isOnRoad: true);
			UserRecord.SetOnRoadHurdleCountUse(index, UserRecord.GetOnRoadHurdleCountUse(index) + 1);
			SetCount(isOnRoad: true, index);
			// While help 4 is unseen, the first on-road placement shows hand tip 2. The second
			// disables left-panel button 2, enables button 3, hides the on-road slider and shows
			// the armory tip.
			if (UserRecord.GetHelp(4) == 0)
			{
				TrackEditerEvent.instance.OnRoadCount++;
				if (TrackEditerEvent.instance.OnRoadCount == 1)
				{
					TrackEditerEvent.instance.HandTips_2.SetActive(value: true);
				}
				if (TrackEditerEvent.instance.OnRoadCount == 2)
				{
					TrackEditerEvent.instance.tempPannelLeft.transform.GetChild(2).GetComponent<Button>().interactable = false;
					TrackEditerEvent.instance.tempPannelLeft.transform.GetChild(3).GetComponent<Button>().interactable = true;
					TrackEditerEvent.instance.tempSliderOnRoad.gameObject.SetActive(value: false);
					TrackEditerEvent.instance.Armory_HandTips.SetActive(value: true);
				}
			}
			Debug.Log("ONNROAD COUNT " + TrackEditerEvent.instance.OnRoadCount);
		}
		else
		{
			rotationKey = tempHit.GetComponent<OffRoadPointer>().key;
			hurdle = UnityEngine.Object.Instantiate(tempHurdle, tempHit.transform.position, Quaternion.identity);
			hurdle.GetComponent<Animator>().enabled = true;
			hurdle.transform.parent = tempHit.transform;
			hurdle.transform.localRotation = Quaternion.Euler(0f, 0f, tempHit.transform.rotation.z);
			tempHit.transform.parent.parent.parent.GetComponent<HurdleInfo>().SetOffRoadKey(index);
			tempHit.transform.parent.parent.parent.GetComponent<HurdleInfo>().SetOffRoadRotation(rotationKey);
			hurdle.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			// Off-road sizing rotates by key for every index from 1 to 10, using the same
			// RotateOnRoad table.
			hurdle.transform.localScale = SetSizeNRotationOffRoad(index, rotationKey, hurdle);
			hurdle.GetComponent<BoxCollider>().enabled = true;
			tempHit.GetComponent<BoxCollider>().enabled = false;
			hurdle.GetComponent<SpriteRenderer>().sortingLayerName = "Default";
			hurdle.SetActive(value: true);
			tempHit.GetComponent<OffRoadPointer>().SetPointer(hasHurdle: true);
			HurdleAnimation(index, hurdle, isOnRoad: false);
			UserRecord.SetOffRoadHurdleCountUse(index, UserRecord.GetOffRoadHurdleCountUse(index) + 1);
			SetCount(isOnRoad: false, index);
			// While help 4 is unseen, the first off-road placement shows hand tip 2 and the second
			// shows tipsFour.
			if (UserRecord.GetHelp(4) == 0)
			{
				TrackEditerEvent.instance.OFFRoadCount++;
				if (TrackEditerEvent.instance.OFFRoadCount == 1)
				{
					TrackEditerEvent.instance.HandTips_2.SetActive(value: true);
				}
				if (TrackEditerEvent.instance.OFFRoadCount == 2)
				{
					TrackEditerEvent.instance.tipsFour.SetActive(value: true);
				}
			}
			Debug.Log("OFFROAD COUNT " + TrackEditerEvent.instance.OFFRoadCount);
		}
		// Retagging the slot "YES" makes it show red and refuse further drops.
		tempHit.tag = "YES";
		HurdleStore(hurdle);
		Constant.isObstacleDragging = false;
		// Clears the grouped road data and fetches the keys again, so the grid reflects the new
		// hurdle.
		HurdleGroup.instance.ClearOnOffRoadData();
		GridManager._Instance.FatchOnOff_RoadKeys();
		SessionManager.instance.IshurdleUpdate = true;
		SoundManager.instance.PlaySfx(SoundManager.instance.WEP_HURDLE_PLACE);
		// IshurdleUpdate was just set true, so this reduces to: an active session or a complete
		// path saves the session track; otherwise an active template or road template saves
		// "Template"; otherwise the default track saves "Default".
		if ((SessionManager.instance.IsSessionActivate && SessionManager.instance.IshurdleUpdate) || (PathDraw_Manager.instance.CompletePath && SessionManager.instance.IshurdleUpdate))
		{
			SessionManager.instance.SaveSessionTrack_Data();
		}
		else if ((SessionManager.instance.IsTemplateActivate && SessionManager.instance.IshurdleUpdate) || Track_Managers.instance.IsRoadTemplateActivate)
		{
			SessionManager.instance.SaveHudleData_OnTemplate("Template");
		}
		else if (SessionManager.instance.IsDefaultTrackActivate && SessionManager.instance.IshurdleUpdate)
		{
			SessionManager.instance.SaveHudleData_OnTemplate("Default");
		}
	}

	/// <summary>
	/// The Animator trigger name is the current level as a string, e.g. level 2 fires trigger "2".
	/// </summary>
	private void HurdleAnimation(int hurdleIndex, GameObject hurdle, bool isOnRoad)
	{
		if (isOnRoad)
		{
			int onRoadHurdleCurrent = UserRecord.GetOnRoadHurdleCurrent(hurdleIndex);
			hurdle.GetComponent<Animator>().SetTrigger(onRoadHurdleCurrent.ToString());
		}
		else
		{
			int offRoadHurdleCurrent = UserRecord.GetOffRoadHurdleCurrent(hurdleIndex);
			hurdle.GetComponent<Animator>().SetTrigger(offRoadHurdleCurrent.ToString());
		}
	}

	/// <summary>
	/// Creates the shared list on first use, then appends each placed hurdle.
	/// </summary>
	private void HurdleStore(GameObject tempObj)
	{
		if (Constant.HURDLE_STOREAGE == null)
		{
			Constant.HURDLE_STOREAGE = new ArrayList();
		}
		Constant.HURDLE_STOREAGE.Add(tempObj);
	}

	/// <summary>
	/// Only objects with a Rotate component get the flag; others are left unchanged.
	/// </summary>
	private void RotatingLog(GameObject tempObj, bool isReady)
	{
		if (tempObj.GetComponent<Rotate>() != null)
		{
			tempObj.GetComponent<Rotate>().isReady = isReady;
		}
	}

	private GameObject GetOnRoadPrefab(string index)
	{
		// The index string is one-based: "1" returns child 0.
		return tempHurdle.transform.GetChild(int.Parse(index) - 1).gameObject;
	}

	/// <summary>
	/// Handles keys 0 to 3 only; any other key leaves the existing rotation in place, so the 90°
	/// set earlier stays.
	/// </summary>
	private void RotateOnRoad(int key, GameObject tempObj)
	{
		switch (key)
		{
		case 0:
			tempObj.transform.localRotation = Quaternion.Euler(0f, 0f, 90f);
			break;
		case 1:
			tempObj.transform.localRotation = Quaternion.Euler(0f, 0f, 0f);
			break;
		case 2:
			tempObj.transform.localRotation = Quaternion.Euler(0f, 180f, 45f);
			break;
		case 3:
			tempObj.transform.localRotation = Quaternion.Euler(0f, 180f, -45f);
			break;
		}
	}

	/// <summary>
	/// Indices 1, 2, 3 and 5 keep the default rotation; 4, 6 and 7 rotate by key. E.g. index 6 with
	/// key 2 gives scale 0.12 and Euler(0, 180, 45). An index outside 1 to 7 returns Vector3.zero
	/// without rotating.
	/// </summary>
	private Vector3 SetSizeNRotationOnRoad(int index, int key, GameObject tempObj)
	{
		Vector3 result = Vector3.zero;
		bool rotate = false;
		switch (index)
		{
		case 1:
			result = new Vector3(0.25f, 0.25f, 0.25f);
			rotate = false;
			break;
		case 2:
			result = new Vector3(0.3f, 0.3f, 0.3f);
			rotate = false;
			break;
		case 3:
			result = new Vector3(0.28f, 0.28f, 0.28f);
			rotate = false;
			break;
		case 7:
			result = new Vector3(0.2f, 0.2f, 0.2f);
			rotate = true;
			break;
		case 4:
			result = new Vector3(0.25f, 0.25f, 0.25f);
			rotate = true;
			break;
		case 6:
			result = new Vector3(0.12f, 0.12f, 0.12f);
			rotate = true;
			break;
		case 5:
			result = new Vector3(0.3f, 0.3f, 0.3f);
			rotate = false;
			break;
		}
		if (rotate)
		{
			RotateOnRoad(key, tempObj);
		}
		return result;
	}

	/// <summary>
	/// Every index from 1 to 10 is scaled and rotated by key; any other index returns Vector3.zero
	/// without rotating.
	/// </summary>
	private Vector3 SetSizeNRotationOffRoad(int index, int key, GameObject tempObj)
	{
		Vector3 result = Vector3.zero;
		bool rotate = false;
		switch (index)
		{
		case 1:
			result = new Vector3(0.4f, 0.4f, 0.4f);
			rotate = true;
			break;
		case 2:
			result = new Vector3(0.55f, 0.55f, 0.55f);
			rotate = true;
			break;
		case 3:
			result = new Vector3(0.4f, 0.4f, 0.4f);
			rotate = true;
			break;
		case 4:
			result = new Vector3(0.4f, 0.4f, 0.4f);
			rotate = true;
			break;
		case 5:
			result = new Vector3(0.3f, 0.3f, 0.3f);
			rotate = true;
			break;
		case 6:
			result = new Vector3(0.45f, 0.45f, 0.45f);
			rotate = true;
			break;
		case 7:
			result = new Vector3(0.45f, 0.45f, 0.45f);
			rotate = true;
			break;
		case 8:
			result = new Vector3(0.4f, 0.4f, 0.4f);
			rotate = true;
			break;
		case 9:
			result = new Vector3(0.3f, 0.3f, 0.3f);
			rotate = true;
			break;
		case 10:
			result = new Vector3(0.3f, 0.3f, 0.3f);
			rotate = true;
			break;
		}
		if (rotate)
		{
			RotateOnRoad(key, tempObj);
		}
		return result;
	}
}
