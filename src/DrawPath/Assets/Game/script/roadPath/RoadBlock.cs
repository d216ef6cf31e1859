/*
 * Holds the data for one road block: its direction, whether it is road, an id, a 3D block key, and
 * keys and rotations for on-road and off-road hurdles. Each field is private and reached through a
 * setter and a getter that store and return the value as given, with no checks.
 */
using UnityEngine;

public class RoadBlock : MonoBehaviour
{
    /// <summary>
    /// Until its setter runs, each field keeps its default (null for strings, false, zero), and the
    /// getters return that default.
    /// </summary>
    private string direction;
    private bool isRoad;
    private string id;
    private int key3dBlock;
    private int onRoadHurldeKey;
    private int offRoadHurdleKey;
    private int onRoadHurldeRotation;
    private int offRoadHurdleRotation;

    public void SetOnRoadHurdleRotation(int keyRotation)
    {
        this.onRoadHurldeRotation = keyRotation;
    }
    public void SetOffRoadHurdleRotation(int keyRotation)
    {
        this.offRoadHurdleRotation = keyRotation;
    }

    public void SetOnRoadHurdleKey(int key)
    {
        this.onRoadHurldeKey = key;
    }
    public void SetOffRoadHurdleKey(int key)
    {
        this.offRoadHurdleKey = key;
    }

    public void SetDirection(string dir)
    {
        this.direction = dir;
    }
    public void SetIsRoad(bool isRoad)
    {
        this.isRoad = isRoad;
    }
    public void SetID(string id)
    {
        this.id = id;
    }

    public void SetKey3D(int key)
    {
        this.key3dBlock = key;
    }
    public int GetKey3D()
    {
        return key3dBlock;
    }
    public string GetDirection()
    {
        return direction;
    }
    public bool GetIsRoad()
    {
        return isRoad;
    }
    public string GetID()
    {
        return id;
    }
    public int GetOnRoadHurdleKey()
    {
        return onRoadHurldeKey;
    }
    public int GetOffRoadHurdleKey()
    {
        return offRoadHurdleKey;
    }

    public int GetOnRoadHurdleRotation()
    {
        return onRoadHurldeRotation;
    }
    public int GetOffRoadHurdleRotation()
    {
        return offRoadHurdleRotation;
    }
}
