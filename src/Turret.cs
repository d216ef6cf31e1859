/*
 * Mounts on a race car to aim a turret at rival cars and to fire its weapons, boosts and shields.
 * When CarManager.OnInit fires, Init caches this car's controller, renderers and camera pivot, and
 * InitializeCarList then builds index-aligned target, distance and in-front lists from
 * RaceManager's cars. While the car's power is active, each FixedUpdate refreshes those lists,
 * picks a front target and turns the turret toward it. The weapon methods spawn or reuse
 * projectiles at GunPoint, read damage from a WEAPONS_LIST entry at the current upgrade id, and
 * aim at the front target or along the turret heading. Nitro and shield change speed caps and
 * materials, and coroutines or reset methods undo the changes.
 */
namespace Weaponry {
	using System;
	using System.Collections;
	using System.Collections.Generic;
	using UnityEngine;

    /// <summary>
    /// projectile, GunPoint, Velocity and NitroEffectSet are not declared in this class, so they
    /// come through ProjectileGun; Velocity is overwritten by every firing method before it is
    /// used.
    /// </summary>
    public class Turret : ProjectileGun
    {      
      
        /// <summary>
        /// The offset between gunpoint and target.
        /// </summary>

        internal Vector3 offset = new Vector3(0, 0, 0);


        /// <summary>
        /// The distance in front and back, target must be in this distance to be the target.
        /// </summary>
        internal float FrontRange = 50f,BackRange = 30f,MinimumRange = 3f;



        /// <summary>
        ///  Клемп Х,У переменные
        /// </summary>
        [SerializeField]
        internal float MinimumX = -15f, MaximumX = 10f, MinimumY = -90f, MaximumY = 90f;



        /// <summary>
        /// Алгоритм TargetObjects будет содержать все объекты которые активные в игре машины
        /// и отслеживают персонажа игрока если в данной расстояние.
        /// </summary>
        internal List<Transform> TargetObjects = new List<Transform>();


        /// <summary>
        /// настройки для растояния TargetObjects
        /// </summary>
        internal List<float> Distance = new List<float>();

       
        /// <summary>
        /// Когда TargetObjects впереди машины игрока устанавливает "true".
        /// </summary>
        internal List<Boolean> InFront = new List<Boolean>();


        /// <summary>
        /// Turret root. Its child 1 is the yaw helper, child 0 is the pitch pivot, and child 0's
        /// first child is the pitch helper. Nothing here assigns it, and FixedUpdate skips all
        /// rotation while it is null.
        /// </summary>
        internal Transform Turrent;
        /// <summary>
        /// Speed cap read from RCCV3 in Init. NitroReset restores it exactly, and an AI nitro
        /// rebuilds from it when the car has been slowed below it.
        /// </summary>
        internal float DefaultmaxSpeed;
		/// <summary>
		/// Chooses which Rotate*Clamp method FixedUpdate calls; RotateInNullAxis leaves the turret
		/// still and also stops it from easing back to rest.
		/// </summary>
		internal TurretLookType turretLook;
        /// <summary>
        /// Current aim target. Null means no lock: the turret eases back to identity and
        /// projectiles fly along the turret's heading instead of straight at a car.
        /// </summary>
        internal Transform nearestTargetInFront;

        /// <summary>
        /// Rear counterpart of the front target, computed only for AI cars, with BackRange instead
        /// of FrontRange.
        /// </summary>
        internal Transform nearestTargetInBack;
        internal Transform Car;
        internal Transform CameraPivot;
        /// <summary>
        /// Body renderers in the depth-first order built by CarBody_TyreInit; index i here matches
        /// index i of defaultcarMat.
        /// </summary>
        public MeshRenderer[] rend;       
        /// <summary>
        /// One renderer per wheel slot, taken from the first active child of that slot.
        /// </summary>
        internal MeshRenderer tyreRendfl;
        internal MeshRenderer tyreRendfR;
        internal MeshRenderer tyreRendRl;
        internal MeshRenderer tyreRendRR;       
        /// <summary>
        /// Material arrays captured once at init and copied back slot by slot when the shield ends.
        /// </summary>
        internal List<Material[]> defaultcarMat = new List<Material[]>();
        internal RCC_CarControllerV3 RCCV3;        
        /// <summary>
        /// Front-left tyre material captured at init; ShieldEffect restores all four tyres to this
        /// one material.
        /// </summary>
        Material tyremat;
        public Transform PlayerGunpoint;

        [SerializeField]
        GameObject MuzzleFlash;
        [SerializeField]
        GameObject IceMuzzleFlash;
        [SerializeField]
        Material Shieldmat;

        /// <summary>
        /// Scratch reference overwritten by every Set*Data call, so it only holds the entry of the
        /// last weapon configured.
        /// </summary>
        WeaponsInfo Info;

        /// <summary>
        /// Scratch upgrade totals, overwritten per call; DeactiveNitro gets its own copy as a
        /// parameter so later weapon calls cannot change what it subtracts.
        /// </summary>
        private int factOneTotal, factTwoTotal;

        [SerializeField]
        internal GameObject NitroTrail;
        [SerializeField]
        Material[] NitroTrailImgData = new Material[3];


        /// <summary>
        /// This car's GameObject name. It excludes the car from its own target list and is passed
        /// to projectiles as the owner.
        /// </summary>
        string CarName;

        private Car[] _AllCars;

        private bool Isplayer;

        internal Transform TurretXtransform00;
        internal Transform TurretXtransform01;
        internal Transform TurretYtransform;

        /// <summary>
        /// Guard count that lets InitializeCarList fill the lists only once, even if OnInit fires
        /// again.
        /// </summary>
        private int carListInitCount;

        void Init()
        {
            // Cached for InitializeCarList, which runs after this in the same OnInit call and
            // needs _AllCars and CarName.
            _AllCars = RaceManager.instance.allCars;
            Car = transform;
            CarName = transform.name;
            RCCV3 = GetComponent<RCC_CarControllerV3>();
            // First child of the race camera. It is the target for nitro camera effects and for
            // the recoil shake in MuzzleFlashEffect.
            CameraPivot = RCC_Camera.instanace.transform.GetChild(0);
            DefaultmaxSpeed = RCCV3.maxspeed;
            // _MuzzlePool is static, so every turret's Init empties the flash pool shared by all
            // cars.
            _MuzzlePool.Clear();
            // Expects the body mesh two levels down under child 0 and the wheel slots under child
            // 1; CarBody_TyreInit reads both.
            carBodytransform = transform.GetChild(0).GetChild(0);
            CarTyretransform = transform.GetChild(1);
            _Car = GetComponent<Car>();
            Isplayer = _Car.isPlayer;
            _Carweaponlogic = GetComponent<CarWeaponsLogic>();
			// Only AI cars get the grouping and AI controller; on a player car both stay null, and
			// SetNitroData fetches them again for AI cars if needed.
			if(!Isplayer)
				{
                _Cargrouping = GetComponent<CarGrouping>();
                _AICarcontroller = GetComponent<RCC_AICarController>();
			}
            CarBody_TyreInit();
        }

        /// <summary>
        /// Init is added before InitializeCarList, and a multicast delegate invokes handlers in the
        /// order added, so the car data exists before the target list is built.
        /// </summary>
        private void OnEnable()
        {
            CarManager.OnInit += Init;
            CarManager.OnInit += InitializeCarList;
        }


        /// <summary>
        /// Removing both handlers keeps a disabled car from initialising again on a later OnInit.
        /// </summary>
        private void OnDisable()
        {
            CarManager.OnInit -= Init;
            CarManager.OnInit -= InitializeCarList;
        }


        /// <summary>
        /// Gathers the MeshRenderers of the body, its children and its grandchildren, snapshots
        /// their materials, and finds one active tyre renderer per wheel slot.
        /// </summary>
        void CarBody_TyreInit()
        {
            if (carBodytransform.childCount > 0)
			{
                // The count starts at 1 for the body itself and adds 1 per child and per
                // grandchild. A body with two children, the first having three grandchildren,
                // needs 1 + 2 + 3 = 6 slots.
                int rendererCount = 1;
                for (int g = 0; g < carBodytransform.childCount; g++)
				{
                    rendererCount++;
                    for (int g1 = 0; g1 < carBodytransform.GetChild(g).childCount; g1++)
					{
                        rendererCount++;
                    }
				}
                // The second pass walks in the same order as the count, so every slot is filled.
                // Each counted node needs a MeshRenderer, because the loop below reads materials
                // from every slot.
                int rendIndex = 0;
                rend = new MeshRenderer[rendererCount];
                rend[rendIndex] = carBodytransform.GetComponent<MeshRenderer>();
                for (int g = 0; g < carBodytransform.childCount; g++)
                {
                    rendIndex++;
                    rend[rendIndex] = carBodytransform.GetChild(g).GetComponent<MeshRenderer>();
                    for(int g1 = 0; g1 < carBodytransform.GetChild(g).childCount; g1++)
					{
                        rendIndex++;
                        rend[rendIndex] = carBodytransform.GetChild(g).GetChild(g1).GetComponent<MeshRenderer>();
                    }
                }
            }
            else
			{
                // A body with no children has only its own renderer.
                rend = new MeshRenderer[1];
                rend[0] = carBodytransform.GetComponent<MeshRenderer>();

            }


            for (int g = 0; g < rend.Length; g++)
            {
                // Renderer.materials returns a new array of instanced materials, so these
                // snapshots do not change when ShieldEffect later assigns other arrays.
                defaultcarMat.Add(rend[g].materials);
            }


            // Slots 0 to 3 map to front-left, front-right, rear-left and rear-right. The break
            // keeps the first active child in each slot, and any slot past 3 is scanned but
            // ignored.
            for (int g = 0; g < CarTyretransform.childCount; g++)
            {
                for (int g1 = 0; g1 < CarTyretransform.GetChild(g).childCount; g1++)
                {
                    if (CarTyretransform.GetChild(g).GetChild(g1).gameObject.activeInHierarchy)
                    {
                        if (g == 0)
                        {
                            tyreRendfl = CarTyretransform.GetChild(g).GetChild(g1).GetComponent<MeshRenderer>();
                            break;
                        }
                        if (g == 1)
                        {
                            tyreRendfR = CarTyretransform.GetChild(g).GetChild(g1).GetComponent<MeshRenderer>();
                            break;
                        }
                        if (g == 2)
                        {
                            tyreRendRl = CarTyretransform.GetChild(g).GetChild(g1).GetComponent<MeshRenderer>();
                            break;
                        }
                        if (g == 3)
                        {
                            tyreRendRR = CarTyretransform.GetChild(g).GetChild(g1).GetComponent<MeshRenderer>();
                            break;
                        }
                    }
                }
            }
            // Only the front-left slot supplies the default tyre material, so it must hold an
            // active renderer.
            tyremat = tyreRendfl.GetComponent<MeshRenderer>().material;
        }

        /// <summary>
        /// initialised the Target objects 
        /// </summary>

        void InitializeCarList()
        {
            
            // Builds three parallel lists in which index g refers to the same rival car. Every car
            // whose name equals this car's is left out: with five cars and one of them this car,
            // four entries result. If _AllCars is null, the count stays 0 and a later OnInit can
            // try again.
            if (_AllCars != null && carListInitCount == 0)
            {
                for (int g = 0; g < _AllCars.Length; g++)
                {
                    if (_AllCars[g].name != CarName)
                    {
                        TargetObjects.Add(_AllCars[g].transform);
                        InFront.Add(false);
                        Distance.Add(Vector3.Distance(Car.localPosition, _AllCars[g].transform.localPosition));
                    }
                }
                carListInitCount++;
            }

        }

        /// <summary>
        /// NitroTrailCounter is 1 while the trail is shown and 0 while hidden. The trail turns on
        /// during a boost once speed is over 30, gas is not negative and the car moves forward.
        /// During the boost it turns off only when those conditions fail and the car moves
        /// backward. Once the boost ends, it turns off at once.
        /// </summary>
        private void FixedUpdate()
        {
            if (IsTrailOn)
            {
                if (RCCV3.speed > 30 && RCCV3.gasInput >= 0)
                {
                    if (NitroTrailCounter == 0)
                    {
                            // A dot product of at least 0 means the velocity is within 90 degrees
                            // of the car's forward. A zero velocity normalises to a zero vector,
                            // so a stopped car counts as moving forward.
                            if (Vector3.Dot(transform.forward, GetComponent<Rigidbody>().velocity.normalized) >= 0.0f) 
                          {
                            NitroTrail.SetActive(true);
                            NitroTrailCounter++;
                        }
                    }
                }
                else
                {
                    if (NitroTrailCounter == 1)
                    {
                        if (Vector3.Dot(transform.forward, GetComponent<Rigidbody>().velocity.normalized) < 0.0f)
                        {

                            NitroTrail.SetActive(false);
                            NitroTrailCounter--;
                        }
                    }
                }
            }
            else
            {
                if (NitroTrailCounter == 1)
                {
                    NitroTrail.SetActive(false);
                    NitroTrailCounter--;
                }
            }
            // The trail logic above runs every step, but targeting and aiming run only while the
            // car's power is active.
            if (!_Carweaponlogic.IsActivePower)
                return;
            // UpdateList ends with ObjectInFrontOfCar, so the target searches inside it read the
            // in-front flags set on the previous step.
            UpdateList();

            if (nearestTargetInFront != null)
            {
                if (turretLook == TurretLookType.RotateInX && Turrent != null)
                {
                    RotateInXClamp();
                }
                else if (turretLook == TurretLookType.RotateInY && Turrent != null)
                {
                    RotateInYClamp();

                }
                else if (turretLook == TurretLookType.RotateInX_Y && Turrent != null)
                {
                    RotateInX_YClamp();

                }
                else if (turretLook == TurretLookType.RotateInNullAxis)
				{
                    return;
				}

            }
          
        }

        /// <summary>
        /// The first call only caches the helper and returns, so aiming starts on the next step.
        /// The helper is a child of Turrent, so after LookAt its local yaw is the yaw still missing
        /// toward the target. Multiplying that onto Turrent each step closes the gap until the
        /// local yaw is near zero. The offset is added in world degrees after LookAt.
        /// </summary>
        void RotateInYClamp()
		{
			if(TurretYtransform == null)
			{
                TurretYtransform = Turrent.GetChild(1);
                return;
			}
            TurretYtransform.LookAt(nearestTargetInFront);
			TurretYtransform.Rotate(offset,Space.World);
            Turrent.localRotation *= Quaternion.Euler(0, TurretYtransform.localEulerAngles.y, 0);

        }

        /// <summary>
        /// Same scheme for pitch. The helper sits under the pitch pivot, so its local x after
        /// LookAt is the pitch still missing. That pitch is added to the pivot, and the result is
        /// passed through Weapon.ClampRotationAroundXAxis with MinimumX and MaximumX (by default
        /// -15 and 10).
        /// </summary>
        void RotateInXClamp()
        {
            // Caching happens only while both helpers are null.
            if (TurretXtransform00 == null && TurretXtransform01 == null)
            {
                TurretXtransform00 = Turrent.GetChild(0).GetChild(0);
                TurretXtransform01 = Turrent.GetChild(0);
                return;
            }
            TurretXtransform00.LookAt(nearestTargetInFront);
            TurretXtransform00.Rotate(offset , Space.World);
            TurretXtransform01.localRotation *= Quaternion.Euler(TurretXtransform00.localEulerAngles.x, 0, 0);
            TurretXtransform01.localRotation = Weapon.ClampRotationAroundXAxis(TurretXtransform01.localRotation, MinimumX, MaximumX);

        }


        /// <summary>
        /// Yaw is applied first, then pitch. Both steps use the scheme of the single-axis methods
        /// above, and the first call only caches the three helpers.
        /// </summary>
        void RotateInX_YClamp()
        {
            if (TurretYtransform == null && TurretXtransform00 == null && TurretXtransform01 == null)
			{
                TurretYtransform = Turrent.GetChild(1);
                TurretXtransform00 = Turrent.GetChild(0).GetChild(0);
                TurretXtransform01 = Turrent.GetChild(0);
                return;
            }
            // Yaw runs before pitch, so the pitch helper's LookAt already sees this step's turret
            // yaw.
            TurretYtransform.LookAt(nearestTargetInFront);
            TurretYtransform.Rotate(offset, Space.World);
            Turrent.localRotation *= Quaternion.Euler(0, TurretYtransform.localEulerAngles.y, 0);

            TurretXtransform00.LookAt(nearestTargetInFront);
            TurretXtransform00.Rotate(offset, Space.World);
            TurretXtransform01.localRotation *= Quaternion.Euler(TurretXtransform00.localEulerAngles.x, 0, 0);
            TurretXtransform01.localRotation = Weapon.ClampRotationAroundXAxis(TurretXtransform01.localRotation, MinimumX, MaximumX);

        }
        /// <summary>
        /// Distances come from localPosition, while ObjectInFrontOfCar measures angles from world
        /// positions.
        /// </summary>
        void UpdateList()
        {
            for (int g = 0; g < TargetObjects.Count; g++)
            {

                Distance[g] = Vector3.Distance(Car.localPosition, TargetObjects[g].transform.localPosition);
            }
            UpdatenearestObjectINFront();
            UpdatenearestObjectINBack();
            ObjectInFrontOfCar();
        }

        /// <summary>
        /// img : we have to select the target object which is near to player and
        /// also we have to check is the target morethan one.
        /// </summary>
        void UpdatenearestObjectINFront()
        {
           
            // The lock goes to the first qualifying car in list order, not to the closest one. A
            // car qualifies if its distance is strictly between MinimumRange and FrontRange (3 and
            // 50 by default), it is flagged in front, and it is not crashed, invincible or frozen.
            Car _car = null;
            if (Isplayer)
            {
                if (nearestTargetInFront == null)
                {
                    if (Turrent != null && turretLook != TurretLookType.RotateInNullAxis)
                    {
                        // While unlocked, the turret slerps toward identity by a fraction of
                        // Time.deltaTime per step. Inside FixedUpdate that is the fixed step, so
                        // about 2% of the remaining angle at 0.02 s.
                        Turrent.localRotation = Quaternion.Slerp(Turrent.localRotation, Quaternion.identity, Time.deltaTime);
                        Turrent.GetChild(0).localRotation = Quaternion.Slerp(Turrent.GetChild(0).localRotation, Quaternion.identity, Time.deltaTime);
                    }
                    for (int g = 0; g < TargetObjects.Count; g++)
                    {
                        _car = TargetObjects[g].GetComponent<Car>();
                        if (Distance[g] < FrontRange && Distance[g] > MinimumRange && InFront[g]
                            && !_car.isCrash && !_car.Invincible && !_car.IsFreeze)
                        {


                            nearestTargetInFront = TargetObjects[g];
                            break;
                        }
                        // This runs only for non-matching entries, so a loop with no match leaves
                        // the lock null.
                        nearestTargetInFront = null;
                    }
                }
                else if (nearestTargetInFront != null)
                {
                    // A held lock is dropped when the target passes FrontRange, crashes, turns
                    // invincible or freezes. MinimumRange is not checked again while the lock is
                    // held.
                    _car = nearestTargetInFront.GetComponent<Car>();
                    if (Vector3.Distance(Car.localPosition, nearestTargetInFront.localPosition) > FrontRange || _car.isCrash || _car.Invincible || _car.IsFreeze)
                    {
                        nearestTargetInFront = null;
                    }
                    // The lock is matched back to its list entry by name. It is also dropped once
                    // that entry is no longer flagged in front.
                    for (int n = 0; n < InFront.Count; n++)
                    {
                        if (nearestTargetInFront != null && nearestTargetInFront.name == TargetObjects[n].name && !InFront[n])
                        {
                            nearestTargetInFront = null;
                            break;
                        }
                    }
                }
            }
            else
            {
                // AI cars acquire a target by the same rules as the player branch above.
                if (nearestTargetInFront == null)
                {
                    if (Turrent != null && turretLook != TurretLookType.RotateInNullAxis)
                    {
                        Turrent.localRotation = Quaternion.Slerp(Turrent.localRotation, Quaternion.identity, Time.deltaTime);
                        Turrent.GetChild(0).localRotation = Quaternion.Slerp(Turrent.GetChild(0).localRotation, Quaternion.identity, Time.deltaTime);
                    }
                    for (int g = 0; g < TargetObjects.Count; g++)
                    {
                        _car = TargetObjects[g].GetComponent<Car>();
                        if (Distance[g] < FrontRange && Distance[g] > MinimumRange && InFront[g]
                   && !_car.isCrash && !_car.Invincible && !_car.IsFreeze)
                        {


                            nearestTargetInFront = TargetObjects[g];
                            break;
                        }
                        nearestTargetInFront = null;
                    }
                }
                else if (nearestTargetInFront != null)
                {
                    // With a lock, the AI scans in list order. It switches to a qualifying car
                    // tagged PlayerCar when that car comes before the current target's entry, or
                    // anywhere if the target is still in front. With list [A, Player, B], locked
                    // on A, and A no longer in front, index 0 drops the lock and breaks, so the
                    // player car is not considered until the next step.
                    for (int g = 0; g < TargetObjects.Count; g++)
                    {
                        _car = TargetObjects[g].GetComponent<Car>();
                        if (TargetObjects[g].gameObject.tag == "PlayerCar" &&
                            Distance[g] < FrontRange && Distance[g] > MinimumRange
                          && InFront[g] && !_car.isCrash && !_car.Invincible && !_car.IsFreeze)
                        {
                            nearestTargetInFront = TargetObjects[g];
                            break;
                        }
                        // The lock cannot be null here, because every assignment of null is
                        // followed by a break.
                        if (nearestTargetInFront.name == TargetObjects[g].name && !InFront[g])
                        {
                            nearestTargetInFront = null;
                            break;
                        }
                    }
                    // The range and state checks run on whichever car is locked after the scan,
                    // including a freshly chosen player car.
                    if (nearestTargetInFront != null)
                    {
                        _car = nearestTargetInFront.GetComponent<Car>();
                        if (Vector3.Distance(Car.localPosition, nearestTargetInFront.localPosition) > FrontRange || _car.isCrash || _car.Invincible || _car.IsFreeze)
                        {
                            nearestTargetInFront = null;
                        }
                    }


                }

            }
        }


        void UpdatenearestObjectINBack()
        {
            // Player cars never track a rear target.
            if (Isplayer)
                return;
            Car _car = null;
            if (nearestTargetInBack == null)
            {
                for (int g = 0; g < TargetObjects.Count; g++)
                {
                    _car = TargetObjects[g].GetComponent<Car>();
                    // The rear search uses BackRange (30 by default) and needs the car to be
                    // flagged not in front. Like the front search, it takes the first match in
                    // list order.
                    if (Distance[g] < BackRange && Distance[g] > MinimumRange && !InFront[g]
                        && !_car.isCrash && !_car.Invincible && !_car.IsFreeze)
                    {


                        nearestTargetInBack = TargetObjects[g];
                        break;
                    }

                    nearestTargetInBack = null;
                }
            }
            else if (nearestTargetInBack != null)
            {
                _car = nearestTargetInBack.GetComponent<Car>();
                // A held rear target is dropped past BackRange, on crash, or when it is also the
                // front target. Invincibility and freezing are not checked again here.
                if (Vector3.Distance(Car.localPosition, nearestTargetInBack.localPosition) > BackRange
                    || _car.isCrash || nearestTargetInBack == nearestTargetInFront)
                {
                    nearestTargetInBack = null;
                }
            }

        }

        /// <summary>
        /// A car counts as in front only inside FrontRange, within 60 degrees of the car's forward,
        /// and within an elevation band.
        /// </summary>
        void ObjectInFrontOfCar()
        {
            for (int g = 0; g < Distance.Count; g++)
            {
                if (Distance[g] < FrontRange)
                {
                    float targetAngle = Vector3.Angle(transform.forward, TargetObjects[g].transform.position - transform.position);
                    float verticalAngle = Vector3.Angle(transform.up, TargetObjects[g].transform.position - transform.position);
                    // Vector3.Angle to up gives 0 to 180 degrees, so subtracting 90 yields 0 for a
                    // level target, negative values above and positive values below. The band -20
                    // to 5 allows 20 degrees up but only 5 down. A target 10 units ahead and 2
                    // below gives about 11.3, which fails.
                    verticalAngle -= 90f;
                    if (Mathf.Abs(targetAngle) < 60f && Mathf.Abs(targetAngle) >= 0 && verticalAngle >= -20f && verticalAngle <= 5f)
                    {
                        InFront[g] = true;
                    }
                    else
                    {
                        InFront[g] = false;
                    }
                }
                else
                {
                    InFront[g] = false;
                }

            }
        }
        
        /// <summary>
        /// Ignored after the race finishes. IsTrailOn drives the trail logic in FixedUpdate until
        /// DeactiveNitro or NitroReset clears it.
        /// </summary>
        internal void Nitros(float _duration)
        {
            
            if (!_Car.raceFinish)
            {
                IsTrailOn = true;
                if (Isplayer)
                {
                    SetNitroData(_duration);
                    if (gameObject.activeSelf)
                    {
                        // The camera effect is applied only while the car's GameObject is active.
                        NitroEffectSet(CameraPivot, true, 0.05f);
                    }
                }
                else
                {
                    SetNitroData(_duration);
                }
            }
            
            
        }

        /// <summary>
        /// The boost amount is fact two of WEAPONS_LIST[0] at the current upgrade id. A player's
        /// cap simply grows by it, so overlapping nitros stack, and each DeactiveNitro later takes
        /// back its own share.
        /// </summary>
        void SetNitroData(float _duration)
        {
            Info = Constant.WEAPONS_LIST[0] as WeaponsInfo;
            factTwoTotal = Info.GetTotalFactTwo(_Carweaponlogic.CRT_W_UP_ID, true);

            if (Isplayer)
            {
                RCCV3.maxspeed += factTwoTotal;
            }
            else
            {
                // Both references are fetched again when missing, in case Init ran before they
                // were present.
                if (_Cargrouping == null)
                {
                    _Cargrouping = GetComponent<CarGrouping>();
                }
                if (_AICarcontroller == null)
                {
                    _AICarcontroller = GetComponent<RCC_AICarController>();
                }
                if (_Cargrouping != null)
                {
                    // Grouping is paused for the boost and turned back on by DeactiveNitro or
                    // NitroReset.
                    _Cargrouping.enabled = false;

                }

                // If either AI cap is below default, both are rebuilt from the default instead of
                // added to. Default 200 and boost 40: a car slowed to 150 goes to 240, and after
                // the 40 is subtracted it ends at 200 rather than 150.
                if (RCCV3.maxspeed < DefaultmaxSpeed || _AICarcontroller.maximumSpeed < DefaultmaxSpeed)
                {
                    RCCV3.maxspeed = DefaultmaxSpeed + factTwoTotal;
                    _AICarcontroller.maximumSpeed = DefaultmaxSpeed + factTwoTotal;
                }
                else
                {
                    RCCV3.maxspeed += factTwoTotal;
                    _AICarcontroller.maximumSpeed += factTwoTotal;

                }
            }



            // Below speed 30, the car gets a kick of 30 units per second along its forward, added
            // to the rigidbody velocity.
            if (RCCV3.speed < 30)
            {
                _Car.rigidBody.velocity += transform.forward * 30f;
            }
            // The handle is kept so NitroReset can stop the pending undo.
            NitroRoutine = StartCoroutine(DeactiveNitro(_duration, factTwoTotal));
        }
        /// <summary>
        /// After the delay, subtracts exactly the amount this boost added, passed in because the
        /// shared factTwoTotal field may have been overwritten by other weapons in the meantime.
        /// </summary>
        IEnumerator DeactiveNitro(float duration, float IncresedSpeed)
        {
            yield return new WaitForSeconds(duration);
            
            IsTrailOn = false;
            if (Isplayer)
            {

                RCCV3.maxspeed -= IncresedSpeed;
                if (gameObject.activeSelf)
                {
                    NitroEffectSet(CameraPivot, false, 0.05f);
                }
                // Clears the player's nitro-in-use flag, which NitroReset also clears.
                GameEvent.instance.IS_NITRO_USED = false;
            }
            else
            {
                RCCV3.maxspeed -= IncresedSpeed;
                _AICarcontroller.maximumSpeed -= IncresedSpeed;
                _Cargrouping.enabled = true;
                
            }
        }

        /// <summary>
        /// Stops the stored undo and sets the caps straight back to default instead of subtracting,
        /// so stacked boosts and earlier AI slow-downs are discarded together.
        /// </summary>
        public void NitroReset()
        {
            if (NitroRoutine != null)
                StopCoroutine(NitroRoutine);
            IsTrailOn = false;
            if (Isplayer)
            {
                RCCV3.maxspeed = DefaultmaxSpeed;
                if (gameObject.activeSelf)
                {
                    NitroEffectSet(CameraPivot, false, 0.05f);
                }
                GameEvent.instance.IS_NITRO_USED = false;
            }
            else
            {
                RCCV3.maxspeed = DefaultmaxSpeed;
                _AICarcontroller.maximumSpeed = DefaultmaxSpeed;
                _Cargrouping.enabled = true;
                
            }
        }

        /// <summary>
        /// Puts the same trail material on every TrailRenderer child. Upgradeid 0 or above the
        /// array length throws IndexOutOfRangeException.
        /// </summary>
        internal void SetTrailTexture(int Upgradeid)
        {
            for (int i = 0; i < NitroTrail.transform.childCount; i++)
            {
                NitroTrail.transform.GetChild(i).GetComponent<TrailRenderer>().material = NitroTrailImgData[Upgradeid - 1];
            }
        }

        /// <summary>
        /// Ignored after the race finishes. SetBodyShield is called with false here and with true
        /// when the shield ends or is reset.
        /// </summary>
        internal void Shields(float _duration)
        {
            if (!_Car.raceFinish)
            {
                GameController.instance.SetBodyShield(gameObject.transform, false);
                ShieldEffect(true);
                SetShieldData(_duration);
            }
        }
        void SetShieldData(float _duration)
        {

            _Car.SetInvincible(true);
            StartCoroutine(DeactiveShield(_duration));

        }
        /// <summary>
        /// The coroutine is not stored, so ShieldsReset cannot cancel it; when it runs later, it
        /// repeats the same restore steps.
        /// </summary>
        IEnumerator DeactiveShield(float Delay)
        {

            yield return new WaitForSeconds(Delay);
            GameController.instance.SetBodyShield(gameObject.transform, true);
            ShieldEffect(false);
            _Car.SetInvincible(false);

        }

        internal void ShieldsReset()
        {
            GameController.instance.SetBodyShield(gameObject.transform, true);
            ShieldEffect(false);
            _Car.SetInvincible(false);

        }


        /// <summary>
        /// Reads fresh copies of each renderer's material array and overwrites every slot with the
        /// shield material or with the default at the same index. It then assigns the whole arrays
        /// back, since editing a returned materials array leaves the renderer unchanged. Restoring
        /// requires each renderer to still have as many material slots as at init.
        /// </summary>
        void ShieldEffect(Boolean State)
        {
            List<Material[]> currentmat = new List<Material[]>();
            for (int i = 0; i < rend.Length; i++)
            {
                currentmat.Add(rend[i].materials);
            }
            Material currenttyrematfr = tyreRendfR.material;
            Material currenttyrematfl = tyreRendfl.material;
            Material currenttyrematrl = tyreRendRl.material;
            Material currenttyrematrr = tyreRendRR.material;

            if (State)
            {
                for (int i = 0; i < currentmat.Count; i++)
                {

                    for (int j = 0; j < currentmat[i].Length; j++)
                    {

                        currentmat[i][j] = Shieldmat;

                    }
                }

                // Only the locals change here; the tyre renderers take these values in the
                // assignments at the end.
                currenttyrematfr = Shieldmat;
                currenttyrematfl = Shieldmat;
                currenttyrematrl = Shieldmat;
                currenttyrematrr = Shieldmat;



            }
            else
            {
                for (int i = 0; i < currentmat.Count; i++)
                {

                    for (int j = 0; j < currentmat[i].Length; j++)
                    {

                        currentmat[i][j] = defaultcarMat[i][j];

                    }
                }

                // All four tyres get back the single front-left material captured at init.
                currenttyrematfr = tyremat;
                currenttyrematfl = tyremat;
                currenttyrematrl = tyremat;
                currenttyrematrr = tyremat;

            }
            for (int i = 0; i < rend.Length; i++)
            {

                rend[i].materials = currentmat[i];


            }
            tyreRendfR.material = currenttyrematfr;
            tyreRendfl.material = currenttyrematfl;
            tyreRendRl.material = currenttyrematrl;
            tyreRendRR.material = currenttyrematrr;
        }


        /// <summary>
        /// Using this Action,we can instantiate the projectile object and it 
        /// set's the perticles damage.
        /// </summary>
        /// <returns> projectile </returns>

        internal GameObject Laser(GameObject pooled)
        {
            // With no pooled object, a new beam is created; otherwise the pooled one is
            // reactivated. Both are parented to GunPoint with zero local offset and rotation and a
            // scale of 2.5, so the beam follows the gun. The object is returned so the caller can
            // pool it.
            if (pooled == null)
            {
                GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                Transform laser = Projectile.transform;
                laser.SetParent(GunPoint);
                laser.localScale = new Vector3(2.5f, 2.5f, 2.5f);
                laser.localPosition = Vector3.zero;
                laser.localRotation = Quaternion.identity;
                SetLaserData(Projectile);
            
            return Projectile;
            }
            else
            {
                Transform laser = pooled.transform;
                pooled.SetActive(true);
                laser.SetParent(GunPoint);
                laser.localScale = new Vector3(2.5f, 2.5f, 2.5f);
                laser.localPosition = Vector3.zero;
                laser.localRotation = Quaternion.identity;
                SetLaserData(pooled);


                return pooled;
            }
            
        }
        /// <summary>
        /// Reads facts one and two of WEAPONS_LIST[2] at the current upgrade id. The constant 7 is
        /// passed both to the beam's data and to its particle data.
        /// </summary>
        void SetLaserData(GameObject obj)
        {
            Info = Constant.WEAPONS_LIST[2] as WeaponsInfo;
            factOneTotal = Info.GetTotalFactOne(_Carweaponlogic.CRT_W_UP_ID, true);
            factTwoTotal = Info.GetTotalFactTwo(_Carweaponlogic.CRT_W_UP_ID, true);
            obj.GetComponent<Laseranim>().SetData(factOneTotal, factTwoTotal, CarName, _Carweaponlogic.CRT_W_UP_ID, 7, gameObject, _Car.carId);
            obj.GetComponent<ParticeDestroy>().SetParticleData(7f);
        }


        /// <summary>
        /// When Player press the button we use to call  the Spike() method,
        /// based on that method we Instantiate the spike object.
        /// </summary>
        internal GameObject Spike(GameObject pooled)
        {
            // Without a target, the spike flies along the turret heading at GetVelocity. A new
            // instance keeps the prefab scale, and a pooled one is reset to 1.3.
            Velocity = GetVelocity();
            Transform Spike = null;
            if (nearestTargetInFront == null)
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    Spike = Projectile.transform;
                    SetSpikesData(Projectile);
                    Spike.position = GunPoint.position;
                    Spike.rotation = GunPoint.rotation;
                    // Rotating Vector3.right by yaw y - 90 gives the forward direction for yaw y.
                    // With car and turret yaw both 0, Euler(0, -90, 0) turns right into (0, 0, 1).
                    // Yaw is the turret's local plus the car's local; pitch is the pivot's world
                    // x.
                    Vector3 direction = Quaternion.Euler(Turrent.GetChild(0).eulerAngles.x, Turrent.localEulerAngles.y + transform.localEulerAngles.y - 90, 0) * Vector3.right;
                    Projectile.GetComponent<Rigidbody>().velocity = direction * Velocity;
                    return Projectile;
                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    pooled.SetActive(true);
                    Spike = pooled.transform;
                    SetSpikesData(pooled);
                    Spike.position = GunPoint.position;
                    Spike.rotation = GunPoint.rotation;
                    Spike.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                    Vector3 direction = Quaternion.Euler(Turrent.GetChild(0).eulerAngles.x, Turrent.localEulerAngles.y + transform.localEulerAngles.y - 90, 0) * Vector3.right;
                    pooled.GetComponent<Rigidbody>().velocity = direction * Velocity;
                    return pooled;
                }
               
            }
            else
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    Spike = Projectile.transform;
                    SetSpikesData(Projectile);
                    Spike.position = GunPoint.position;
                    Spike.rotation = GunPoint.rotation;
                    // With a target, the speed is the distance plus GetVelocity, and the launch
                    // speed adds another 60 along the straight line to the target. At car speed
                    // 60, GetVelocity returns 80, so a target 30 away gives 110 and a launch at
                    // 170.
                    Velocity = Vector3.Distance(GunPoint.position, nearestTargetInFront.position) + Velocity;
                    Vector3 direction = (nearestTargetInFront.position - Projectile.transform.position).normalized;
                    Projectile.GetComponent<Rigidbody>().velocity = direction * (Velocity + 60);
                    return Projectile;
                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    pooled.SetActive(true);
                    Spike = pooled.transform;
                    SetSpikesData(pooled);
                    Spike.position = GunPoint.position;
                    Spike.rotation = GunPoint.rotation;
                    Spike.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                    Velocity = Vector3.Distance(GunPoint.position, nearestTargetInFront.position) + Velocity;
                    Vector3 direction = (nearestTargetInFront.position - pooled.transform.position).normalized;
                    pooled.GetComponent<Rigidbody>().velocity = direction * (Velocity + 60);
                    return pooled;
                }
                

            }

        }

        /// <summary>
        /// Spike damage is fact two of WEAPONS_LIST[4] at the current upgrade id.
        /// </summary>
        void SetSpikesData(GameObject obj)
        {
            Info = Constant.WEAPONS_LIST[4] as WeaponsInfo;
            factTwoTotal = Info.GetTotalFactTwo(_Carweaponlogic.CRT_W_UP_ID, true);
            obj.GetComponent<Projectile>().SetDamage(factTwoTotal, CarName, gameObject, Isplayer);
        }

        /// <summary>
        /// Using this method we introduce the Oil
        /// </summary>
        internal void Oil()
        {
            // The offset is in world axes, so the spill lands 1.5 up and 3 toward world -Z
            // whatever the car's heading. The object is neither pooled nor returned.
            GameObject Projectile = Instantiate(projectile, GunPoint.position + new Vector3(0, 1.5f, -3), Quaternion.identity);
            Projectile.SetActive(true);
            SetOilData(Projectile);
        }
        /// <summary>
        /// Passes the constant 4 as the spill data.
        /// </summary>
        void SetOilData(GameObject obj)
        {
            obj.transform.GetComponent<Oilspill>().SetOilData(4);
        }


        internal void OilDropEffect()
        {
            StartCoroutine(OilDrop());
        }

        /// <summary>
        /// Plays the gun point's first child particle system three times, 0.5 s apart, at 0, 0.5
        /// and 1.0 s.
        /// </summary>
        IEnumerator OilDrop()
        {
            ParticleSystem ps = GunPoint.transform.GetChild(0).GetComponent<ParticleSystem>();
            for (int g = 0; g < 3; g++)
            {
                ps.Play();
                yield return new WaitForSeconds(0.5f);
            }

        }
        /// <summary>
        /// Makes the rear wheels no longer slippery after an oil spill.
        /// </summary>
        internal void ResetWheelSleep()
        {
            RCCV3.RearLeftWheelCollider.isslippery = false;
            RCCV3.RearRightWheelCollider.isslippery = false;
        }

        /// <summary>
        /// Upgrade 1 or less spawns one flame at the gun point. Upgrade 2 spawns one 1.5 ahead and
        /// one 1.5 behind turned 180 degrees to face backward. Higher values spawn nothing. The
        /// damage level comes separately from the current upgrade id in SetFlameData.
        /// </summary>
        internal void FlameThrower(int Upgrade, float Duration)
        {
            if (Upgrade <= 1)
            {

                Transform flame = null;
                GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                flame = Projectile.transform;
                flame.SetParent(GunPoint);
                SetFlameData(Projectile, Duration);
                flame.localScale = new Vector3(1, 1, 1);
                flame.localPosition = Vector3.zero;
                flame.localRotation = Quaternion.identity;

                Projectile.GetComponent<ParticleSystem>().Play(true);
               
            }
            else if (Upgrade == 2)
            {
                Transform flame1 = null;
                Transform flame2 = null;
                GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                GameObject Projectile1 = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                flame1 = Projectile.transform;
                flame2 = Projectile1.transform;
                Projectile.transform.SetParent(GunPoint);
                Projectile1.transform.SetParent(GunPoint);
                SetFlameData(Projectile, Duration);
                SetFlameData(Projectile1, Duration);

                flame1.localScale = new Vector3(1, 1, 1);
                flame1.localPosition = new Vector3(0, 0, 1.5f);
                flame1.localRotation = Quaternion.identity;


                flame1.GetComponent<ParticleSystem>().Play(true);

                flame2.localScale = new Vector3(1, 1, 1);
                flame2.localPosition = new Vector3(0, 0, -1.5f);
                flame2.localRotation = Quaternion.Euler(0,180,0);
                flame2.GetComponent<ParticleSystem>().Play(true);

            }

        }

        /// <summary>
        ///  Set FlameThrower Data of FlameThrower Projectile
        /// </summary>
        internal void SetFlameData(GameObject obj, float Duration)
        {
            // The MainModule is a struct, but its setters write through to the particle system, so
            // assigning duration on the copy takes effect.
            var main = obj.GetComponent<ParticleSystem>().main;
            Info = Constant.WEAPONS_LIST[6] as WeaponsInfo;
            factTwoTotal = Info.GetTotalFactTwo(_Carweaponlogic.CRT_W_UP_ID, true);
            main.duration = Duration;
            WeaponFlameThrower FlameDamage = obj.GetComponent<WeaponFlameThrower>();
            // Upgrade ids 1 and 2 pass level 1 and id 3 passes level 2. Any other id leaves the
            // flame without damage data.
            switch (_Carweaponlogic.CRT_W_UP_ID)
            {
                case 1:
                    FlameDamage.SetWeaponDeamage(factTwoTotal, Duration, 1, gameObject);
                    break;
                case 2:
                    FlameDamage.SetWeaponDeamage(factTwoTotal, Duration, 1, gameObject);
                    break;
                case 3:
                    FlameDamage.SetWeaponDeamage(factTwoTotal, Duration, 2, gameObject);
                    break;

            }

        }
        /// <summary>
        /// Turns off the BoxCollider on each direct child of GunPoint and makes it a non-trigger;
        /// grandchildren are not touched.
        /// </summary>
        internal void ResetFlame()
        {
            if (GunPoint != null)
            {
               
                for (int i = 0; i < GunPoint.childCount; i++)
                {
                    if (GunPoint.GetChild(i).GetComponent<BoxCollider>() != null)
                    {
                        GunPoint.GetChild(i).GetComponent<BoxCollider>().isTrigger = false;
                        GunPoint.GetChild(i).GetComponent<BoxCollider>().enabled = false;
                    }
                }
            }
        }


        /// <summary>
        /// Using this Action,we can instantiate the Homingmissile object and it 
        /// set's the Homingmissile  damage and object velocity by using  GetVelocity() 
        /// method.
        /// </summary>
        internal GameObject Missile(GameObject pooled)
        {
            // Half of GetVelocity with a floor of 50. Car speed 100 gives 120 / 2 = 60, while
            // speed 30 gives 50 / 2 = 25, raised to 50. The homing script gets the front target or
            // null.
            Velocity = GetVelocity()/2;
            if (Velocity < 50)
                Velocity = 50f;
            if (nearestTargetInFront == null)
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    Projectile.GetComponent<HomingMissile>().InitializeData( CarName, Velocity, null);
                    SetMissileData(Projectile);
                    // Pitch is -4 degrees and yaw is the turret's world yaw. A new instance has no
                    // parent, so its local rotation equals its world rotation.
                    Quaternion rot = Quaternion.Euler(-4, Turrent.eulerAngles.y, 0);
                    Projectile.transform.localRotation = rot;
                    return Projectile;
                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    // Unlike the other pooled projectiles, the object is not activated here, and
                    // its scale is reset to 1.
                    Transform missile = pooled.transform;
                    pooled.GetComponent<HomingMissile>().InitializeData(CarName, Velocity, null);
                    SetMissileData(pooled);
                    Quaternion rot = Quaternion.Euler(-4, Turrent.eulerAngles.y, 0);
                    missile.position = GunPoint.position;
                    missile.localRotation = rot;
                    pooled.transform.localScale = Vector3.one;
                    return pooled;
                 }
            }
            else
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    Projectile.GetComponent<HomingMissile>().InitializeData(CarName, Velocity, nearestTargetInFront);
                    SetMissileData(Projectile);
                    Quaternion rot = Quaternion.Euler(-4, Turrent.eulerAngles.y, 0);
                    Projectile.transform.localRotation = rot;
                    return Projectile;
                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    Transform missile = pooled.transform;
                    pooled.GetComponent<HomingMissile>().InitializeData(CarName, Velocity, nearestTargetInFront);
                    SetMissileData(pooled);
                    Quaternion rot = Quaternion.Euler(-4, Turrent.eulerAngles.y, 0);
                    missile.position = GunPoint.position;
                    missile.localRotation = rot;
                    pooled.transform.localScale = Vector3.one;
                    return pooled;

                }
            }
        }

        /// <summary>
        /// Missile damage is fact two of WEAPONS_LIST[7] at the current upgrade id.
        /// </summary>
        void SetMissileData(GameObject obj)
        {
            Info = Constant.WEAPONS_LIST[7] as WeaponsInfo;
            factTwoTotal = Info.GetTotalFactTwo(_Carweaponlogic.CRT_W_UP_ID, true);
            obj.GetComponent<Projectile>().SetDamage(factTwoTotal, CarName, gameObject, Isplayer);
        }


        /// <summary>
        /// When Player press the button we use to call  the Cannon() method,
        /// based on that method we Instantiate the cannon object.
        /// </summary>
        internal GameObject Cannon(GameObject pooled)
        {
            // Same aiming and speed rules as Spike, with damage from WEAPONS_LIST[8]. Pooled
            // shells are rescaled to 1.3.
            Velocity = GetVelocity();
            Transform Cannon = null;
            if (nearestTargetInFront == null)
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    Cannon = Projectile.transform;
                    SetCannonData(Projectile);
                    Cannon.position = GunPoint.position;
                    Cannon.rotation = GunPoint.rotation;
                    Vector3 direction = Quaternion.Euler(Turrent.GetChild(0).eulerAngles.x, Turrent.localEulerAngles.y + gameObject.transform.localEulerAngles.y - 90, 0) * Vector3.right;
                    Projectile.GetComponent<Rigidbody>().velocity = direction * Velocity;
                    return Projectile;

                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    pooled.SetActive(true);
                    Cannon = pooled.transform;
                    SetCannonData(pooled);
                    Cannon.position = GunPoint.position;
                    Cannon.rotation = GunPoint.rotation;
                    Cannon.localScale = new Vector3(1.3f,1.3f,1.3f);
                    Vector3 direction = Quaternion.Euler(Turrent.GetChild(0).eulerAngles.x, Turrent.localEulerAngles.y + gameObject.transform.localEulerAngles.y - 90, 0) * Vector3.right;
                    pooled.GetComponent<Rigidbody>().velocity = direction * Velocity;
                    return pooled;

                }
                
            }
            else
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    Cannon = Projectile.transform;
                    SetCannonData(Projectile);
                    Cannon.position = GunPoint.position;
                    Cannon.rotation = GunPoint.rotation;
                    // Distance plus GetVelocity, plus 60 at launch, as in Spike.
                    Velocity = Vector3.Distance(GunPoint.position, nearestTargetInFront.position) + Velocity;
                    Vector3 direction = (nearestTargetInFront.position - Cannon.position).normalized;
                    Projectile.GetComponent<Rigidbody>().velocity = direction * (Velocity + 60);
                    return Projectile;

                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, MuzzleFlash);
                    pooled.SetActive(true);
                    Cannon = pooled.transform;
                    SetCannonData(pooled);
                    Cannon.position = GunPoint.position;
                    Cannon.rotation = GunPoint.rotation;
                    Cannon.localScale = new Vector3(1.3f, 1.3f, 1.3f);
                    Velocity = Vector3.Distance(GunPoint.position, nearestTargetInFront.position) + Velocity;
                    Vector3 direction = (nearestTargetInFront.position - Cannon.position).normalized;
                    pooled.GetComponent<Rigidbody>().velocity = direction * (Velocity + 60);
                    return pooled;

                }
               
            }
        }

        void SetCannonData(GameObject obj)
        {
            Info = Constant.WEAPONS_LIST[8] as WeaponsInfo;
            factTwoTotal = Info.GetTotalFactTwo(_Carweaponlogic.CRT_W_UP_ID, true);
            obj.GetComponent<Projectile>().SetDamage( factTwoTotal, CarName, gameObject, Isplayer);
        }


        /// <summary>
        /// When Player press the button we use to call  the IceBall() method,
        /// based on that method we Instantiate the Ice ball object.
        /// </summary>
        internal GameObject IceBall(GameObject pooled)
        {
            // GetVelocity is capped at 65 before use. The ice flash prefab replaces the normal
            // muzzle flash, and pooled balls keep their current scale.
            Velocity = GetVelocity();
            if (Velocity > 65)
                Velocity = 65f;
            Transform IceBall = null;
            if (nearestTargetInFront == null)
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, IceMuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    IceBall = Projectile.transform;
                    SetIceBallData(Projectile);
                    IceBall.position = GunPoint.position;
                    IceBall.rotation = GunPoint.rotation;
                    Vector3 direction = Quaternion.Euler(Turrent.GetChild(0).eulerAngles.x, Turrent.localEulerAngles.y + gameObject.transform.localEulerAngles.y - 90, 0) * Vector3.right;
                    Projectile.GetComponent<Rigidbody>().velocity = direction * Velocity;
                    return Projectile;
                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, IceMuzzleFlash);
                    pooled.SetActive(true);
                    IceBall = pooled.transform;
                    SetIceBallData(pooled);
                    IceBall.position = GunPoint.position;
                    IceBall.rotation = GunPoint.rotation;
                    Vector3 direction = Quaternion.Euler(Turrent.GetChild(0).eulerAngles.x, Turrent.localEulerAngles.y + gameObject.transform.localEulerAngles.y - 90, 0) * Vector3.right;
                    pooled.GetComponent<Rigidbody>().velocity = direction * Velocity;
                    return pooled;
                }
                
            }
            else
            {
                if (pooled == null)
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, IceMuzzleFlash);
                    GameObject Projectile = Instantiate(projectile, GunPoint.position, Quaternion.identity);
                    IceBall = Projectile.transform;
                    SetIceBallData(Projectile);
                    IceBall.position = GunPoint.position;
                    IceBall.rotation = GunPoint.rotation;
                    // Only half the base speed is added to the distance. At car speed 50,
                    // GetVelocity gives 70, capped to 65; a target 20 away gives 20 + 32.5 = 52.5,
                    // launched at 112.5.
                    Velocity = Vector3.Distance(GunPoint.position, nearestTargetInFront.position) + Velocity / 2;
                    Vector3 direction = (nearestTargetInFront.position - IceBall.position).normalized;
                    Projectile.GetComponent<Rigidbody>().velocity = direction * (Velocity + 60);
                    return Projectile;
                }
                else
                {
                    MuzzleFlashEffect(GunPoint, GunPoint.position, Quaternion.identity, IceMuzzleFlash);
                    pooled.SetActive(true);
                    IceBall = pooled.transform;
                    SetIceBallData(pooled);
                    IceBall.position = GunPoint.position;
                    IceBall.rotation = GunPoint.rotation;
                    Velocity = Vector3.Distance(GunPoint.position, nearestTargetInFront.position) + Velocity / 2;
                    Vector3 direction = (nearestTargetInFront.position - IceBall.position).normalized;
                    pooled.GetComponent<Rigidbody>().velocity = direction * (Velocity + 60);
                    return pooled;
                }

            }


        }

        /// <summary>
        /// Ice ball damage is fact two of WEAPONS_LIST[9] at the current upgrade id.
        /// </summary>
        void SetIceBallData(GameObject obj)
        {
            Info = Constant.WEAPONS_LIST[9] as WeaponsInfo;
            factTwoTotal = Info.GetTotalFactTwo(_Carweaponlogic.CRT_W_UP_ID, true);
            obj.GetComponent<Iceball>().SetDamage(factTwoTotal, gameObject, Isplayer);
        }


        /// <summary>
        /// Player cars also get a camera recoil, with CameraShake added to the pivot on first use.
        /// The flash is reused from the static pool when an inactive match exists, or else
        /// instantiated and added. Either way it is parented to the gun point, turned -90 degrees
        /// in local yaw, scaled by 35, played, and sent back to the pool after 0.5 s.
        /// </summary>
        void MuzzleFlashEffect(Transform parentobj, Vector3 pos, Quaternion rot, GameObject Muzzleprefab)
        {
            if (_Car != null && _Car.isPlayer)
            {
                if (CameraPivot.GetComponent<CameraShake>() == null)
                {
                    CameraPivot.gameObject.AddComponent<CameraShake>();
                    CameraPivot.GetComponent<CameraShake>().RecoilEffect(CameraPivot);
                }
                else
                {
                    CameraPivot.GetComponent<CameraShake>().RecoilEffect(CameraPivot);
                }

            }

            if (GetMuzzlePoolObject(_MuzzlePool, Muzzleprefab.name) == null)
            {

                Transform muzzle = Instantiate(Muzzleprefab, pos, rot).transform;
                _MuzzlePool.Add(muzzle.gameObject);
                muzzle.SetParent(parentobj);
                muzzle.localRotation = Quaternion.Euler(0, -90, 0);
                muzzle.localScale = new Vector3(35, 35, 35);
                muzzle.GetComponent<ParticleSystem>().Play();
                StartCoroutine(DestroyFlash(muzzle.gameObject, 0.5f));
            }
            else
            {
                // The lookup repeats the check above; nothing changes between the two calls, so it
                // returns the same object.
                Transform muzzle = GetMuzzlePoolObject(_MuzzlePool, Muzzleprefab.name).transform;

                muzzle.position = pos;

                muzzle.SetParent(parentobj);
                muzzle.localRotation = Quaternion.Euler(0, -90, 0);
                muzzle.localScale = new Vector3(35, 35, 35);
                muzzle.gameObject.SetActive(true);
                muzzle.GetComponent<ParticleSystem>().Play();

                StartCoroutine(DestroyFlash(muzzle.gameObject, 0.5f));

            }
        }
        /// <summary>
        /// Flashes are never destroyed. Unparenting and deactivating one leaves it inactive, which
        /// is what GetMuzzlePoolObject looks for.
        /// </summary>
        IEnumerator DestroyFlash(GameObject obj, float delay)
        {
            yield return new WaitForSeconds(delay);
            obj.transform.parent = null;

            obj.SetActive(false);
        }
        /// <summary>
        /// Returns the first inactive entry whose name starts with the prefab name; Unity names
        /// clones after their prefab, so they match. Returns null when none is free.
        /// </summary>
        private GameObject GetMuzzlePoolObject(List<GameObject> pool, string name)
        {
            for (int i = 0; i < pool.Count; i++)
            {
                if (!pool[i].activeInHierarchy)
                {
                    if (pool[i].name.StartsWith(name))
                    {
                        return pool[i];
                    }
                }
            }
            return null;
        }

        /// <summary>
        /// Speeds below 40 give a flat 50, and higher speeds give speed plus 20. So 39 gives 50,
        /// and 40 gives 60.
        /// </summary>
        float GetVelocity()
        {
            float velocity = RCCV3.speed;
            if (velocity < 40f)
            {
                velocity = 50;
            }
            else if (velocity >= 40f)
            {
                velocity += 20;
            }
            return velocity;
        }

        /// <summary>
        /// Static, so every Turret shares it, and any turret's Init clears it for all.
        /// </summary>
        static List<GameObject> _MuzzlePool = new List<GameObject>();

        private float timer;
        private float DefaultCamDistance, NitroCamDistance;
        Transform carBodytransform;
        Transform CarTyretransform;

        /// <summary>
        /// Cached in Init; the AI references below stay null on player cars.
        /// </summary>
        CarWeaponsLogic _Carweaponlogic;
        Car _Car;
        CarGrouping _Cargrouping;
        RCC_AICarController _AICarcontroller;


        /// <summary>
        /// 0 while the trail is hidden and 1 while it is shown, so FixedUpdate toggles it only once
        /// per change.
        /// </summary>
        int NitroTrailCounter;
        bool IsTrailOn;
        /// <summary>
        /// Handle of the pending nitro undo. A newer nitro replaces it, so NitroReset stops only
        /// the latest one.
        /// </summary>
        Coroutine NitroRoutine;
    }
}
