using UnityEngine;

public class ToggleDebugLabel : MonoBehaviour
{
	public KeyCode toggleKey;
	
	public UIPanel uiPanel;
	
	// Use this for initialization
	void Start () {
		
	}
	
	// Update is called once per frame
	void Update () {
	
		// GetKeyUp fires once per release, so holding the key flips the panel only once.
		if (Input.GetKeyUp(toggleKey))
		{
			uiPanel.enabled = !uiPanel.enabled; // makes sure the next click is the opposite state
		}
	}
}
