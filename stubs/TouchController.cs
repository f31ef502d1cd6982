// Stand-in for the CF-Realistic rig's touch controller, an outside asset: switched on and off.
using UnityEngine;

public class TouchController : MonoBehaviour {
}
