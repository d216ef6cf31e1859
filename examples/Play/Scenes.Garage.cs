// The Garage scene.
using UnityEngine;

public static partial class Scenes
{
    static void Garage()
    {
        Host.Errors.Add("Scene 'Garage' has no builder yet.");
    }
}
