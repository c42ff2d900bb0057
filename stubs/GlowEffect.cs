// Stand-in for the GlowEffect image effect on the game's cameras: only switched on and off, nothing is drawn.
using UnityEngine;

public class GlowEffect : MonoBehaviour
{
}
