using UnityEngine;

// The game's sounds: one AudioSource (with its clip) for each sound, set in the splash and kept through
// DontDestroyOnLoad. Sound effects play at the volume of UserRecord's SOUND setting and not at all when it is 0;
// the music at the MUSIC setting: the race music while COUNT is 1 (GameEvent), the menu music while it is 2 (Home).
public class SoundManager : MonoBehaviour
{
    public static SoundManager instance;
    public static int COUNT;

    public AudioSource BGM_MENU, BGM_RACE;
    public AudioSource SFX_BTN, SFX_MYSTERY_BOX, LEVEL_UP;
    public AudioSource WEP_DRAW_ERROR, WEP_DRAW_SUCCESS, WEP_HURDLE_PLACE, WEP_ITEM_BUY_UPGRADE;
    public AudioSource WEP_RACE_WON, WEP_RACE_LOSS, WEP_TERMINATE_SESSION;
    public AudioSource WEP_LASER_LOOP, WEP_FLAME_LOOP, WEP_NITRO, WEP_SHIELD_ACTIVE;
    public AudioSource WEP_SPIKE_FIRE, WEP_SPIKE_BLAST, WEP_OIL_SPIL_DROP, WEP_MISSILE_FIRE, WEP_MISSILE_BLAST;
    public AudioSource WEP_CANNON_FIRE, WEP_CANNON_BLAST, WEP_FREEZE_FIRE, WEP_MINE_DROP, WEP_MINE_BLAST;
    public AudioSource WEP_BULLET_FIRE, WEP_BULLET_HIT, WEP_CATA_FIRE, WEP_CATA_HIT, WEP_HAMMER_HIT, WEP_PEN_HIT;
    public AudioSource WEP_ROTATE_LOG, WEP_WOODEN_LOG_HIT, WEP_WOODEN_BOX_HIT, WEP_WOODEN_BARREL_HIT, WEP_SPRING_HIT;

    private const string SOURCE_3D = "Sound3D";

    void Awake()
    {
        if (instance != null && instance != this)
        {
            Destroy(gameObject);
            return;
        }
        instance = this;
        DontDestroyOnLoad(gameObject);
    }

    // the music of the current scene (COUNT); false keeps it going when it already plays
    public void PlayBGM(bool restart)
    {
        AudioSource music = Music();
        AudioSource other = music == BGM_RACE ? BGM_MENU : BGM_RACE;
        other.Stop();
        if (restart)
        {
            music.Stop();
        }
        SetMusic();
    }

    public void SetMusic()
    {
        AudioSource music = Music();
        music.volume = UserRecord.GetMusic();
        if (music.volume <= 0f)
        {
            music.Stop();
        }
        else if (!music.isPlaying)
        {
            music.Play();
        }
    }

    AudioSource Music()
    {
        return COUNT == 1 ? BGM_RACE : BGM_MENU;
    }

    // a 2-D sound: heard the same wherever it comes from
    public void PlaySfx(AudioSource sfx)
    {
        if (UserRecord.GetSound() <= 0f)
        {
            return;
        }
        sfx.volume = UserRecord.GetSound();
        sfx.Play();
    }

    // a sound from a car: 2-D for the player's own car, else at the car
    public void PlaySfx3D(GameObject car, AudioSource sfx)
    {
        Car tempCar = car.GetComponent<Car>();
        if (tempCar != null && tempCar.isPlayer)
        {
            PlaySfx(sfx);
        }
        else
        {
            Play3DSound(car, sfx);
        }
    }

    // a hit between cars: heard only when the player's car is the one hit or the shooter
    public void PlaySfxPlayer(bool isPlayerHit, bool isPlayerShooter, AudioSource sfx)
    {
        if (isPlayerHit || isPlayerShooter)
        {
            PlaySfx(sfx);
        }
    }

    // a sound at an object: its clip on the object's own 3-D source (a child "Sound3D")
    public void Play3DSound(GameObject target, AudioSource sfx)
    {
        PlayOn(Source3D(target), sfx, false);
    }

    // a sound at an object that goes on until its source stops
    public void Play3DSoundLoop(GameObject target, AudioSource sfx)
    {
        PlayOn(Source3D(target), sfx, true);
    }

    // on a car's own sources (Car.audioLaser, audioFlame, audioNitro): the weapon's loop until Stop3DSound
    public void PlayWeponLaser(AudioSource carSource)
    {
        PlayOn(carSource, WEP_LASER_LOOP, true);
    }

    public void PlayWeponFlameThrower(AudioSource carSource)
    {
        PlayOn(carSource, WEP_FLAME_LOOP, true);
    }

    public void StartNitro(AudioSource carSource)
    {
        PlayOn(carSource, WEP_NITRO, true);
    }

    public void Stop3DSound(AudioSource carSource)
    {
        carSource.Stop();
    }

    void PlayOn(AudioSource source, AudioSource sfx, bool loop)
    {
        if (UserRecord.GetSound() <= 0f)
        {
            return;
        }
        source.clip = sfx.clip;
        source.loop = loop;
        source.volume = UserRecord.GetSound();
        source.Play();
    }

    AudioSource Source3D(GameObject target)
    {
        Transform holder = target.transform.Find(SOURCE_3D);
        if (holder == null)
        {
            holder = new GameObject(SOURCE_3D).transform;
            holder.SetParent(target.transform, false);
            AudioSource source = holder.gameObject.AddComponent<AudioSource>();
            source.spatialBlend = 1f; // heard at the object, as its name says
            return source;
        }
        return holder.GetComponent<AudioSource>();
    }
}
