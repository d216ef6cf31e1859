// The Shop scene.
using UnityEngine;

public static partial class Scenes
{
    static void Shop()
    {
        Host.Errors.Add("Scene 'Shop' has no builder yet.");
    }
}
