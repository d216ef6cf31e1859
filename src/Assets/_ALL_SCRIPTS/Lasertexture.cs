using UnityEngine;

// A laser's texture part: Offroad_laser only keeps a list of them and scrolls the laser textures itself.
public class Lasertexture : MonoBehaviour
{
}
