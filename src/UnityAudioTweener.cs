/*
 * Fades an AudioSource to silence with iTween and stops it when the fade ends.
 * FadeOutAndStopOnComplete starts a linear volume tween, and iTween later calls
 * OnAudioFadeComplete on this GameObject, passing back the same source so that it can be stopped.
 */
using UnityEngine;
using PrilaTro;
using System.Collections;

public class UnityAudioTweener : MonoBehaviour
{
	public void OnAudioFadeComplete(AudioSource _audioSource)
	{
		DebugLabel.Log("OnAudioFadeComplete");

        if (_audioSource != null && _audioSource.clip != null)
        {
            _audioSource.Stop();
        }
	}
	
	public void FadeOutAndStopOnComplete(AudioSource _audioSource, float _fadeTime)
	{
		// Any iTween on the source's GameObject, audio or not, makes this call return at once, so
		// a second fade request is dropped rather than stacked.
		if(_audioSource.GetComponent<iTween>() != null)
		{
			return;
		}
		Hashtable tweenArgs = new Hashtable();
		tweenArgs.Add("audiosource", _audioSource);
		tweenArgs.Add("volume", 0.0f);
		tweenArgs.Add("pitch", 1.0f);
		tweenArgs.Add("time", _fadeTime);
		tweenArgs.Add("delay", 0.0f);
		tweenArgs.Add("easetype", iTween.EaseType.linear);
		tweenArgs.Add("looptype", iTween.LoopType.none);
		// The completion message goes to this component's GameObject, so this component must still
		// exist when the fade ends.
		tweenArgs.Add("oncomplete", "OnAudioFadeComplete");
		tweenArgs.Add("oncompletetarget", gameObject);
		tweenArgs.Add("oncompleteparams", _audioSource);
		iTween.AudioTo(_audioSource.gameObject, tweenArgs);
	}
	
	// Use this for initialization
	void Start ()
	{
		
	}
	
	// Update is called once per frame
	void Update ()
	{
		
	}
}
