/*
 * The selection set by SetHurdleId (hurdleId, hurdleIsOnRoad) is read by GetUpgradeItem, GetLevel
 * and both popups, so SetHurdleId must run before they are shown. The popups fill fixed child
 * indices of their panels, so the panel layout must match those paths. The options popup works on
 * the placed hurdle that CameraHandler marks isOption in Constant.HURDLE_STOREAGE. Removing it
 * undoes its placement on the grid cell, lowers the use count, rebuilds the key data and saves the
 * track for the active mode. FatchPathHurdleInfo copies each cell's HurdleInfo keys and rotations
 * onto the race's road blocks.
 */
using UnityEngine;
using UnityEngine.UI;

// The track builder's hurdles: the drag images and sprites of each hurdle, the selected hurdle and its popups.
public class HurdleGroup : MonoBehaviour
{
	public static HurdleGroup instance;

	public GameObject tempHurdleInfo;
	public GameObject tempHurdleUpgrade;
	public GameObject tempHurdleOption;
	// popup icons: 4 range, 5 target
	public Sprite[] tempSpriteIcon;
	// drag images: on-road hurdle i at i, off-road hurdle i at i + 7
	public GameObject[] tempHurdle;
	// hurdle i at level 1-3: i * 3 + level - 1, as PathCreater.GetHurdle
	public Sprite[] tempOnRoadSprite;
	public Sprite[] tempOffRoadSprite;

	/// <summary>
	/// This indexes Constant.ON_ROAD_HURDLE_INFO or OFF_ROAD_HURDLE_INFO, depending on
	/// hurdleIsOnRoad.
	/// </summary>
	int hurdleId;
	bool hurdleIsOnRoad;

	void Awake()
	{
		instance = this;
	}

	public GameObject GetHurdle(int index, bool isOnRoad)
	{
		// No new object is made: the array's own drag image gets its uID set and is returned.
		// Off-road index 9 gives uID 2.
		GameObject hurdle = tempHurdle[index];
		hurdle.GetComponent<Hurdle>().SetUId(isOnRoad ? index : index - 7);
		hurdle.GetComponent<Hurdle>().SetIsOnRoad(isOnRoad);
		return hurdle;
	}

	public Sprite GetSprite(int index, int level, bool isOnRoad)
	{
		// Any level other than 1-3 leaves key at 0, the first sprite. Index 2 at level 3 gives key
		// 8.
		int key = 0;
		switch (level)
		{
		case 1:
			key = index * 3;
			break;
		case 2:
			key = index * 3 + 1;
			break;
		case 3:
			key = index * 3 + 2;
			break;
		}
		return isOnRoad ? tempOnRoadSprite[key] : tempOffRoadSprite[key];
	}

	public void SetHurdleId(int id, bool isOnRoad)
	{
		hurdleId = id;
		hurdleIsOnRoad = isOnRoad;
	}

	public int GetHurdleId()
	{
		return hurdleId;
	}

	public bool GetHurdleIsOnRoad()
	{
		return hurdleIsOnRoad;
	}

	public Hurdle GetUpgradeItem()
	{
		if (hurdleIsOnRoad)
		{
			return (Hurdle)Constant.ON_ROAD_HURDLE_INFO[hurdleId];
		}
		return (Hurdle)Constant.OFF_ROAD_HURDLE_INFO[hurdleId];
	}

	int GetLevel()
	{
		return hurdleIsOnRoad ? UserRecord.GetOnRoadHurdleCurrent(hurdleId) : UserRecord.GetOffRoadHurdleCurrent(hurdleId);
	}

	// the selected hurdle's data at its level: title, picture, hit point, damage, target or range, description
	public void HurdleInfoPopupShowHide(bool flag)
	{
		if (flag)
		{
			Hurdle c = GetUpgradeItem();
			int level = GetLevel();
			Transform popup = tempHurdleInfo.transform;
			popup.GetChild(0).GetComponent<Text>().text = "<Size=24><Color=#FFFF0D>" + c.GetTitle(level)
				+ "</Color></Size>\n<Size=16><Color=#FFFFFF>(Level - " + level + ")</Color></Size>";
			popup.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = GetSprite(hurdleId, level, hurdleIsOnRoad);
			popup.GetChild(2).GetChild(2).GetComponent<Text>().text = "<Color=#FFFFFF>" + c.GetTotalHitPoint(level) + "</Color>";
			popup.GetChild(3).GetChild(2).GetComponent<Text>().text = "<Color=#FFFFFF>" + c.GetTotalDamage(level) + "</Color>";
			SetTargetRange(popup.GetChild(4), c, level, string.Empty);
			popup.GetChild(5).GetComponent<Text>().text = c.GetDes(level);
		}
		tempHurdleInfo.SetActive(flag);
	}

	// the selected hurdle's next level: what it adds, and its price on TrackEditerEvent's upgrade button
	public void HurdleUpgradePopupShowHide(bool flag)
	{
		if (flag)
		{
			Hurdle c = GetUpgradeItem();
			int level = GetLevel();
			// At the top level, next equals level, so the popup repeats the current level's title
			// and sprite.
			int next = Mathf.Min(level + 1, c.GetMax());
			Transform popup = tempHurdleUpgrade.transform;
			popup.GetChild(0).GetComponent<Text>().text = "<Size=24><Color=#FFFF0D>" + c.GetTitle(next)
				+ "</Color></Size>\n<Size=16><Color=#FFFFFF>(Level - " + next + ")</Color></Size>";
			popup.GetChild(1).GetChild(0).GetChild(0).GetComponent<Image>().sprite = GetSprite(hurdleId, next, hurdleIsOnRoad);
			// Current totals show in white, and the next level's increment in green.
			popup.GetChild(2).GetChild(2).GetComponent<Text>().text =
				"<Color=#FFFFFF>" + c.GetTotalHitPoint(level) + "</Color><Color=#00FF12FF>  +" + c.GetHitPoint(next) + "</Color>";
			popup.GetChild(3).GetChild(2).GetComponent<Text>().text =
				"<Color=#FFFFFF>" + c.GetTotalDamage(level) + "</Color><Color=#00FF12FF>  +" + c.GetDamage(next) + "</Color>";
			SetTargetRange(popup.GetChild(4), c, level, "<Color=#00FF12FF>  +" + c.GetRange(next) + "</Color>");
			TrackEditerEvent.instance.btnUpgrade.transform.GetChild(2).GetComponent<Text>().text = c.GetPrice(next);
		}
		tempHurdleUpgrade.SetActive(flag);
	}

	// on-road hurdles show their target, off-road ones their range
	void SetTargetRange(Transform row, Hurdle c, int level, string rangeAdd)
	{
		if (hurdleIsOnRoad)
		{
			row.GetChild(0).GetComponent<Image>().sprite = tempSpriteIcon[5];
			row.GetChild(1).GetComponent<Text>().text = "Target";
			row.GetChild(2).GetComponent<Text>().text = "<Color=#FFFFFF>" + c.GetTarget() + "</Color>";
		}
		else
		{
			row.GetChild(0).GetComponent<Image>().sprite = tempSpriteIcon[4];
			row.GetChild(1).GetComponent<Text>().text = "Range";
			row.GetChild(2).GetComponent<Text>().text = "<Color=#FFFFFF>" + c.GetTotalRange(level) + "</Color>" + rangeAdd;
		}
	}

	// the options of a placed hurdle (the one marked isOption)
	public void HurdleOptionShowHide(bool flag)
	{
		tempHurdleOption.SetActive(flag);
		// Every placed hurdle's mark is cleared, so the next tap leaves exactly one marked.
		if (!flag && Constant.HURDLE_STOREAGE != null)
		{
			foreach (GameObject placed in Constant.HURDLE_STOREAGE)
			{
				placed.GetComponent<Hurdle>().isOption = false;
			}
		}
	}

	// takes the placed hurdle marked isOption off its cell, as HurdleManager put it there, and saves the track
	public void HurdleOptionRemove(bool flag)
	{
		GameObject placed = null;
		// If several are marked, the last one in the list is removed. With flag false nothing is
		// removed and the popup just closes.
		if (flag && Constant.HURDLE_STOREAGE != null)
		{
			foreach (GameObject temp in Constant.HURDLE_STOREAGE)
			{
				if (temp.GetComponent<Hurdle>().isOption)
				{
					placed = temp;
				}
			}
		}
		if (placed != null)
		{
			Hurdle h = placed.GetComponent<Hurdle>();
			Transform slot = placed.transform.parent;
			// The cell holding HurdleInfo sits three levels above the slot.
			HurdleInfo info = slot.parent.parent.parent.GetComponent<HurdleInfo>();
			if (h.isOnRoad)
			{
				// Key 0 and rotation 0 clear the cell's record. Together with the pointer off, tag
				// "NO" and the re-enabled collider, this frees the slot for another drop.
				info.SetOnRoadKey(0);
				info.SetOnRoadRotation(0);
				slot.GetComponent<OnRoadPointer>().SetPointer(false);
				// The use count drops by one, and the matching HurdleManager button refreshes its
				// count.
				UserRecord.SetOnRoadHurdleCountUse(h.uID, UserRecord.GetOnRoadHurdleCountUse(h.uID) - 1);
				TrackEditerEvent.instance.tempHurdleManagerOnRoad.transform.GetChild(h.uID).GetComponent<HurdleManager>().SetCount(true, h.uID);
			}
			else
			{
				info.SetOffRoadKey(0);
				info.SetOffRoadRotation(0);
				slot.GetComponent<OffRoadPointer>().SetPointer(false);
				UserRecord.SetOffRoadHurdleCountUse(h.uID, UserRecord.GetOffRoadHurdleCountUse(h.uID) - 1);
				TrackEditerEvent.instance.tempHurdleManagerOffRoad.transform.GetChild(h.uID).GetComponent<HurdleManager>().SetCount(false, h.uID);
			}
			slot.tag = "NO";
			slot.GetComponent<BoxCollider>().enabled = true;
			// Destroy only takes effect at the end of the frame, so the hurdle is detached and
			// taken off the list at once.
			placed.transform.parent = null;
			Constant.HURDLE_STOREAGE.Remove(placed);
			Destroy(placed);
			// The manager's key and rotation lists are emptied before
			// GridManager.FatchOnOff_RoadKeys runs.
			ClearOnOffRoadData();
			GridManager._Instance.FatchOnOff_RoadKeys();
			SessionManager.instance.IshurdleUpdate = true;
			// Only one save runs, tried in order: session or completed path, then template, then
			// default. If none of these modes is active, nothing is saved.
			if (SessionManager.instance.IsSessionActivate || PathDraw_Manager.instance.CompletePath)
			{
				SessionManager.instance.SaveSessionTrack_Data();
			}
			else if (SessionManager.instance.IsTemplateActivate || Track_Managers.instance.IsRoadTemplateActivate)
			{
				SessionManager.instance.SaveHudleData_OnTemplate("Template");
			}
			else if (SessionManager.instance.IsDefaultTrackActivate)
			{
				SessionManager.instance.SaveHudleData_OnTemplate("Default");
			}
		}
		HurdleOptionShowHide(false);
	}

	public void ClearOnOffRoadData()
	{
		HurdleData_Manager.Instnce.OnRoadKey.Clear();
		HurdleData_Manager.Instnce.OffRoadKey.Clear();
		HurdleData_Manager.Instnce.OnRoadRotation.Clear();
		HurdleData_Manager.Instnce.OffRoadRotation.Clear();
	}

	// no hurdle is placed any more: every use count back to 0
	public void ResetHurdleCount()
	{
		UserRecord.ClearOnOffRoadHurdleCountUse();
	}

	// hands the hurdles placed on the path's cells to the race's road blocks (Constant.ROAD_LIST, filled by GridManager.FatchID)
	public void FatchPathHurdleInfo()
	{
		RoadBlock tempRB = null;
		HurdleInfo tempInfo = null;
		for (int i = 0; i < Constant.ROAD_LIST.Count; i++)
		{
			tempRB = (RoadBlock)Constant.ROAD_LIST[i];
			// Each road block's ID string is parsed as its grid cell number; int.Parse throws if
			// it is not numeric.
			tempInfo = GridManager._Instance.GetRoadBlock(int.Parse(tempRB.GetID())).GetComponent<HurdleInfo>();
			tempRB.SetOnRoadHurdleKey(tempInfo.GetOnRoadKey());
			tempRB.SetOnRoadHurdleRotation(tempInfo.GetOnRoadRotation());
			tempRB.SetOffRoadHurdleKey(tempInfo.GetOffRoadKey());
			tempRB.SetOffRoadHurdleRotation(tempInfo.GetOffRoadRotation());
		}
	}
}
