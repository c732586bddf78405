// Stand-in for NGUI's UIPanel: a behaviour whose enabled flag shows or hides the widgets under it.
// Nothing is drawn here; the flag is kept for the code that toggles it.
using UnityEngine;

public class UIPanel : MonoBehaviour
{
}
