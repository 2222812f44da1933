// Stand-in for the NGUI plug-in (2.x): stretches its object to the screen.
using UnityEngine;

public class UIStretch : MonoBehaviour
{
}
