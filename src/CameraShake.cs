// On the player's camera pivot: a short kick back when the player fires (RecoilEffect) and a steady
// shake while the nitro is on (NitroEffectOn); the pivot goes back to its rest place after.
using UnityEngine;

public class CameraShake : MonoBehaviour
{
    private const float RECOIL_DISTANCE = 0.15f;
    private const float RECOIL_TIME = 0.15f;
    private const float SHAKE_SPEED = 40f;

    private Transform pivot;
    private Vector3 restPosition;
    private bool isMoving;
    private float recoilTimer;
    private bool isNitro;
    private float shakeValue;

    public void RecoilEffect(Transform pivot)
    {
        Begin(pivot);
        recoilTimer = RECOIL_TIME;
    }

    public void NitroEffectOn(Transform pivot, bool state, float shakevalue)
    {
        Begin(pivot);
        isNitro = state;
        shakeValue = shakevalue;
    }

    private void Begin(Transform pivot)
    {
        if (!isMoving || this.pivot != pivot)
        {
            this.pivot = pivot;
            restPosition = pivot.localPosition;
            isMoving = true;
        }
    }

    void LateUpdate()
    {
        if (!isMoving)
        {
            return;
        }
        if (recoilTimer <= 0f && !isNitro)
        {
            pivot.localPosition = restPosition;
            isMoving = false;
            return;
        }
        Vector3 offset = Vector3.zero;
        if (recoilTimer > 0f)
        {
            offset += Vector3.back * RECOIL_DISTANCE * (recoilTimer / RECOIL_TIME);
            recoilTimer -= Time.deltaTime;
        }
        if (isNitro)
        {
            float t = Time.time * SHAKE_SPEED;
            offset += new Vector3(Mathf.Sin(t), Mathf.Cos(t * 1.3f), 0f) * shakeValue;
        }
        pivot.localPosition = restPosition + offset;
    }
}
