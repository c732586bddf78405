/*
 * Sends three GET requests to a fixed URL from a coroutine, one second apart, and logs each
 * response status or exception.
 */
using UnityEngine;
using HTTP;
using System.Collections;
public class KeepAliveExample : MonoBehaviour {
	
	void Start () {
		StartCoroutine( TestKeepAlive() );
	}

	void OnGUI(){
		// Each press starts another run and does not stop any earlier one.
		if( GUILayout.Button("Restart")  ) Start();
	}

	IEnumerator TestKeepAlive(){
		for( int i = 0; i < 3; i ++ ){
			var r = new Request("GET","http://google.com/" );
			yield return r.Send();
			if( r.exception == null ) Debug.Log( r.response.status );
			else Debug.LogError( r.exception );
			yield return new WaitForSeconds( 1 );
		}
	}
}
