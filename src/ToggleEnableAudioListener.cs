using UnityEngine;
using PrilaTro;

public class ToggleEnableAudioListener : MonoBehaviour
{
	/// <summary>
	/// Defaults to Q unless changed in the inspector.
	/// </summary>
	public KeyCode toggleKey = KeyCode.Q;
	
	private AudioListener m_myAudioListener;
	
	// Use this for initialization
	void Start () {
		// An AudioListener must be on the same GameObject, because Update uses it without a check.
		m_myAudioListener = this.GetComponent<AudioListener>();
		
	}
	
	// Update is called once per frame
	void Update () {
	
		if (Input.GetKeyUp(toggleKey))
		{
			m_myAudioListener.enabled = !m_myAudioListener.enabled; // makes sure the next click is the opposite state
			DebugLabel.Log("m_myAudioListener.enabled: " + m_myAudioListener.enabled.ToString());
		}
	}
}
