// Stand-in for 2D Toolkit's tk2dUIBaseDemoController (Unikron Software), the base of the game's CountDown, which
// uses nothing of it beyond MonoBehaviour.
using UnityEngine;

public class tk2dUIBaseDemoController : MonoBehaviour
{
}
