// The PreDesignTrack scene.
using UnityEngine;

public static partial class Scenes
{
    static void PreDesignTrack()
    {
        Host.Errors.Add("Scene 'PreDesignTrack' has no builder yet.");
    }
}
