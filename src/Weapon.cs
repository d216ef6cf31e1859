using UnityEngine;

namespace Weaponry
{
    public abstract class Weapon : MonoBehaviour
    {
        public Transform GunPoint;

        #region Weapon Common Method for All Weapon

        //Using To make Clamp on Euler angle
        public static Quaternion ClampRotationAroundXAxis(Quaternion q, float MinimumX, float MaximumX)
        {
            // Dividing by w leaves q.x as tan(angle/2); w near zero (about 180 degrees) gives
            // infinite parts.
            q.x /= q.w;
            q.y /= q.w;
            q.z /= q.w;
            q.w = 1.0f;

            // Example: 90 degrees about X is (0.7071, 0, 0, 0.7071), so x becomes 1, atan gives
            // 45, doubled 90.
            float angleX = 2.0f * Mathf.Rad2Deg * Mathf.Atan(q.x);

            angleX = Mathf.Clamp(angleX, MinimumX, MaximumX);

            // Clamped at 60, x becomes tan(30 degrees), about 0.577; the returned quaternion is
            // not unit length.
            q.x = Mathf.Tan(0.5f * Mathf.Deg2Rad * angleX);

            return q;
        }

        //Using To make Clamp on Euler angle
        public static Quaternion ClampRotationAroundYAxis(Quaternion q, float MinimumY, float MaximumY)
        {
            q.x /= q.w;
            q.y /= q.w;
            q.z /= q.w;
            q.w = 1.0f;

            float angleY = 2.0f * Mathf.Rad2Deg * Mathf.Atan(q.y);

            angleY = Mathf.Clamp(angleY, MinimumY, MaximumY);

            q.y = Mathf.Tan(0.5f * Mathf.Deg2Rad * angleY);

            return q;
        }

        //Using To make Clamp on Euler angle
        public static Quaternion ClampRotationAroundX_ZAxis(Quaternion q, float MinimumX, float MaximumX, float MinimumZ, float MaximumZ)
        {
            q.x /= q.w;
            q.y /= q.w;
            q.z /= q.w;
            q.w = 1.0f;

            float angleX = 2.0f * Mathf.Rad2Deg * Mathf.Atan(q.x);
            // Same half-angle tangent as X; each axis is clamped independently.
            float angleZ = 2.0f * Mathf.Rad2Deg * Mathf.Atan(q.z);

            angleX = Mathf.Clamp(angleX, MinimumX, MaximumX);
            angleZ = Mathf.Clamp(angleZ, MinimumZ, MaximumZ);

            q.x = Mathf.Tan(0.5f * Mathf.Deg2Rad * angleX);
            q.z = Mathf.Tan(0.5f * Mathf.Deg2Rad * angleZ);

            return q;
        }

        //It's Calculating x axis and y axis velocity and return Total velocity
        public static float Getvelocity(float speed, float Angle)
        {
            //calculate x axis velocity
            float velocityX = speed * Mathf.Cos(Angle);

            //calculate y axis velocity
            float velocityY = speed * Mathf.Sin(Angle) - Mathf.Abs(Physics.gravity.y) * 0.2f;

            //calculate total velocity
            return Mathf.Sqrt(velocityX * velocityX + velocityY * velocityY);
        }

        //It's Calculate Angle
        public static float GetAngle(Vector3 startPos, Vector3 endPos, float Velocity)
        {
            //Acceleration due to gravity
            float gravity = Mathf.Abs(Physics.gravity.y);
            //the distance between the two entities
            float distance = Vector3.Distance(startPos, endPos);

            float velocitySquared = Velocity * Velocity;

            // This is sin(2θ) from the range formula R = v²·sin(2θ)/g. Example: g 9.81, distance
            // 10, speed 20 gives 0.245.
            var theta = (gravity * distance) / (velocitySquared);

            var x_value = 0f;
            // A target out of range gets the 45 degree maximum-range angle. Zero speed and zero
            // distance give NaN, which passes here.
            if (theta > 1.0f) //asin is only defined up to 1.0f, so use the maximum value
                x_value = Mathf.Asin(1.0f);
            else
                x_value = Mathf.Asin(theta);

            // Result is in radians. Example above: asin 0.2477, halved 0.1238, about 7.1 degrees.
            return 0.5f * x_value;
        }

        //It's Deactive bullet
        public static void DeactiveObject(GameObject obj)
        {
            obj.SetActive(false);
        }
        #endregion

        #region Commen Method Created for All Call 
        public AudioClip MakeSubclip(AudioClip clip, float start, float stop)
        {
            /* Create a new audio clip */
            int frequency = clip.frequency;
            float timeLength = stop - start;
            // Samples per channel, truncated. Example: 44100 Hz, 1 to 1.5 s gives 22050, stereo
            // buffer 44100 floats.
            int samplesLength = (int)(frequency * timeLength);
            AudioClip newClip = AudioClip.Create(clip.name + "-sub", samplesLength, clip.channels, frequency, false);
            /* Create a temporary buffer for the samples */
            float[] data = new float[samplesLength * clip.channels];
            /* Get the data from the original clip */
            clip.GetData(data, (int)(frequency * start));
            /* Transfer the data to the new clip */
            newClip.SetData(data, 0);
            /* Return the sub clip */
            return newClip;
        }

        public void NitroEffectSet(Transform pivot, bool state, float shakevalue)
        {
            // Adds CameraShake when missing, so NitroEffectOn always finds one.
            if (pivot.GetComponent<CameraShake>() == null)
            {
                pivot.gameObject.AddComponent<CameraShake>();
                pivot.GetComponent<CameraShake>().NitroEffectOn(pivot, state, shakevalue);
            }
            else
            {
                pivot.GetComponent<CameraShake>().NitroEffectOn(pivot, state, shakevalue);
            }
        }

        //Making Hitting reaction for collider object
        public static void EffectOnHit(Rigidbody Rb, float Force, Vector3 pos)
        {
            // Force is scaled by mass so every body gets the same push; radius 5, upward modifier
            // 10.
            Rb.AddExplosionForce(Rb.mass * Force, pos, 5f, 10f);
        }

        //It's chagne Bodywork 
        public static void CarBodyActiveDeactive(MeshRenderer[] carbody, MeshRenderer tyreRendfleft, MeshRenderer tyreRendfright, MeshRenderer tyreRendRleft, MeshRenderer tyreRendRright, bool State)
        {
            // Only renderers are toggled; colliders and physics on the car keep running.
            for (int i = 0; i < carbody.Length; i++)
            {
                carbody[i].enabled = State;
            }
            tyreRendfleft.enabled = State;
            tyreRendfright.enabled = State;
            tyreRendRleft.enabled = State;
            tyreRendRright.enabled = State;
        }
        #endregion
    }
}
