// Stand-in for the NGUI plug-in (2.x): the component that stretches its object to the screen. There
// is no screen to fit here, so it only is switched on and off.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
}
