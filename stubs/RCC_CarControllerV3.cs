// Stand-in for the vehicle script of the Realistic Car Controller asset: no driving here; the
// game only switches it off.
using UnityEngine;

public class RCC_CarControllerV3 : MonoBehaviour {
}
