/*
 * Holds one racer's race result. The constructor fixes position, name, club, time, the player
 * flag, the finish flag, waypoints and distance covered, picture id, kills, and the perfect-run
 * and termination flags. The coin and trophy rewards are not constructor inputs and are set later
 * through their setters.
 */
using UnityEngine;
using System;

public class ResultState
{
    private int racePos;
    private string playerName;
    private string playerClub;
    private TimeSpan raceTime;
    private bool isPlayer;
    private int totalWPTravel;
    /// <summary>
    /// Returned by GetPictureID.
    /// </summary>
    private int pID;
    private int kill;
    private float totalDistance;
    private bool raceFinish;
    private bool perfactRun;
    private bool termination;
    /// <summary>
    /// coin and trophy stay 0 until SetCoin and SetTrophy are called.
    /// </summary>
    private int coin;
    private int trophy;

    /// <summary>
    /// The argument order differs from the field order: raceFinish comes before totalWPTravel, and
    /// totalDistance comes before kill. Callers must match this order, because arguments of the
    /// same type would swap silently.
    /// </summary>
    public ResultState(int racePos, string playerName, string playerClub, TimeSpan raceTime, bool isPlayer,bool raceFinish, int totalWPTravel, int pID, float totalDistance,int kill,bool perfactRun, bool termination)
    {
        this.racePos = racePos;
        this.playerName = playerName;
        this.playerClub = playerClub;
        this.raceTime = raceTime;
        this.isPlayer = isPlayer;
        this.raceFinish = raceFinish;
        this.totalWPTravel = totalWPTravel;
        this.totalDistance = totalDistance;
        this.pID = pID;
        this.kill = kill;
        this.perfactRun = perfactRun;
        this.termination = termination;
    }

    public int GetRacePos()
    {
        return racePos;
    }
    public string GetPlayerName()
    {
        return playerName;
    }
    public string GetPlayerClub()
    {
        return playerClub;
    }
    public TimeSpan GetRaceTime()
    {
        return raceTime;
    }
    public bool GetIsPlayer()
    {
        return isPlayer;
    }
    public bool GetRaceFinish()
    {
        return raceFinish;
    }
    public int GetTotalWPTravel()
    {
        return totalWPTravel;
    }
    public float GetTotalDistanceTravel()
    {
        return totalDistance;
    }
    public int GetPictureID()
    {
        return pID;
    }
    public int GetKill()
    {
        return kill;
    }
    /// <summary>
    /// Returns the perfactRun flag exactly as passed to the constructor.
    /// </summary>
    public bool GetPerfactRun()
    {
        return perfactRun;
    }
    public bool GetIsTerminated()
    {
        return termination;
    }
    public void SetCoin(int coin)
    {
        this.coin = coin;
    }
    public void SetTrophy(int trophy)
    {
        this.trophy = trophy;
    }
    public int GetCoin()
    {
        return coin;
    }
    public int GetTrophy()
    {
        return trophy;
    }
}
