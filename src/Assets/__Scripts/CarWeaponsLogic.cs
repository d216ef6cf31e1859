/*
 * Runs one car's weapon pickups, for either the player or an AI car. Touching a mystery box arms a
 * random unlocked weapon id at an upgrade level, shows and scales up its model under weaponry, and
 * sets how the Turret aims and how far it reaches. ActiveBtn then hands the weapon to the
 * GameEvent attack button for a car without AIController, or lets FixedUpdate fire it for an AI
 * car once a target is in the right direction. Shoot starts the StartPowerUP coroutine, which runs
 * the effect over time; HideWeaponNow then shrinks the model, and HideWeapon either clears the
 * state or arms a banked second box. Projectiles live in static pools shared by every car, and
 * Resetweapon, run on enable and on race finish, undoes everything.
 */
using System.Collections;
using UnityEngine;
using System.Collections.Generic;

public class CarWeaponsLogic : MonoBehaviour
{
    /// <summary>
    /// Seconds for the scale-in and scale-out tweens, and the wait before HideWeapon runs after
    /// HideWeaponNow.
    /// </summary>
    private float DELAY = 1.5f;
    public GameObject shootPointMine;
    public GameObject WaitingWeaponsBox;
    /// <summary>
    /// Built by CheckUnlockItem and sampled uniformly by OnCarWeapon; an id can appear twice, which
    /// doubles its chance.
    /// </summary>
    private List<int> availableWeaponIds;

    private GameObject currentWeapons;
    /// <summary>
    /// Weapon id 0 to 9, used both as the child index under weaponry and as the index into
    /// Constant.WEAPONS_LIST; CRT_W_UP_ID is the upgrade level 1 to 3, and its model child index is
    /// level minus one.
    /// </summary>
    internal int CRT_W_ID;
    internal int CRT_W_UP_ID;
    /// <summary>
    /// Read only for AI cars; it sets their upgrade level in OnCarWeapon and whether they get an
    /// extra weapon in CheckUnlockItem.
    /// </summary>
    internal int groupId;
    /// <summary>
    /// Static, so the pools are shared by all cars; only the laser, spike, missile, cannon and ice
    /// weapons draw from them.
    /// </summary>
    static List<GameObject> _Iceball = new List<GameObject>();
    static List<GameObject> _Spikeball = new List<GameObject>();
    static List<GameObject> _CannonBall = new List<GameObject>();
    static List<GameObject> _LaserLine = new List<GameObject>();
    static List<GameObject> _Missile = new List<GameObject>();
    /// <summary>
    /// ISWaitingWeaponsBox marks a second box banked while firing, IsInUse runs from Shoot until
    /// HideWeapon, and ActiveWeaponForAI is set by ActiveBtn for AI cars.
    /// </summary>
    private bool isPlayer, ISWaitingWeaponsBox, IsInUse, ActiveWeaponForAI;
    /// <summary>
    /// True from OnCarWeapon until HideWeapon or Resetweapon; StartPowerUP does nothing but clear
    /// the button when it is false.
    /// </summary>
    internal bool IsActivePower;
    private Weaponry.Turret TurretRef;
    private Transform weaponry;

    public ParticleSystem MysteryBoxParticle;
    private WaitForSeconds delay, Nitrodelay;
    private WeaponsInfo info;
    /// <summary>
    /// _duration also sets how fast FixedUpdate drains the player's attack fill.
    /// </summary>
    private float _duration, _nitroduration;
    private int _shotCount;
    private Car _thiscar;

    private void Start()
    {
        _thiscar = GetComponent<Car>();
        isPlayer = _thiscar.isPlayer;
        // Child 3 of child 0 must hold one child per weapon id, and each of those one child per
        // upgrade level.
        weaponry = transform.GetChild(0).GetChild(3);
        TurretRef = GetComponent<Weaponry.Turret>();
        // groupId must be read before CheckUnlockItem, because the AI extra weapon depends on it.
        if (!isPlayer)
            groupId = GetComponent<CarGrouping>().groupId;

        CheckUnlockItem();
        // Every car's Start empties the shared pools, so objects pooled before that point are no
        // longer reused.
        _CannonBall.Clear();
        _Iceball.Clear();
        _LaserLine.Clear();
        _Spikeball.Clear();
        _Missile.Clear();
    }

    private void FixedUpdate()
    {
        if (isPlayer)
        {
            if (!_thiscar.raceFinish)
            {
                if (GameEvent.instance.IS_ATTACK_USED)
                {
                    // Drains the fill over _duration seconds, so with _duration 5 a full bar
                    // empties after 5 seconds of steps.
                    GameEvent.instance.attackFill.fillAmount -= Time.deltaTime / _duration;
                }
            }
        }

        if (isPlayer)
            return;

        // An AI car fires only after ActiveBtn has run, while armed, not already firing, and
        // before it finishes the race.
        if (IsActivePower && !IsInUse && ActiveWeaponForAI && !_thiscar.raceFinish)
        {
            if (TurretRef.nearestTargetInFront != null)
            {
                // Forward weapons (laser, spike, flame, missile, cannon, ice) need a target ahead;
                // the return keeps a second Shoot from running in the same step.
                if (CRT_W_ID == 2 || CRT_W_ID == 4 || CRT_W_ID == 6 || CRT_W_ID == 7 || CRT_W_ID == 8 || CRT_W_ID == 9)
                {
                    Shoot();
                    return;
                }
            }
            if (TurretRef.nearestTargetInBack != null)
            {
                // Mine, oil, shield and nitro fire only when a target is behind, so a forward
                // weapon with only a rear target waits.
                if (CRT_W_ID == 3 || CRT_W_ID == 5 || CRT_W_ID == 1 || CRT_W_ID == 0)
                {
                    Shoot();
                }
            }
        }
    }
    private void OnEnable()
    {
        // Runs on every enable, before Start on the first one, so Resetweapon guards against
        // fields not yet set.
        Resetweapon();
        Car._RaceFinish += Resetweapon;
    }
    private void OnDisable()
    {
        // Unsubscribes so the static event no longer calls into a disabled car.
        Car._RaceFinish -= Resetweapon;
    }

    private void CheckUnlockItem()
    {
        int lastUnlockedId = 0;
        availableWeaponIds = new List<int>();
        // Checks ids 0 to 9 and keeps those whose lock record is 1; lastUnlockedId ends as the
        // highest one kept.
        for (int i = 0; i < 10; i++)
        {
            if (UserRecord.GetWeaponsLock(i) == 1)
            {
                // The player never draws nitro (id 0) from a box; player nitro goes through
                // PlayerNitroActive instead.
                if (isPlayer && i == 0)
                    continue;
                availableWeaponIds.Add(i);
                lastUnlockedId = i;
            }
        }

        if (!isPlayer)
        {
            switch (groupId)
            {
                // AI groups 2 and 3 also get the next id past the highest unlocked one, so with 0
                // to 4 unlocked they add 5; with 9 unlocked it wraps to 0, which may already be
                // listed. Other groups get nothing extra.
                case 2:                 
                case 3:                                     
                            lastUnlockedId++;
                            lastUnlockedId %= 10;
                            availableWeaponIds.Add(lastUnlockedId);                                              
                    break;
            }
        }
    }

    void OnTriggerEnter(Collider other)
    {
        // The box is used up on contact, whether or not it grants anything.
        if (other.transform.tag.Equals("MYSTERYBOX"))
        {
            other.transform.GetComponent<MysteryBoxLogic>().BoxDeactive();

            SoundManager.instance.Play3DSound(other.transform.gameObject, SoundManager.instance.SFX_MYSTERY_BOX);
            if (MysteryBoxParticle != null)
            {
                MysteryBoxParticle.Play();
            }

            if (!IsActivePower)
            {
                // A car with no weapon arms one at once, unless a box is already banked.
                if (!ISWaitingWeaponsBox && !IsInUse)
                {
                    OnCarWeapon();
                }
            }
            else
            {
                // A car that is firing banks the box for HideWeapon; a car that is armed but has
                // not fired, or already holds a banked box, gains nothing.
                if (!ISWaitingWeaponsBox && IsInUse)
                {
                    SetMysterybox(true);
                }
            }

        }
        else if (other.tag == "CAR")
        {
            // A car's trigger collider sits two levels below the object holding Car; crashed or
            // frozen cars take no contact damage.
            Car car = other.transform.parent.parent.GetComponent<Car>();
            if (!car.isCrash && !car.IsFreeze)
            {
                Damage_CarGears(other);
            }
        }
    }

    internal void Damage_CarGears(Collider collision)
    {
        Car car = collision.transform.parent.parent.GetComponent<Car>();
        if (car != null && !car.raceFinish && !car.Invincible)
        {
            // Deals a tenth of the target's max health, so maxhealth 200 costs 20, and passes this
            // car as the source.
            car.TakeDamage(0.1f * car.maxhealth, gameObject, isPlayer, true);
        }
    }

    private void OnCarWeapon()
    {
        // Random.Range with int bounds excludes the upper bound, so each list entry is equally
        // likely.
        int selectId = Random.Range(0, availableWeaponIds.Count);
        CRT_W_ID = availableWeaponIds[selectId];

        if (isPlayer)
        {
            // The player uses its saved level; AI group 1 gets level 3, group 2 level 2, and group
            // 3 level 1. Any other group keeps the previous CRT_W_UP_ID.
            CRT_W_UP_ID = UserRecord.GetWeaponsCurrent(CRT_W_ID);
        }
        else
        {                        
            switch (groupId)
            {
                case 1:
                    CRT_W_UP_ID = 3;
                    break;
                case 2:
                    CRT_W_UP_ID = 2;
                    break;
                case 3:
                    CRT_W_UP_ID = 1;
                    break;
            }
        }

        currentWeapons = weaponry.GetChild(CRT_W_ID).GetChild(CRT_W_UP_ID - 1).gameObject;

        // Starts at zero scale so the tween below grows the model in over DELAY.
        currentWeapons.transform.localScale = Vector3.zero;

        // The shield keeps its own local rotation, and every other weapon is reset facing forward.
        if (CRT_W_ID != 1)
        {
            currentWeapons.transform.localRotation = Quaternion.identity;
        }

        currentWeapons.SetActive(true);

        if (CRT_W_ID == 3)
        {
            // The mine model uses a non-uniform 1.7, 1.7, 2.2 scale, and level-3 flame turns its
            // inner model 90 degrees.
            iTween.ScaleTo(currentWeapons, new Vector3(1.7f, 1.7f, 2.2f), DELAY);
        }
        else if (CRT_W_ID == 6 && CRT_W_UP_ID == 3)
        {
            currentWeapons.transform.GetChild(0).localRotation = Quaternion.Euler(0, 90, 0);
            iTween.ScaleTo(currentWeapons, new Vector3(1f, 1f, 1f), DELAY);
        }
        else
        {
            currentWeapons.transform.GetChild(0).localRotation = Quaternion.identity;
            iTween.ScaleTo(currentWeapons, new Vector3(1f, 1f, 1f), DELAY);
        }

        IsActivePower = true;

        // The button or AI trigger is enabled 0.5 seconds in, while the model is still scaling up.
        Invoke("ActiveBtn", 0.5f);

        // Defaults for every weapon; only the laser overrides them. The mine has no case, so its
        // aim type stays as it was, and InitGun skips it anyway.
        TurretRef.offset = new Vector3(-20f, 0f, 0f);
        TurretRef.MaximumX = 0f;
        TurretRef.FrontRange = 50;

        switch (CRT_W_ID)
        {
            case 0: //nitro
                TurretRef.turretLook = TurretLookType.RotateInNullAxis;
                InitGun();
                break;
            case 1: //shield
                TurretRef.turretLook = TurretLookType.RotateInNullAxis;
                InitGun();
                break;
            case 2: // laser
                WeaponsInfo laserInfo = (WeaponsInfo)Constant.WEAPONS_LIST[2];
                // For the laser, fact one is its range, which becomes the turret's FrontRange.
                int range = laserInfo.GetTotalFactOne(CRT_W_UP_ID, true);
                TurretRef.turretLook = TurretLookType.RotateInX_Y;
                TurretRef.offset = Vector3.zero;
                TurretRef.FrontRange = range;
                TurretRef.MaximumX = 10;
                InitGun();
                break;
            case 4: // spike
                TurretRef.turretLook = TurretLookType.RotateInX_Y;
                InitGun();
                break;
            case 5: // oil slip
                TurretRef.turretLook = TurretLookType.RotateInNullAxis;
                InitGun();
                break;
            case 6: // flame
                TurretRef.turretLook = TurretLookType.RotateInNullAxis;
                InitGun();
                break;
            case 7: // Missile
                TurretRef.turretLook = TurretLookType.RotateInY;
                InitGun();
                break;
            case 8: // cannon
                TurretRef.turretLook = TurretLookType.RotateInX_Y;
                InitGun();
                break;
            case 9: // ice washer
                TurretRef.turretLook = TurretLookType.RotateInX_Y;
                InitGun();
                break;
        }
    }

    private void HideWeapon()
    {
        if (ISWaitingWeaponsBox)
        {
            // A banked box arms a new weapon right away; IsInUse is cleared only after the new
            // weapon is set up.
            IsActivePower = false;

            if (currentWeapons != null)
            {
                currentWeapons.SetActive(false);
            }
            OnCarWeapon();

            SetMysterybox(false);

            IsInUse = false;
        }
        else
        {
            IsActivePower = false;
            IsInUse = false;
            if (currentWeapons != null)
            {
                currentWeapons.SetActive(false);
            }
        }
    }

    private void ActiveBtn()
    {
        // The AIController flag on the controller decides between the UI button and the AI
        // trigger; the player's icon comes from GetIconIndex.
        if (!GetComponent<RCC_CarControllerV3>().AIController)
        {
            GameEvent.instance.AttackButtonLogic(true, GetIconIndex(), CRT_W_ID);
        }
        else
        {
            ActiveWeaponForAI = true;
        }
    }

    private void DeactiveBtn()
    {
        if (!GetComponent<RCC_CarControllerV3>().AIController)
        {
            GameEvent.instance.AttackButtonLogic(false, 0, CRT_W_ID);
        }
        else
        {
            ActiveWeaponForAI = false;
        }
    }

    public void Shoot()
    {
        // Refuses to fire while the car's roll is between 90 and 270 degrees, which is upside
        // down.
        if (transform.localEulerAngles.z > 90f && transform.localEulerAngles.z < 270)
            return;

        IsInUse = true;
        // IsInUse and the use record are still set when the object is inactive and no coroutine
        // starts.
        if (gameObject.activeSelf)
            StartCoroutine(StartPowerUP(CRT_W_ID));

        UserRecord.SetWeaponsUse(CRT_W_ID);

        // Laser, flame and shield keep the button up until StartPowerUP ends and clears it; the
        // other weapons clear it at once.
        if (CRT_W_ID == 2 || CRT_W_ID == 6 || CRT_W_ID == 1)
            return;
        DeactiveBtn();
    }

    internal IEnumerator StartPowerUP(int Current_active_Weapon)
    {
        if (IsActivePower)
        {
            // Fact one means a duration for nitro, shield and flame, a shot count for mine, spike,
            // oil, missile, cannon and ice, and a range for the laser.
            info = (WeaponsInfo)Constant.WEAPONS_LIST[Current_active_Weapon];
            switch (Current_active_Weapon)
            {
                case 0: //nitro                    
                    _duration = info.GetTotalFactOne(CRT_W_UP_ID, true);
                    TurretRef.SetTrailTexture(CRT_W_UP_ID);
                    TurretRef.Nitros(_duration);
                    // Waits half a second past the nitro time before hiding the weapon.
                    delay = new WaitForSeconds(_duration + 0.5f);
                    yield return delay;
                    break;
                case 1: //shield  
                    FireSoundEffect(Current_active_Weapon, null);
                    if (isPlayer)
                        GameEvent.instance.IS_ATTACK_USED = true;
                    _duration = info.GetTotalFactOne(CRT_W_UP_ID, true);
                    TurretRef.Shields(_duration);
                    delay = new WaitForSeconds(_duration);
                    yield return delay;
                    break;
                case 2: // laser beam
                    _thiscar.isLaserAudio = true;
                    SoundManager.instance.PlayWeponLaser(_thiscar.audioLaser);

                    // The laser always lasts 7 seconds whatever its level, and _duration is set so
                    // the attack fill drains over the same time.
                    _duration = 7f;
                    if (isPlayer)
                        GameEvent.instance.IS_ATTACK_USED = true;
                    // Reuses an inactive pooled beam if there is one; otherwise Turret.Laser
                    // builds a new one from null, and it joins the pool.
                    if (GetPoolObject(_LaserLine) != null)
                    {
                        TurretRef.Laser(GetPoolObject(_LaserLine));
                        delay = new WaitForSeconds(7.0f);
                    }
                    else
                    {
                        GameObject objectLaser = TurretRef.Laser(null);
                        _LaserLine.Add(objectLaser);
                        delay = new WaitForSeconds(7.0f);
                    }
                    yield return delay;

                    SoundManager.instance.Stop3DSound(_thiscar.audioLaser);
                    _thiscar.isLaserAudio = false;
                    break;
                case 3: //mine                    
                    GameObject prefabMine = WeaponsList.instance.GetWeapon(CRT_W_ID, CRT_W_UP_ID);
                    GameObject mine = null;
                    _shotCount = info.GetTotalFactOne(CRT_W_UP_ID, true);

                    // Mines are not pooled: each shot creates a new instance at shootPointMine,
                    // and they are spaced 0.5 seconds apart.
                    for (int i = 0; i < _shotCount; i++)
                    {
                        mine = Instantiate(prefabMine, shootPointMine.transform.position, prefabMine.transform.rotation);
                        SetLandMineData(mine);

                        delay = new WaitForSeconds(0.5f);
                        yield return delay;
                    }
                    break;
                case 4: //spike
                    _shotCount = info.GetTotalFactOne(CRT_W_UP_ID, true);

                    // Each shot reuses an inactive pooled spike, or creates one and adds it to the
                    // pool, with 0.4 seconds between shots; missile, cannon and ice below follow
                    // the same pattern.
                    for (int i = 0; i < _shotCount; i++)
                    {
                        if (GetPoolObject(_Spikeball) != null)
                        {
                            GameObject SpikeObj = TurretRef.Spike(GetPoolObject(_Spikeball));
                            FireSoundEffect(Current_active_Weapon, SpikeObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                        else
                        {
                            GameObject SpikeObj = TurretRef.Spike(null);
                            FireSoundEffect(Current_active_Weapon, SpikeObj);
                            _Spikeball.Add(SpikeObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                    }
                    break;
                case 5: //oil slick
                    _shotCount = info.GetTotalFactOne(CRT_W_UP_ID, true);
                    TurretRef.OilDropEffect();
                    for (int i = 0; i < _shotCount; i++)
                    {
                        FireSoundEffect(Current_active_Weapon, null);
                        TurretRef.Oil();
                        // Spreads the drops over about 1.5 seconds, so 3 drops fall 0.5 seconds
                        // apart.
                        delay = new WaitForSeconds(1.5f / _shotCount);
                        yield return delay;
                    }
                    break;
                case 6: //flame thrower
                    _thiscar.isFlameAudio = true;
                    SoundManager.instance.PlayWeponFlameThrower(_thiscar.audioFlame);
                    if (isPlayer)
                        GameEvent.instance.IS_ATTACK_USED = true;
                    _duration = info.GetTotalFactOne(CRT_W_UP_ID, true);
                    // FlameThrower takes the zero-based level, one less than CRT_W_UP_ID.
                    TurretRef.FlameThrower(CRT_W_UP_ID - 1, _duration);
                    delay = new WaitForSeconds(_duration);
                    yield return delay;
                    SoundManager.instance.Stop3DSound(_thiscar.audioFlame);
                    _thiscar.isFlameAudio = false;
                    break;
                case 7: // missile
                    _shotCount = info.GetTotalFactOne(CRT_W_UP_ID, true);

                    for (int i = 0; i < _shotCount; i++)
                    {
                        if (GetPoolObject(_Missile) != null)
                        {
                            GameObject MissileObj = TurretRef.Missile(GetPoolObject(_Missile));
                            FireSoundEffect(Current_active_Weapon, MissileObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                        else
                        {
                            GameObject MissileObj = TurretRef.Missile(null);
                            FireSoundEffect(Current_active_Weapon, MissileObj);
                            _Missile.Add(MissileObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                    }
                    break;
                case 8: // cannon
                    _shotCount = info.GetTotalFactOne(CRT_W_UP_ID, true);

                    for (int i = 0; i < _shotCount; i++)
                    {
                        if (GetPoolObject(_CannonBall) != null)
                        {
                            GameObject CannonObj = TurretRef.Cannon(GetPoolObject(_CannonBall));
                            FireSoundEffect(Current_active_Weapon, CannonObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                        else
                        {
                            GameObject CannonObj = TurretRef.Cannon(null);
                            FireSoundEffect(Current_active_Weapon, CannonObj);
                            _CannonBall.Add(CannonObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                    }
                    break;
                case 9: // ice
                    _shotCount = info.GetTotalFactOne(CRT_W_UP_ID, true);

                    for (int i = 0; i < _shotCount; i++)
                    {
                        if (GetPoolObject(_Iceball) != null)
                        {
                            GameObject IceObj = TurretRef.IceBall(GetPoolObject(_Iceball));
                            FireSoundEffect(Current_active_Weapon, IceObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                        else
                        {
                            GameObject IceObj = TurretRef.IceBall(null);
                            FireSoundEffect(Current_active_Weapon, IceObj);
                            _Iceball.Add(IceObj);
                            delay = new WaitForSeconds(0.40f);
                            yield return delay;
                        }
                    }
                    break;
            }
            // Every weapon ends here; then DeactiveBtn clears the button, also when the weapon was
            // disarmed before firing.
            HideWeaponNow();
        }
        DeactiveBtn();
    }

    IEnumerator ActiveNitroForPlayer()
    {
        SoundManager.instance.StartNitro(_thiscar.audioNitro);
        GameEvent.instance.IS_NITRO_USED = true;
        // Player nitro always uses the saved nitro level, not CRT_W_UP_ID, and publishes its
        // duration to GameEvent.
        int nitroupgradeId = UserRecord.GetWeaponsCurrent(0);
        info = (WeaponsInfo)Constant.WEAPONS_LIST[0];
        _nitroduration = info.GetTotalFactOne(nitroupgradeId, true);
        GameEvent.instance.Nitroduration = _nitroduration;
        TurretRef.SetTrailTexture(nitroupgradeId);
        TurretRef.Nitros(_nitroduration);
        // IS_NITRO_USED stays true until 0.05 seconds after the nitro time.
        Nitrodelay = new WaitForSeconds(_nitroduration + 0.05f);
        yield return Nitrodelay;
        SoundManager.instance.Stop3DSound(_thiscar.audioNitro);
        GameEvent.instance.IS_NITRO_USED = false;
    }

    private void HideWeaponNow()
    {
        if (currentWeapons != null)
            iTween.ScaleTo(currentWeapons, Vector3.zero, DELAY);
        Invoke("HideWeapon", DELAY);        
        TurretRef.Turrent = null;
        TurretRef.TurretXtransform00 = null;
        TurretRef.TurretXtransform01 = null;
        TurretRef.TurretYtransform = null;
    }

    void SetLandMineData(GameObject mine)
    {
        info = (WeaponsInfo)Constant.WEAPONS_LIST[CRT_W_ID];
        // Mine damage comes from fact two at the current level.
        int damage = info.GetTotalFactTwo(CRT_W_UP_ID, true);
        mine.GetComponent<WeaponsLandMine>().SetDamage(damage, gameObject, isPlayer);
    }

    private void InitGun()
    {
        // The mine has no turret model, so it is the one weapon that keeps the previous turret
        // fields.
        if (CRT_W_ID != 3)
        {
            TurretRef.Turrent = weaponry.GetChild(CRT_W_ID).GetChild(CRT_W_UP_ID - 1);
            // The gun point must be child 1 of child 0 of the level model, and the projectile
            // prefab comes from WeaponsList.
            TurretRef.GunPoint = TurretRef.Turrent.GetChild(0).GetChild(1);
            TurretRef.projectile = WeaponsList.instance.GetWeapon(CRT_W_ID, CRT_W_UP_ID);
        }
    }

    internal void Resetweapon()
    {
        // On the first OnEnable, Start has not run yet, so Car is fetched here and isPlayer is
        // still false.
        if (_thiscar == null)
            _thiscar = GetComponent<Car>();

        IsActivePower = false;

        if (TurretRef != null && TurretRef.rend != null)
        {
            // Puts the default shader back on the turret renderers in case an effect swapped it.
            if (_thiscar.DefaultShader != null)
            {
                MeshRenderer[] renderers = TurretRef.rend;
                for (int i = 0; i < renderers.Length; i++)
                {
                    renderers[i].material.shader = _thiscar.DefaultShader;
                }
            }
        }
        // Cancels pending ActiveBtn and HideWeapon calls on this car, and Car's own invokes.
        _thiscar.CancelInvoke();
        CancelInvoke();
        _thiscar.UnFreezeOnReset();
        GetComponent<RCC_CarControllerV3>().StartEngineNow();
        ISWaitingWeaponsBox = false;
        IsInUse = false;
        SetMysterybox(false);
        // The player always resets nitro; an AI car resets nitro only if its weapon is nitro. Both
        // reset the shield or flame that may be running.
        if (isPlayer)
        {
            RCC_Camera.instanace.SetCameraView();
            TurretRef.NitroReset();
            GamePlayUI.instance.SetNitroAirEffect(false);
            if (TurretRef != null)
            {
                switch (CRT_W_ID)
                {
                    case 1:
                        TurretRef.ShieldsReset();
                        break;
                    case 6:
                        TurretRef.ResetFlame();
                        break;
                }
            }
        }
        else
        {
            if (TurretRef != null)
            {
                switch (CRT_W_ID)
                {
                    case 0:
                        TurretRef.NitroReset();
                        break;
                    case 1:
                        TurretRef.ShieldsReset();
                        break;
                    case 6:
                        TurretRef.ResetFlame();
                        break;
                }
            }
        }

        if (currentWeapons != null)
        {
            // Hides the model immediately, without a tween, and drops the turret references.
            currentWeapons.transform.localScale = Vector3.zero;
            currentWeapons.SetActive(false);
            currentWeapons = null;

            TurretRef.Turrent = null;
            TurretRef.TurretXtransform00 = null;
            TurretRef.TurretXtransform01 = null;
            TurretRef.TurretYtransform = null;
        }
        DeactiveBtn();

        //RESET OIL SLICK
        DecalDestroyer[] decals = FindObjectsOfType<DecalDestroyer>();
        foreach (DecalDestroyer item in decals)
        {
            // Oil decals are matched by parent name, so any car with the same GameObject name also
            // loses its decals.
            if (item.transform.parent.name == gameObject.name)
            {
                if (item != null)
                {
                    Destroy(item.gameObject);
                }
            }
        }

        if (TurretRef != null)
        {
            if (TurretRef.CameraPivot != null)
            {
                if (isPlayer)
                {
                    TurretRef.NitroEffectSet(TurretRef.CameraPivot, false, 0.1f);
                }
            }
        }
    }

    internal GameObject GetPoolObject(List<GameObject> pool)
    {
        // Returns the first object not active in the hierarchy, or null when the pool is empty or
        // every object is in use.
        for (int i = 0; i < pool.Count; i++)
        {
            if (!pool[i].activeInHierarchy)
                return pool[i];
        }
        return null;
    }

    /// <summary>
    /// Only shield, spike, oil, missile, cannon and ice have a sound here; the laser and flame
    /// start their own looping audio.
    /// </summary>
    void FireSoundEffect(int id, GameObject projectile)
    {
        switch (id)
        {
            case 1:
                SoundManager.instance.PlaySfx3D(gameObject, SoundManager.instance.WEP_SHIELD_ACTIVE);
                break;
            case 4:
                SoundManager.instance.PlaySfx3D(gameObject, SoundManager.instance.WEP_SPIKE_FIRE);
                break;
            case 5:
                SoundManager.instance.PlaySfx3D(gameObject, SoundManager.instance.WEP_OIL_SPIL_DROP);
                break;
            case 7:
                SoundManager.instance.PlaySfx3D(gameObject, SoundManager.instance.WEP_MISSILE_FIRE);
                break;
            case 8:
                SoundManager.instance.PlaySfx3D(gameObject, SoundManager.instance.WEP_CANNON_FIRE);
                break;
            case 9:
                SoundManager.instance.PlaySfx3D(gameObject, SoundManager.instance.WEP_FREEZE_FIRE);
                break;
        }
    }

    internal void PlayerNitroActive()
    {
        if (isPlayer)
        {
            Transform nitroPivot = weaponry.GetChild(0);
            //Disable Nitro trial
            for (int i = 0; i < weaponry.GetChild(0).childCount; i++)
            {
                nitroPivot.GetChild(i).GetComponent<MeshRenderer>().enabled = false;
            }

            int nitroupgradeId = UserRecord.GetWeaponsCurrent(0);
            // The saved level must be 1 to 3, since the child index is level minus one.
            Transform nitro = nitroPivot.GetChild(nitroupgradeId - 1);
            nitro.gameObject.SetActive(true);
            TurretRef.PlayerGunpoint = nitro.GetChild(0).GetChild(1);

            StartCoroutine(ActiveNitroForPlayer());
        }
    }

    public int GetIconIndex()
    {
        // Each weapon has three icons, so index = id × 3 + level − 1; for example, cannon 8 at
        // level 2 gives 25. A level outside 1 to 3 gives 0.
        int index = 0;
        switch (CRT_W_UP_ID)
        {
            case 1:
                index = CRT_W_ID * 3;
                break;
            case 2:
                index = CRT_W_ID * 3 + 1;
                break;
            case 3:
                index = CRT_W_ID * 3 + 2;
                break;
        }
        return index;
    }

    private void SetMysterybox(bool state)
    {
        // The flag and the banked box's visible mesh and collider on its first child always change
        // together.
        ISWaitingWeaponsBox = state;
        Transform box = WaitingWeaponsBox.transform.GetChild(0);
        box.GetComponent<MeshRenderer>().enabled = state;
        box.GetComponent<BoxCollider>().enabled = state;
    }
}
