/*
 * Tracks one racing car's progress through numbered waypoint triggers. It also handles its health
 * and wrecking, wrong-way and flipped-car resets, and the end of its race. Initialize must run
 * first, because FixedUpdate and the collision handlers depend on the controller, rigidbody and
 * health-bar references it looks up. OnTriggerEnter advances cpt_waypoint, totalWayPointTravel and
 * currentLap. GetDistance folds these into one score, which GetCarPosition compares across all
 * cars to get a rank. Lap completion or a timeout ends the race through SetRaceState, which adds
 * one ResultState to the shared Constant.RESULT_STATE list, while Constant.RACE_OVER and
 * Constant.TOTAL_DISTANCE are shared by every car.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using UnityEngine;
using UnityEngine.UI;
using Weaponry;

public class Car : MonoBehaviour
{

    public string playerName = "PlayerOne";

    /// <summary>
    /// Each Initialize call overwrites this, so it refers to the car initialized most recently.
    /// </summary>
    internal static Car instance;
    internal int currentWaypoint;

    internal int currentLap;

    /// <summary>
    /// Waypoint count per lap, used to detect the wrap from the last index back to 0.
    /// </summary>
    internal int nbWaypoint;  //for total wayPoints

    internal int racePos;
    /// <summary>
    /// "NO" marks that no road has been entered yet, so the first waypoint's road always triggers
    /// an arrow update.
    /// </summary>
    internal string cRoad = "NO";
    internal int picID;
    /// <summary>
    /// Cumulative count of in-order waypoints passed across all laps; it is not reset per lap.
    /// </summary>
    internal int totalWayPointTravel = 0;
    /// <summary>
    /// Index of the last waypoint passed in order; -1 means no waypoint has been seen since
    /// Initialize.
    /// </summary>
    internal int cpt_waypoint = 0;
    /// <summary>
    /// Last in-order waypoint seen by the road-arrow logic; it is not reset by Initialize.
    /// </summary>
    internal int pre_waypoint;
    private bool isTimeStart;
    internal int carId;
    /// <summary>
    /// True until the car first reaches waypoint 5 in order; that first crossing starts counting
    /// instead of adding a lap.
    /// </summary>
    private bool firstIgnore;
    internal Transform lastWaypoint;
    internal Transform tempHealtHolder;

    internal Transform tempCallOut;

    internal Vector3 lastRotation;

    internal bool isPlayer;
    internal bool isWrongDir;
    internal bool isLaserAudio;
    internal bool isFlameAudio;
    /// <summary>
    /// Cached result of the last GetDistance call; SetMaxDistance and the result record read this
    /// cached value.
    /// </summary>
    internal float DIST;
    /// <summary>
    /// Guards SetRaceState so a car adds at most one ResultState.
    /// </summary>
    private bool stateSet;
    internal TimeSpan playerTotalTime;
    public bool raceFinish = false;

    private bool termination;
    /// <summary>
    /// Created once in Initialize so StopCoroutine can target the same enumerator that
    /// StartCoroutine ran.
    /// </summary>
    private IEnumerator terminateSession;
    private GameObject rccCamera;
    private DateTime raceTime;
    internal bool checkTermination;
    internal bool isEngineSoundOn;

    internal WheelCollider RearLeft, Rearright;
    internal bool IsSpawningFinish = false;
    internal bool Grounded = false;
    RaycastHit hitinfo;

    /// <summary>
    /// Seconds spent continuously facing the right and the wrong way; each one is cleared when the
    /// other grows.
    /// </summary>
    private float resetTimeRight = 0;
    private float resetTimeWrong = 0;

    //RCC parameters script holder 

    internal RCC_CarControllerV3 carControl;
    internal string OwnerName;
    [Header("RCCV3"), Space]
    internal bool isPerfactRun;
    [Header("RCCV3"), Space]
    internal bool isShield = false;
    [Header("RCCV3"), Space]
    internal bool isReset = false;
    [Header("RCCV3"), Space]
    internal bool Invincible = false;
    [Header("RCCV3"), Space]
    internal bool IsBurning = false;
    [Header("RCCV3"), Space]
    internal bool IsFreeze = false;
    [Header("RCCV3"), Space]
    internal bool isGear;
    [Header("RCCV3"), Space]
    internal bool InAir;
    [Header("RCCV3"), Space]
    internal bool driveForward;
    [Header("RCCV3"), Space]
    internal bool isCrash = false;
    [Header("RCCV3"), Space]
    internal bool isColliderWithCar;
    [Header("RCCV3"), Space]
    internal bool IsCarImpact = false;
    [Header("RCCV3"), Space]
    internal bool IsNearDeath;
    [Header("RCCV3"), Space]
    internal bool IshalfHealth = false;
    [Header("RCCV3"), Space]
    internal bool IsEffectActive = false;
    public float maxhealth;
    public float health = 1f;
    public float resetTime;
    internal int Totalcarwreckd = 0;
    public ParticleSystem Smokeobj, Fireobj;
    public Image tempHealth;
    public Image rank;

    //RCCV3
    public Shader DefaultShader;
    public Shader DamageShader;
    internal Rigidbody rigidBody;
    public GameObject ContactEffect;
    internal AudioSource audioLaser;
    internal AudioSource audioFlame;
    internal AudioSource audioNitro;
    internal AudioSource audioEngine;


    /// <summary>
    /// Sets up per-race state and must be called before the physics callbacks run. It resets the
    /// waypoint and lap counters, copies health into both health and maxhealth, and caches the
    /// controller, rigidbody and rear wheels.
    /// </summary>
    public void Initialize(string cRoadName, string cName, int rPos, int picID,
        bool isPlayer, float health, int carId, int totalWP, Transform lastWP)
    {
        instance = this;
        resetTimeRight = 0;
        resetTimeWrong = 0;
        stateSet = false;
        firstIgnore = true;
        cRoad = cRoadName;
        isWrongDir = false;
        currentWaypoint = 0;
        currentLap = 0;
        // -1 lets the first waypoint trigger set the starting point of the in-order sequence.
        cpt_waypoint = -1;
        totalWayPointTravel = 0;
        raceFinish = false;
        maxhealth = health;
        this.health = health;
        isTimeStart = false;
        playerName = cName;
        racePos = rPos;
        this.isPlayer = isPlayer;
        this.picID = picID;
        carControl = GetComponent<RCC_CarControllerV3>();
        rigidBody = GetComponent<Rigidbody>();
        this.carId = carId;
        nbWaypoint = totalWP;
        lastWaypoint = lastWP;
        OwnerName = gameObject.name;
        RearLeft = carControl.RearLeftWheelCollider.wheelCollider;
        Rearright = carControl.RearRightWheelCollider.wheelCollider;





        isPerfactRun = true;
        // The enumerator is built now but only started from FixedUpdate when every other car has
        // finished.
        terminateSession = TerminateSession();

        #region HealthBar

        // The health bar's children are used by index: 0/0 is the fill image, 1 is the rank badge,
        // and 2/0 is the call-out bubble.
        tempHealtHolder = transform.Find("HealthBar");
        tempHealth = tempHealtHolder.GetChild(0).GetChild(0).GetComponent<Image>();

        rank = tempHealtHolder.GetChild(1).GetComponent<Image>();

        tempCallOut = tempHealtHolder.GetChild(2).GetChild(0);
        tempCallOut.gameObject.SetActive(false);
        #endregion

        #region Default Setting

        rank.enabled = false;
        // The player's position UI starts at the last place, Constant.MAX_CAR.
        if (isPlayer)
        {
            SetCamera(true);
            GamePlayUI.instance.UpdatePosiotionUI(Constant.MAX_CAR, playerTotalTime);
            tempCallOut.GetChild(0).GetComponent<Text>().fontSize = 11;

        }

        #endregion
    }

    private void DeactiveShieldWithDelay()
    {
        GameController.instance.SetBodyShield(gameObject.transform, true);
    }

    //collision detected with waypoints
    private void OnTriggerEnter(Collider other)
    {
        // Waypoint objects are named "Waypoint" followed by their index. The index is taken from
        // character 8 on, so "Waypoint12" gives 12. The road name is the trigger's grandparent
        // object.
        if (other.name.StartsWith("Waypoint"))
        {
            string forParsingStr = other.gameObject.name;
            string roadName = other.transform.parent.parent.name;
            forParsingStr = forParsingStr.Substring(8);
            currentWaypoint = Convert.ToInt32(forParsingStr);
            if (isPlayer)
            {
                CarRoadArrowOnOff(roadName, other.transform.tag);
            }
            if (!raceFinish)
            {
                if (!Constant.RACE_OVER)
                {
                    // On the first trigger, cpt_waypoint is set one below this index so that this
                    // waypoint counts as in order, whatever index the car starts at.
                    if (cpt_waypoint == -1)
                    {
                        cpt_waypoint = currentWaypoint - 1;
                    }

                    // Wrapping from the last index to 0 sets cpt_waypoint to -1, so the in-order
                    // check below accepts waypoint 0 and advances cpt_waypoint to 0.
                    if (currentWaypoint == 0 && cpt_waypoint == nbWaypoint - 1)
                    {
                        cpt_waypoint = currentWaypoint - 1;
                    }
                    // Laps are counted when waypoint 5 is reached directly after 4. The first such
                    // crossing only clears firstIgnore, so a car starting at waypoint 3 begins
                    // counting at 5 and its lap count stays 0 until it passes 5 again.
                    if (currentWaypoint == 5 && cpt_waypoint == 4)
                    {
                        if (!firstIgnore)
                        {
                            currentLap += 1;

                        }
                        else
                        {

                            firstIgnore = false;
                        }


                        // For the player, finishing stops the timeout countdown and records the
                        // per-lap track length. It also hides the health bar, ends the race for
                        // everyone through CompletePlayerRace, and raises _RaceFinish.
                        if (isPlayer)
                        {
                            if (currentLap >= Constant.TOTAL_LAP && !stateSet)
                            {
                                StopCoroutine(terminateSession);
                                GamePlayUI.instance.TerminateLogic(1, 0);
                                SetMaxDistance();
                                raceFinish = true;
                                tempHealtHolder.gameObject.SetActive(false);
                                CompletePlayerRace(false);
                                if (_RaceFinish != null)
                                {
                                    _RaceFinish();
                                }
                            }
                        }
                        else
                        {
                            // An AI car only records its own result; the race keeps going for the
                            // others.
                            if (currentLap >= Constant.TOTAL_LAP)
                            {
                                if (!raceFinish && !stateSet)
                                {
                                    StopCoroutine(terminateSession);
                                    SetMaxDistance();
                                    raceFinish = true;
                                    tempHealtHolder.gameObject.SetActive(false);
                                    SetRaceState();
                                }
                            }
                        }


                    }
                    // Only the next waypoint in sequence updates the respawn point and progress,
                    // so skipped or repeated triggers are ignored.
                    if (cpt_waypoint == currentWaypoint - 1)
                    {
                        lastWaypoint = other.transform;
                        lastRotation = other.transform.eulerAngles;
                        cpt_waypoint = cpt_waypoint + 1;
                        if (!raceFinish)
                        {
                            // Before the first lap marker, progress is not counted, so every car
                            // starts scoring from the same waypoint.
                            if (!firstIgnore)
                                totalWayPointTravel = totalWayPointTravel + 1;
                        }
                    }
                }
            }
        }
    }

    /// <summary>
    /// Ends the whole race once the player stops. isTerminated is stored before SetRaceState
    /// because the ResultState captures it.
    /// </summary>
    internal void CompletePlayerRace(bool isTerminated)
    {

        StopAllSound();
        termination = isTerminated;
        PathCreater.instamce.StopHurdle();
        Constant.RACE_OVER = true;
        SetRaceState();
        RaceManager.instance.CancelInvoke("ManualUpdate");
        RaceManager.instance.SetAllCarState();
        GamePlayUI.instance.WrongDirectionUI(false);
        // A car that finished normally is handed to an AI controller capped at speed 70, which
        // drives it on from wayPointRCC[1].
        if (!termination)
        {
            gameObject.GetComponent<RCC_CarControllerV3>().maxspeed = 70f;
            RCC_AICarController _rcc = gameObject.AddComponent<RCC_AICarController>();
            _rcc.obstacleLayers = LayerMask.GetMask("WALL", "CAR");
            _rcc.wideRayLength = 10;
            _rcc.tightRayLength = 10;
            _rcc.sideRayLength = 2;
            _rcc.maximumSpeed = 70f;
            _rcc.limitSpeed = true;
            _rcc.smoothedSteer = true;
            _rcc.SetWayPoint(PathCreater.instamce.wayPointRCC[1]);


        }

    }
    public bool GetIsPlayerCar()
    {
        return isPlayer;
    }

    /// <summary>
    /// The weights rank laps above waypoints above the distance from the last waypoint. For
    /// example, lap 1, 12 waypoints and 30 units gives 30 + 50000 + 6000 = 56030.
    /// </summary>
    private static int WAYPOINT_VALUE = 500;
    private static int LAP_VALUE = 50000;

    /// <summary>
    /// The distance term grows as the car moves away from its last in-order waypoint. Ranking by
    /// this score therefore holds only while that term stays below WAYPOINT_VALUE.
    /// </summary>
    public float GetDistance()
    {
        DIST = (transform.position - lastWaypoint.position).magnitude +
            currentLap * LAP_VALUE + totalWayPointTravel * WAYPOINT_VALUE;
        return DIST;
    }

    /// <summary>
    /// The position is 1 plus the number of cars with a strictly higher score. allCars may include
    /// this car, and equal scores share a position.
    /// </summary>
    public int GetCarPosition(Car[] allCars)
    {
        float distance = GetDistance();
        int position = 1;
        foreach (Car car in allCars)
        {
            if (car.GetDistance() > distance)
            {
                position = position + 1;
            }
        }
        racePos = position;
        // The rank badge and health bar appear only once the car has counted at least one
        // waypoint.
        if (totalWayPointTravel >= 1 && !rank.enabled)
        {
            rank.enabled = true;
            tempHealtHolder.gameObject.SetActive(true);

        }
        rank.sprite = GamePlayUI.instance.GetRank(racePos);
        return position;
    }
    /// <summary>
    /// Records this car's result exactly once. The elapsed time is wall-clock time since the start
    /// minus the accumulated pause time, and the car becomes invincible afterwards.
    /// </summary>
    public void SetRaceState()
    {
        if (stateSet)
        {
            return;
        }
        playerTotalTime = DateTime.Now.Subtract(raceTime);
        playerTotalTime = playerTotalTime - Constant.PAUSE_TIME_SPAN;
        ResultState rs = new ResultState(racePos, playerName, string.Empty, playerTotalTime, isPlayer,
            raceFinish, totalWayPointTravel, picID, DIST, Totalcarwreckd, isPerfactRun, termination)
        {

        };
        Constant.RESULT_STATE.Add(rs);

        Invincible = true;
        stateSet = true;

    }

    /// <summary>
    /// This is a static event, so handlers are shared by every Car and stay registered until they
    /// are removed.
    /// </summary>
    public delegate void Finish();
    public static event Finish _RaceFinish;

    /// <summary>
    /// Gives the last car 30 seconds and then an 11-step countdown from 10 to 0, one second per
    /// step. That is about 41 seconds in all before GameController wrecks it, unless raceFinish
    /// becomes true in the meantime.
    /// </summary>
    IEnumerator TerminateSession()
    {
        yield return new WaitForSeconds(30f);
        if (!raceFinish)
        {
            GamePlayUI.instance.TerminateLogic(0, 10);
            for (int i = 10; i >= 0; i--)
            {
                yield return new WaitForSeconds(1f);
                if (!raceFinish)
                {
                    SoundManager.instance.PlaySfx(SoundManager.instance.WEP_TERMINATE_SESSION);
                    GamePlayUI.instance.TerminateLogic(2, i);
                }

            }
            GamePlayUI.instance.TerminateLogic(1, 0);
            // The final check lets a car that finishes during the countdown escape termination.
            if (!raceFinish)
            {
                GameController.instance.CarCrackTerminate(gameObject, isPlayer);
            }

        }
    }

    /// <summary>
    /// Each physics step applies extra gravity and checks whether the spawn overlap has cleared.
    /// The step that first sees RACE_START_FLAG only starts the clock, so timing, direction checks
    /// and UI updates begin on the following step.
    /// </summary>
    private void FixedUpdate()
    {
        KeepCarOnGround();
        SetCarToDefaultLayer();
        if (Constant.RACE_START_FLAG && !isTimeStart && !raceFinish)
        {
            isTimeStart = true;
            raceTime = DateTime.Now;
        }
        else if (Constant.RACE_START_FLAG && isTimeStart && !raceFinish && !Constant.RACE_OVER)
        {

            playerTotalTime = DateTime.Now.Subtract(raceTime);
            playerTotalTime = playerTotalTime - Constant.PAUSE_TIME_SPAN;
            // Zero gas counts as forward, so the wrong-way test uses the car's front unless it is
            // reversing.
            driveForward = carControl.gasInput >= 0f;
            CarWrongDirectionIndicater();
            if (isPlayer)
            {
                GamePlayUI.instance.UpdatePosiotionUI(racePos, playerTotalTime);
                GamePlayUI.instance.UpdateLapUI(currentLap, (int)transform.GetComponent<RCC_CarControllerV3>().speed);
                // A result count of MAX_CAR - 1 means every other car has finished.
                // checkTermination starts the countdown only once, and it never starts when
                // GAME_MODE is 0.
                if (Constant.RESULT_STATE.Count == Constant.MAX_CAR - 1 && isPlayer && !checkTermination && Constant.GAME_MODE != 0)
                {
                    checkTermination = true;
                    StartCoroutine(terminateSession);
                }
                else if (raceFinish)
                {
                    StopCoroutine(terminateSession);
                }
            }
        }
        // Evaluated every step, even before the race starts, because it also detects wheels
        // touching DEATH colliders.
        InAir = CheckAirTime();
    }

    /// <summary>
    /// Compares the car's travel direction with the track direction from the last triggered
    /// waypoint to the next expected one. Constant.WAY_POINT_COLLIDER_LIST must be ordered so that
    /// each list index equals its waypoint number.
    /// </summary>
    void CarWrongDirectionIndicater()
    {

        int passedWaypoint = 0;
        int nextWay = 0;
        passedWaypoint = cpt_waypoint;
        // The next expected waypoint wraps to 0 past the end of the list; before any waypoint is
        // seen, cpt_waypoint is -1 and the next one is 0.
        if ((passedWaypoint + 1) >= Constant.WAY_POINT_COLLIDER_LIST.Count)
        {
            nextWay = 0;
        }
        else
        {
            nextWay = passedWaypoint + 1;
        }

        Transform currentPoint = (Transform)Constant.WAY_POINT_COLLIDER_LIST[currentWaypoint];
        Transform nextPoint = (Transform)Constant.WAY_POINT_COLLIDER_LIST[nextWay];
        Vector3 destination = nextPoint.position - currentPoint.position;
        destination.Normalize();
        // When reversing, the rear of the car is tested, so backing up along the track does not
        // count as wrong way.
        if (driveForward)
        {
            Vector3 dir = transform.forward;
            dir.Normalize();
            float dot = Vector3.Dot(destination, dir);
            if (dot < 0)
            {
                isWrongDir = true; // WRONG WAY!
            }
            else
            {
                isWrongDir = false;
            }
        }
        else
        {
            Vector3 dir = -transform.forward;
            dir.Normalize();
            float dot = Vector3.Dot(destination, dir);
            if (dot < 0)
            {
                isWrongDir = true; // WRONG WAY!
            }
            else
            {
                isWrongDir = false;
            }
        }

        // Only one timer grows at a time, which gives the warning a hysteresis.
        if (isWrongDir)
        {
            resetTimeWrong += Time.deltaTime;
            resetTimeRight = 0;
        }
        else
        {
            resetTimeRight += Time.deltaTime;
            resetTimeWrong = 0;


        }
        if (isPlayer)
        {

            // The player's warning appears after 0.5 s facing the wrong way and clears after 0.25
            // s facing the right way.
            if (resetTimeWrong >= 0.5f)
            {
                GamePlayUI.instance.WrongDirectionUI(isWrongDir);
            }
            else if (resetTimeRight >= 0.25f)
            {
                GamePlayUI.instance.WrongDirectionUI(isWrongDir);
            }

        }
        else
        {
            // An AI car facing the wrong way for 2 s is repositioned, and its timer restarts.
            if (resetTimeWrong >= 2f)
            {
                GameController.instance.ResetCarposition(gameObject);
                resetTimeWrong = 0f;
            }
        }


    }
    /// <summary>
    /// Places the camera named "RCCCamera", looked up once and cached, half a unit above the car.
    /// </summary>
    void SetCamera(bool isStart)
    {

        float heightOffset = .5f;
        if (rccCamera == null)
            rccCamera = GameObject.Find("RCCCamera");
        if (isStart)
        {

            rccCamera.transform.position = new Vector3(transform.position.x, transform.position.y + heightOffset, transform.position.z);
            // Rotate adds the car's angles to the camera's current rotation, whereas the other
            // branch replaces the rotation.
            rccCamera.transform.Rotate(new Vector3(transform.localEulerAngles.x, transform.localEulerAngles.y, transform.localEulerAngles.z));
        }
        else
        {
            rccCamera.transform.position = new Vector3(transform.position.x, transform.position.y + heightOffset, transform.position.z);
            rccCamera.transform.localRotation = transform.localRotation;
        }

    }
    /// <summary>
    /// Switches the road arrows only when the player enters a different road while passing
    /// waypoints in order.
    /// </summary>
    void CarRoadArrowOnOff(string roadName, string wpTag)
    {

        bool checkOneWayOnOffFlag = false;
        int diff = currentWaypoint - pre_waypoint;

        // A step of +1 counts as in order, and so does any waypoint while pre_waypoint is 0.
        if ((pre_waypoint == 0) || (diff == 1))
        {
            pre_waypoint = currentWaypoint;
            checkOneWayOnOffFlag = true;
        }
        else
        {
            // The wrap from the last index to 0 also counts as in order.
            if (pre_waypoint == nbWaypoint - 1 && currentWaypoint == 0)
            {
                pre_waypoint = currentWaypoint;
                checkOneWayOnOffFlag = true;
            }
        }

        if (cRoad.Equals("NO") || !cRoad.Equals(roadName))
        {
            if (checkOneWayOnOffFlag)
            {
                cRoad = roadName;
                PathCreater.instamce.ArrowShowHide(roadName, wpTag);
            }
        }




    }


    /// <summary>
    /// Runs once per race, for the first finisher only, because TOTAL_DISTANCE stays non-zero after
    /// that. The finisher's cached DIST is stored as the total, and DIST divided by TOTAL_LAP
    /// becomes the track length saved for the current arena.
    /// </summary>
    void SetMaxDistance()
    {
        if (Constant.TOTAL_DISTANCE != 0)
        { return; }
        Constant.TOTAL_DISTANCE = DIST;
        DIST = DIST / Constant.TOTAL_LAP;
        UserRecord.SetCrtTrackLength(DIST);
        switch (Constant.ARENA)
        {
            case (int)Constant.GameArena.CANYON:
                UserRecord.SetGreenLength(DIST);
                break;
            case (int)Constant.GameArena.RIVER:
                UserRecord.SetWaterLength(DIST);
                break;
            case (int)Constant.GameArena.DESERT:
                UserRecord.SetDesertLength(DIST);
                break;
            case (int)Constant.GameArena.LAVA:
                UserRecord.SetLavaLength(DIST);
                break;
            case (int)Constant.GameArena.MOON:
                UserRecord.SetMoonLength(DIST);
                break;

        }
    }


    /// <summary>
    /// Nitro and engine sources are stopped only for the player; laser and flame sources are
    /// stopped for every car.
    /// </summary>
    internal void StopAllSound()
    {
        if (isPlayer)
        {
            audioNitro.Stop();
            audioEngine.Stop();
        }
        audioLaser.Stop();
        audioFlame.Stop();
    }
    /// <summary>
    /// Does nothing while the car is wrecked or invincible. attacker must not be null, because its
    /// Car component is read first.
    /// </summary>
    internal void TakeDamage(float damage, GameObject attacker, bool isAttackerPlayer, bool IsCar = false)
    {
        if (!isCrash && !Invincible)
        {
            Car attackerCar = attacker.GetComponent<Car>();

            // Health at or below 0.3 wrecks the car at once, without subtracting the damage.
            if (health > 0.3f)
            {
                health -= damage;
                // Above 2 percent, the bar updates and a body flash starts unless one is already
                // running. For example, with maxhealth 100, health 50 and damage 45, health
                // becomes 5, which is 5 percent, so the bar fills to 0.05 and turns red.
                if (GetHealthPercent(this) > 2f)
                {
                    SetHealthOnDamage(health, true);
                    if (!isCrash && !IsEffectActive)
                    {
                        IsEffectActive = true;
                        EffectOnBody();
                    }
                }
                else if (GetHealthPercent(this) <= 1f)
                {
                    SetHealthOnDamage(0f, true);
                    isCrash = true;
                    GameController.instance.CarCrack(gameObject, isAttackerPlayer, IsCar, false);

                    // A wreck caused by a car credits that car's wreck counter, and it is recorded
                    // as a kill when the attacker is the player.
                    if (IsCar)
                    {
                        if (attackerCar != null)//KILL
                        {

                            attackerCar.Totalcarwreckd++;
                            if (attackerCar.isPlayer)
                            {
                                UserRecord.SetTotalKill();
                            }
                        }
                    }
                }//DESTROY
            }
            else
            {
                // Same wreck and kill credit as the low-percentage branch above.
                SetHealthOnDamage(0f, true);
                isCrash = true;
                GameController.instance.CarCrack(gameObject, isAttackerPlayer, IsCar, false);

                if (IsCar)
                {
                    if (attackerCar != null)//KILL
                    {
                        attackerCar.Totalcarwreckd++;
                        if (attackerCar.isPlayer)
                        {
                            UserRecord.SetTotalKill();
                        }
                    }
                }
            }
        }

    }

    /// <summary>
    /// Removes rigidbody constraints and restarts the engine if the car is active. The ice decals
    /// whose parent shares this car's name get their own SetDestroy call.
    /// </summary>
    internal void UnFreeze()
    {
        if (rigidBody != null)
        {
            rigidBody.constraints = RigidbodyConstraints.None;
        }
        IsFreeze = false;
        if (gameObject.activeSelf)
        {
            if (carControl != null)
            {
                carControl.StartEngineNow();
            }
        }
        foreach (IceDecalDestroy iceDecal in GameObject.FindObjectsOfType(typeof(IceDecalDestroy)) as IceDecalDestroy[])
        {
            if (iceDecal.transform.parent.name == gameObject.name)
                if (iceDecal != null)
                {
                    iceDecal.SetDestroy();
                }
        }



    }


    /// <summary>
    /// Same as UnFreeze, except that matching ice decal objects are destroyed immediately.
    /// </summary>
    internal void UnFreezeOnReset()
    {
        if (rigidBody != null)
        {
            rigidBody.constraints = RigidbodyConstraints.None;
        }
        IsFreeze = false;
        if (gameObject.activeSelf)
        {
            if (carControl != null)
            {
                carControl.StartEngineNow();
            }
        }
        foreach (IceDecalDestroy iceDecal in GameObject.FindObjectsOfType(typeof(IceDecalDestroy)) as IceDecalDestroy[])
        {
            if (iceDecal.transform.parent.name == gameObject.name)
                if (iceDecal != null)
                {
                    Destroy(iceDecal.gameObject);
                }
        }
    }

    internal void SetHealth()
    {
        health = maxhealth;
        tempHealth.fillAmount = health / maxhealth;
        SetHelathColor();
    }
    /// <summary>
    /// When isSet is false, only the bar is redrawn from the current health. The fill image is
    /// looked up again if it is not cached yet.
    /// </summary>
    internal void SetHealth(float value, bool isSet)
    {
        if (isSet)
        {
            health = value;
        }

        if (tempHealth == null)
        {
            tempHealth = transform.Find("HealthBar").GetChild(0).GetChild(0).GetComponent<Image>();
        }
        tempHealth.fillAmount = health / maxhealth;
        SetHelathColor();

    }
    /// <summary>
    /// Unlike SetHealth, this expects tempHealth to be cached already by Initialize.
    /// </summary>
    internal void SetHealthOnDamage(float value, bool isSet)
    {
        if (isSet)
        {
            health = value;
        }

        tempHealth.fillAmount = health / maxhealth;
        SetHelathColor();
    }

    /// <summary>
    /// The bar turns red at or below half fill and white above it.
    /// </summary>
    private void SetHelathColor()
    {
        if (tempHealth.fillAmount <= 0.5f)
        {
            tempHealth.color = Color.red;
        }
        else
        {
            tempHealth.color = Color.white;
        }
    }
    //check for each wheel if is grounded
    bool CheckAirTime()
    {
        WheelHit hit;

        // A wheel resting on a DEATH-tagged collider wrecks and deactivates the car, or only
        // repositions it while invincible.
        foreach (RCC_WheelCollider wheelCollider in carControl.allWheelColliders)
        {
            if (wheelCollider.wheelCollider.GetGroundHit(out hit))
            {
                if (hit.collider.tag.Equals("DEATH"))
                {
                    if (!isCrash && !Invincible)
                    {
                        isCrash = true;
                        gameObject.SetActive(false);
                        GetComponent<Car>().SetHealthOnDamage(0f, true);
                        GameController.instance.CarCrack(gameObject, false, false, false);

                    }
                    else if (!isCrash && Invincible)
                    {
                        GameController.instance.ResetCarposition(gameObject);
                    }
                }


            }
        }
        // The car counts as airborne only when no wheel reports a ground hit.
        foreach (RCC_WheelCollider wheelCollider in carControl.allWheelColliders)
        {
            if (wheelCollider.wheelCollider.GetGroundHit(out hit))
            {
                return false;
            }
        }

        return true;
    }

    internal void SetInvincible(bool val)
    {
        Invincible = val;
    }

    /// <summary>
    /// Repositions a car that is nearly stopped (speed under 5) and tipped over. Roll is tested
    /// first, then pitch.
    /// </summary>
    internal void ResetCar()
    {
        // eulerAngles run from 0 to 360, so roll between 40 and 330 means more than 40 degrees one
        // way or 30 the other. A normal car needs 1.5 s of accumulated time before a reset, while
        // an invincible one resets at once.
        if (transform.eulerAngles.z < 330)
        {
            if (transform.eulerAngles.z > 40)
            {
                if (carControl.speed < 5f)
                {
                    if (!Invincible)
                    {
                        resetTime += Time.deltaTime;
                        if (resetTime > 1.5f && !isCrash)
                        {
                            GameController.instance.ResetCarposition(gameObject);
                            resetTime = 0;
                        }
                    }
                    else
                    {
                        GameController.instance.ResetCarposition(gameObject);
                    }
                    return;
                }
            }
        }

        // Pitch between 60 and 300 means the nose or tail is tipped more than 60 degrees.
        if (transform.eulerAngles.x < 300)
        {
            if (transform.eulerAngles.x > 60)
            {
                if (carControl.speed < 5f)
                {
                    if (!Invincible)
                    {
                        resetTime += Time.deltaTime;
                        if (resetTime > 1.5f && !isCrash)
                        {
                            GameController.instance.ResetCarposition(gameObject);
                            resetTime = 0;
                        }
                    }
                    else
                    {
                        GameController.instance.ResetCarposition(gameObject);
                    }
                }
            }
        }


    }

    /// <summary>
    /// A frozen car that is rammed is wrecked outright and credited to this car. Any other car that
    /// is not wrecked goes through the angle and speed damage in Damage_Car.
    /// </summary>
    void OnCollisionEnter(Collision collision)
    {
        if (collision.collider.tag == "CAR")
        {
            Car _AnotherCar = collision.transform.GetComponent<Car>();


            if (!_AnotherCar.isCrash && _AnotherCar.IsFreeze)
            {

                _AnotherCar.SetHealthOnDamage(0f, true);
                _AnotherCar.isCrash = true;
                collision.transform.gameObject.SetActive(false);
                GameController.instance.CarCrack(collision.transform.gameObject, isPlayer, true, true);
                Totalcarwreckd++;
                if (isPlayer)
                {
                    UserRecord.SetTotalKill();
                }

            }
            else if (!_AnotherCar.isCrash && !_AnotherCar.IsFreeze)
            {
                Damage_Car(collision);
            }

        }
        else if (collision.transform.tag.Equals("DEATH"))
        {
            if (!isCrash && !Invincible)
            {
                isCrash = true;
                SetHealthOnDamage(0f, true);
                GameController.instance.CarCrack(gameObject, false, false, false);
            }
            else if (!isCrash && Invincible)
            {
                GameController.instance.ResetCarposition(gameObject);
            }
        }
    }
    internal void SetImpact(bool state)
    {
        IsCarImpact = state;
    }
    internal void SetImpact()
    {
        SetImpact(false);
    }

    /// <summary>
    /// Ramming deals damage only while this car's race is not finished and IsSpawningFinish is
    /// false.
    /// </summary>
    void Damage_Car(Collision collision)
    {
        Car _AnotherCar = collision.transform.GetComponent<Car>();
        if (!raceFinish && !IsSpawningFinish)
        {
            // The angle from this car's forward to the contact point must be under 45 degrees,
            // which means only hits with the front deal damage.
            float hitangle = Vector3.Angle(transform.forward, collision.contacts[0].point - transform.position);
            if (Mathf.Abs(hitangle) < 45 && Mathf.Abs(hitangle) >= 0)
            {
                // Damage is the squared relative speed divided by 6, so a 12 m/s impact gives 144
                // / 6 = 24.
                _AnotherCar.TakeDamage(collision.relativeVelocity.sqrMagnitude / 6, gameObject, isPlayer, true);
                Effect(collision);
                // A victim left below 20 percent is wrecked here, even if TakeDamage did not wreck
                // it.
                if (GetHealthPercent(_AnotherCar) < 20f)
                {
                    isColliderWithCar = true;
                    if (isPlayer)
                    {
                        // Invoke runs on scaled time, so 0.5 s at half speed lasts about one real
                        // second.
                        Time.timeScale = 0.5f;
                        Invoke("setToNormalTime", 0.5f);
                    }
                    if (!_AnotherCar.isCrash) // not wrecked (and counted) by TakeDamage already
                    {
                        _AnotherCar.SetHealthOnDamage(0f, true);
                        _AnotherCar.isCrash = true;
                        GameController.instance.CarCrack(collision.gameObject, isPlayer, true, true);
                        // In this branch the wreck counter and kill are credited only when the
                        // attacker is the player.
                        if (isPlayer)
                        {
                            Totalcarwreckd++;
                            UserRecord.SetTotalKill();
                        }
                    }
                }
                else
                {
                    InGameTextHit(_AnotherCar.isPlayer, isPlayer);
                }
            }

        }
    }

    /// <summary>
    /// Only a player car shows a call-out, and only when one is not already visible. The bubble
    /// hides after 2 s.
    /// </summary>
    internal void InGameTextHit(bool isTargetPlayer, bool isAttackerPlayer)
    {
        if (tempCallOut.gameObject.activeInHierarchy)
        {
            return;
        }
        if (!isPlayer)
        {
            return;
        }
        string msg = string.Empty;
        int randomIndex = 0;
        // Random.Range with integers excludes its upper bound, so HIT_PLAYER needs at least 5
        // entries and HIT_AI at least 6.
        if (isTargetPlayer && !isAttackerPlayer)
        {
            randomIndex = UnityEngine.Random.Range(0, 5);
            msg = Constant.HIT_PLAYER[randomIndex];

            tempCallOut.GetChild(0).GetComponent<Text>().text = msg;
            tempCallOut.gameObject.SetActive(true);
            Invoke("HideInGameTextHit", 2f);
        }
        else if (!isTargetPlayer && isAttackerPlayer)
        {
            randomIndex = UnityEngine.Random.Range(0, 6);
            msg = Constant.HIT_AI[randomIndex];

            tempCallOut.GetChild(0).GetComponent<Text>().text = msg;
            tempCallOut.gameObject.SetActive(true);
            Invoke("HideInGameTextHit", 2f);
        }
    }

    void HideInGameTextHit()
    {
        tempCallOut.gameObject.SetActive(false);
    }



    /// <summary>
    /// The spark effect follows the struck object because it is parented to it, and it is destroyed
    /// after 1 s.
    /// </summary>
    internal void Effect(Collision collision)
    {
        GameObject effect = Instantiate(ContactEffect, collision.transform.position, collision.transform.rotation);
        effect.transform.parent = collision.transform;
        Destroy(effect, 1f);
    }

    void Effect_Flash(GameObject target)
    {
        GameObject effect = Instantiate(ContactEffect, target.transform.position, target.transform.rotation);
        effect.transform.parent = target.transform;
        Destroy(effect, 1f);
    }

    internal void SetIsCrash(bool flag)
    {
        isCrash = flag;
    }
    private void setToNormalTime()
    {
        Time.timeScale = 1f;
    }

    internal void SetToIsColliderWithCar()
    {
        isColliderWithCar = false;
    }


    /// <summary>
    /// Flashes the materials listed by the Turret component's defaultcarMat. The coroutine is
    /// skipped while the car is inactive.
    /// </summary>
    internal void EffectOnBody()
    {
        if (gameObject.activeSelf)
        {
            StartCoroutine(HitEffectOnBody(gameObject.GetComponent<Weaponry.Turret>().defaultcarMat));
        }
    }
    /// <summary>
    /// Six steps of 0.15 s alternate black and grey emission, about 0.9 s in all. Clearing
    /// IsEffectActive at the end lets the next hit start a new flash.
    /// </summary>
    IEnumerator HitEffectOnBody(List<Material[]> AllMat)
    {
        SetCarDamageEffectShader(AllMat, true);

        for (int i = 0; i < 6; i++)
        {
            if ((i % 2) == 0)
            {
                SetCarDamageEffectShader(AllMat, true);
            }

            else
            {
                SetCarDamageEffectShader(AllMat, false);
            }

            yield return new WaitForSeconds(.15f);

        }

        ResetCarDamageEffectShader(AllMat);
        IsEffectActive = false;
    }
    internal void SetCarDamageEffectShader(List<Material[]> AllMat, bool State)
    {
        for (int i = 0; i < AllMat.Count; i++)
        {
            for (int j = 0; j < AllMat[i].Length; j++)
            {

                AllMat[i][j].shader = DamageShader;

                // true removes the normal map, metallic and gloss and sets black emission; false
                // only sets grey emission. These properties stay changed until
                // ResetCarDamageEffectShader swaps the shader back.
                if (State)
                {
                    AllMat[i][j].SetTexture("_BumpMap", null);
                    AllMat[i][j].SetFloat("_Metallic", 0f);
                    AllMat[i][j].SetFloat("_Glossiness", 0f);
                    AllMat[i][j].EnableKeyword("_EMISSION");
                    AllMat[i][j].SetColor("_EmissionColor", new Color(0, 0, 0));
                }

                else
                {
                    AllMat[i][j].SetColor("_EmissionColor", new Color(0.5f, 0.5f, 0.5f));
                }
            }
        }
    }
    internal void ResetCarDamageEffectShader(List<Material[]> AllMat)
    {
        for (int i = 0; i < AllMat.Count; i++)
        {
            for (int j = 0; j < AllMat[i].Length; j++)
            {
                AllMat[i][j].shader = DefaultShader;
            }
        }
    }
    /// <summary>
    /// For example, health 30 with maxhealth 120 gives 25.
    /// </summary>
    private float GetHealthPercent(Car _car)
    {
        return _car.health / _car.maxhealth * 100f;
    }

    /// <summary>
    /// Marks spawning as finished; from then on, FixedUpdate checks each step whether the spawn
    /// overlap has cleared.
    /// </summary>
    internal void SetToDefaultLayer()
    {
        IsSpawningFinish = true;
    }
    void SetCarToDefaultLayer()
    {
        if (IsSpawningFinish)
        {
            Vector3 _BoxCentre = transform.localPosition + new Vector3(0f, 0.25f, 0f);
            // The box half-extents are 1.35 by 0.85 by 2.65 around a point 0.25 above the car,
            // built from localPosition and localRotation. Only colliders on the CAR layer count.
            Collider[] _AllCarColliderInSCenter = Physics.OverlapBox(_BoxCentre, new Vector3(1.35f, 0.85f, 2.65f), transform.localRotation, LayerMask.GetMask("CAR"));


            if (_AllCarColliderInSCenter.Length == 0)
            {
                GameController.instance.SetBodyTrigger(transform, false);
            }//DEFAULT
        }
    }

    /// <summary>
    /// Returns true while spawning is unfinished or while any CAR-layer collider overlaps the box,
    /// and false once the box is clear.
    /// </summary>
    internal bool DontSetCarToDefaultLayer()
    {
        if (IsSpawningFinish)
        {
            Vector3 _BoxCentre = transform.localPosition + new Vector3(0f, 0.25f, 0f);
            Collider[] _AllCarColliderInSCenter = Physics.OverlapBox(_BoxCentre, new Vector3(1.35f, 0.85f, 2.65f), transform.localRotation, LayerMask.GetMask("CAR"));


            if (_AllCarColliderInSCenter.Length == 0)
            {
                return false;
            }//DEFAULT
            else
            {
                return true;
            }
        }
        else
        {
            return true;
        }
    }
    /// <summary>
    /// Counts as grounded only when a 5-unit downward ray hits a collider named "Road" or "Bridge".
    /// </summary>
    void KeepCarOnGround()
    {
        if (Physics.Raycast(transform.position, Vector3.down, out hitinfo, 5))
        {
            if (hitinfo.collider.name == "Road" || hitinfo.collider.name == "Bridge")
            {
                Grounded = true;
            }
            else
            {
                Grounded = false;
            }
        }
        else
        {
            Grounded = false;
        }
        if (!Grounded)
        {
            // Otherwise it adds a downward force of mass × 9.8 on every step, so a 1200 kg car
            // gets 11760 on top of normal gravity.
            rigidBody.AddForce(Vector3.down * 9.8f * rigidBody.mass);
        }
    }

}
