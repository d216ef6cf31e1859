/*
 * Holds an on-road key, an off-road key and a rotation for each, with getters and setters, and
 * exposes the most recently started instance through a static field. ResetInfo sets all four
 * values back to zero.
 */
using UnityEngine;

public class HurdleInfo : MonoBehaviour
{
	/// <summary>
	/// Assigned in Start, so it stays null until a component starts and then refers to whichever
	/// one started last.
	/// </summary>
	public static HurdleInfo Instance;

	public int onRoadKey;

	public int offRoadKey;

	public int onRoadRotation;

	public int offRoadRotation;

	public HurdleInfo(int onRoad, int offRoad, int onRoadKeyRotation, int offRoadKeyRotation)
	{
		onRoadKey = onRoad;
		offRoadKey = offRoad;
		onRoadRotation = onRoadKeyRotation;
		offRoadRotation = offRoadKeyRotation;
	}

	private void Start()
	{
		Instance = this;
	}

	public int GetOnRoadRotation()
	{
		return onRoadRotation;
	}

	public int GetOffRoadRotation()
	{
		return offRoadRotation;
	}

	public int GetOnRoadKey()
	{
		return onRoadKey;
	}

	public int GetOffRoadKey()
	{
		return offRoadKey;
	}

	public void SetOnRoadKey(int onRoad)
	{
		onRoadKey = onRoad;
	}

	public void SetOffRoadKey(int offRoad)
	{
		offRoadKey = offRoad;
	}

	public void SetOnRoadRotation(int onRoadRotation)
	{
		this.onRoadRotation = onRoadRotation;
	}

	public void SetOffRoadRotation(int offRoadRotation)
	{
		this.offRoadRotation = offRoadRotation;
	}

	/// <summary>
	/// Leaves Instance unchanged.
	/// </summary>
	public void ResetInfo()
	{
		onRoadKey = 0;
		offRoadKey = 0;
		onRoadRotation = 0;
		offRoadRotation = 0;
	}
}
