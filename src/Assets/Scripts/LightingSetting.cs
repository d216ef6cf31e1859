/*
 * Sets the scene's ambient lighting, the color of the Light on this object and this object's
 * rotation once in Awake, based on the current arena. In game mode 2 the arena comes from
 * Constant.ARENA; otherwise it comes from the value saved in UserRecord. Each arena from 0 to 4
 * reads its colors from its own inspector array. Any other arena value leaves lighting as it was.
 */
using UnityEngine;
public class LightingSetting : MonoBehaviour
{
    /// <summary>
    /// Trilight arenas read four colors in the order sky, equator, ground, then light, so those
    /// arrays need at least four entries.
    /// </summary>
    public Color[] clrOne;
    public Color[] clrTwo;
    public Color[] clrThree;
    public Color[] clrFour;
    public Color[] clrFive;
    void Awake()
    {
        int arena = 0;
        if (Constant.GAME_MODE == 2)
        {
            arena = Constant.ARENA;
        }
        else
        {
            arena = UserRecord.GetArena();
        }

        // Arena 1 uses Flat ambient, which takes only the sky color, so clrTwo holds just the
        // ambient color at 0 and the light color at 1.
        switch (arena)
        {
            case 0:
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Trilight;
                RenderSettings.ambientSkyColor = clrOne[0];
                RenderSettings.ambientEquatorColor = clrOne[1];
                RenderSettings.ambientGroundColor = clrOne[2];
                // Requires a Light component on this same GameObject.
                GetComponent<Light>().color = clrOne[3];
                transform.rotation = Quaternion.Euler(new Vector3(50f, -30, 0));
                break;
            case 1:
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Flat;
                RenderSettings.ambientSkyColor = clrTwo[0];
                GetComponent<Light>().color = clrTwo[1];
                transform.rotation = Quaternion.Euler(new Vector3(83f, 768f, 620f));
                break;
            case 2:
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Trilight;
                RenderSettings.ambientSkyColor = clrThree[0];
                RenderSettings.ambientEquatorColor = clrThree[1];
                RenderSettings.ambientGroundColor = clrThree[2];
                GetComponent<Light>().color = clrThree[3];
                transform.rotation = Quaternion.Euler(new Vector3(85f, 731f, 601f));
                break;
            case 3:
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Trilight;
                RenderSettings.ambientSkyColor = clrFour[0];
                RenderSettings.ambientEquatorColor = clrFour[1];
                RenderSettings.ambientGroundColor = clrFour[2];
                GetComponent<Light>().color = clrFour[3];
                transform.rotation = Quaternion.Euler(new Vector3(102f, 849f, 601f));
                break;
            case 4:
                RenderSettings.ambientMode = UnityEngine.Rendering.AmbientMode.Trilight;
                RenderSettings.ambientSkyColor = clrFive[0];
                RenderSettings.ambientEquatorColor = clrFive[1];
                RenderSettings.ambientGroundColor = clrFive[2];
                GetComponent<Light>().color = clrFive[3];
                transform.rotation = Quaternion.Euler(new Vector3(95f, -347f, 601f));
                break;
        }
    }

    void Update()
    {

    }
}
