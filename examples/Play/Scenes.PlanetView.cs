// The PlanetView scene.
using UnityEngine;

public static partial class Scenes
{
    static void PlanetView()
    {
        Host.Errors.Add("Scene 'PlanetView' has no builder yet.");
    }
}
