using UnityEngine;

public class StaticCoroutine : MonoBehaviour {

	//instance refers to the singular instance of this class
	public static StaticCoroutine g_instance=null;
		
	void Awake()
	{
		// The most recent StaticCoroutine to wake becomes g_instance, and it is never cleared when
		// destroyed.
		g_instance = gameObject.GetComponent<StaticCoroutine>();
	}
		
	// Use this for initialization
	void Start () {
	
	}
	
	// Update is called once per frame
	void Update () {
	
	}
}
