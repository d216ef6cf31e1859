/*
 * Handles a dropped mine. SetDamage stores damage and owner, and Init caches components and makes
 * the box collider solid after 0.2 s so the mine can land. Hitting an object named Road or Bridge
 * freezes the mine, makes its collider a trigger again and arms it. Once armed, a CAR-tagged
 * collider whose Car is neither invincible nor finished gets one blast, push and damage hit, and
 * the mine destroys itself. The mine also scrolls its effect texture and is destroyed when a race
 * finishes.
 */
using UnityEngine;

public class WeaponsLandMine : MonoBehaviour
{

    public GameObject prefabBlast;

    float damageCount; //Weapon damage value

    Transform effect;

    Vector2 uvAnimationRate;
    string textureName;

    Vector2 uvOffset;

    GameObject PlayerCar;

    bool IsMineActive;
    bool IsDamageGiven;

    Renderer rend;
    BoxCollider thisColider;
    Rigidbody thisrigidbody;


    bool isPlayer;

    #region ForStandardInitial

    private void OnEnable()
    {
        // Unsubscribing in OnDisable keeps a destroyed mine from being called when the race ends.
        Car._RaceFinish += MineDestroy;
    }
    private void OnDisable()
    {
        Car._RaceFinish -= MineDestroy;
    }

    internal void SetDamage(float damage, GameObject _Player, bool _isPlayer)
    {
        damageCount = damage;
        PlayerCar = _Player;
        isPlayer = _isPlayer;
        Init();
    }

    void Init()
    {
        IsMineActive = false;
        IsDamageGiven = false;
        effect = transform.GetChild(0);
        uvAnimationRate = new Vector2(0.0f, 0.5f);
        textureName = "_MainTex";
        uvOffset = Vector2.zero;
        thisColider = GetComponent<BoxCollider>();
        thisrigidbody = GetComponent<Rigidbody>();
        Invoke("TriggerOff", 0.2f);
    }

    void TriggerOff()
    {
        thisColider.isTrigger = false;
    }
    #endregion

    private void OnCollisionEnter(Collision collision)
    {
        // Every collision shrinks the effect to 0.03 on each axis, even one that does not arm the
        // mine.
        effect.localScale = new Vector3(0.03f, 0.03f, 0.03f);

        string hitName = collision.transform.name;

        if (hitName == "Road" || hitName == "Bridge")
        {
            thisColider.isTrigger = true;
            thisrigidbody.constraints = RigidbodyConstraints.FreezePosition | RigidbodyConstraints.FreezeRotation;
            IsMineActive = true;
            SoundManager.instance.Play3DSound(this.gameObject, SoundManager.instance.WEP_MINE_DROP);
        }
    }

    void OnTriggerEnter(Collider other)
    {
        if (!IsMineActive) return;


        if (other.transform.tag == "CAR")
        {
            // The CAR-tagged collider sits two levels below the Car component.
            Car car = other.transform.parent.parent.GetComponent<Car>();

            if (car != null)
            {
                if (!car.Invincible && !car.raceFinish) //Check for targeted car is Invinsible or Not
                {
                    if (!IsDamageGiven)
                    {
                        SoundManager.instance.Play3DSound(this.gameObject, SoundManager.instance.WEP_MINE_BLAST);
                        IsDamageGiven = true; //Making flase for hurt only once

                        Blast();
                        MineDestroy();
                        Weaponry.Weapon.EffectOnHit(car.rigidBody, 100f, other.ClosestPointOnBounds(transform.position));
                        car.TakeDamage(damageCount, PlayerCar, PlayerCar.GetComponent<Car>().isPlayer, true);
                    }
                }
            }
        }
    }

    void Blast()
    {
        GameObject blast = Instantiate(prefabBlast, new Vector3(transform.position.x, transform.position.y + 2, transform.position.z), Quaternion.identity);
        Destroy(blast, 3);
    }

    void LateUpdate()
    {
        // The offset grows by 0.5 per second on V only, so after 2 s it is (0, 1).
        uvOffset += (uvAnimationRate * Time.deltaTime);

        rend = effect.GetComponent<Renderer>();

        if (rend.enabled)
        {
            rend.sharedMaterial.SetTextureOffset(textureName, uvOffset);
        }
    }

    void MineDestroy()
    {
        Destroy(this.gameObject);
    }
}
