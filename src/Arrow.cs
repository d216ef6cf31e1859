// On a navigation arrow of the race track: scrolls its texture so the arrows seem to run along the way.
using UnityEngine;

public class Arrow : MonoBehaviour
{
    private const float SCROLL_SPEED = 1f;
    private Material arrowMaterial;

    void Start()
    {
        arrowMaterial = GetComponent<MeshRenderer>().material;
    }

    void Update()
    {
        Vector2 offset = arrowMaterial.mainTextureOffset;
        offset.y = Mathf.Repeat(offset.y - Time.deltaTime * SCROLL_SPEED, 1f);
        arrowMaterial.mainTextureOffset = offset;
    }
}
