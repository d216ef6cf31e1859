// The DrawPath scene.
using UnityEngine;

public static partial class Scenes
{
    static void DrawPath()
    {
        Host.Errors.Add("Scene 'DrawPath' has no builder yet.");
    }
}
