// The GamePlay scene.
using UnityEngine;

public static partial class Scenes
{
    static void GamePlay()
    {
        Host.Errors.Add("Scene 'GamePlay' has no builder yet.");
    }
}
