// Stand-in for iTween (the tweening package): each tween sets its end value at once.
using UnityEngine;

public static class iTween
{
    public enum EaseType { easeOutExpo }

    public static class Defaults
    {
        public static EaseType easeType = EaseType.easeOutExpo;
    }

    public static void ScaleTo(GameObject target, Vector3 scale, float time)
    {
        target.transform.localScale = scale;
    }

    public static void MoveTo(GameObject target, Vector3 position, float time)
    {
        target.transform.position = position;
    }
}
