/*
 * Swaps a road material's texture while this camera renders, so the minimap shows different road
 * textures; Awake picks which arena's material and textures to use.
 */
using UnityEngine;

public class MiniMap : MonoBehaviour {

    public Transform MiniMapTarget;
    public Material[] tempRoad;
    public Texture[] mainTexture, tempTexture;
    int INDEX;
    float HIT = 0.2f;

    void Awake() {

        if (Constant.GAME_MODE == 2)
            INDEX = Constant.ARENA;
        else
            INDEX = UserRecord.GetArena();
    }

    void OnPreRender() {
        tempRoad[INDEX].mainTexture = tempTexture[INDEX];
    }

    void OnPostRender() {
        // Restores the main texture after this camera finishes, so other cameras draw the normal
        // road.
        tempRoad[INDEX].mainTexture = mainTexture[INDEX];
    }
}
