// Stand-in for the iTween tweening plug-in (AudioTo: fades an AudioSource's volume and pitch over time).
using System.Collections;
using UnityEngine;

/// <summary>
/// A tween is a component on the tweened GameObject: it steps every Update by Time.deltaTime,
/// waits out its delay, moves volume and pitch from where they stood to the targets over its time,
/// then sends its oncomplete message and removes itself. A new audio tween on a GameObject
/// replaces the one running there.
/// </summary>
public class iTween : MonoBehaviour
{
    /// <summary>
    /// Only linear and easeOutExpo exist here; the public iTween also offers many other ease types,
    /// such as easeInQuad, spring and bounce.
    /// </summary>
    public enum EaseType
    {
        easeOutExpo,
        linear,
    }

    /// <summary>
    /// The public plug-in also has loop and pingPong; here no tween repeats.
    /// </summary>
    public enum LoopType
    {
        none,
    }

    private AudioSource audioSource;
    private float? targetVolume;
    private float? targetPitch;
    private float startVolume;
    private float startPitch;
    private float time;
    private float delay;
    private float runningTime;
    private bool started;
    private bool stopped;
    private EaseType easeType;
    private string onComplete;
    private GameObject onCompleteTarget;
    private object onCompleteParams;

    public static void AudioTo(GameObject target, float volume, float pitch, float time)
    {
        Hashtable args = new Hashtable();
        args["volume"] = volume;
        args["pitch"] = pitch;
        args["time"] = time;
        AudioTo(target, args);
    }

    /// <summary>
    /// Only audiosource, volume, pitch, time, delay, easetype, oncomplete, oncompletetarget and
    /// oncompleteparams are read. Other keys the public iTween accepts, such as looptype, speed,
    /// onstart or onupdate, are ignored.
    /// </summary>
    public static void AudioTo(GameObject target, Hashtable args)
    {
        iTween running = target.GetComponent<iTween>();
        if (running != null)
        {
            running.stopped = true;
            Destroy(running);
        }

        iTween tween = target.AddComponent<iTween>();
        tween.audioSource = args.Contains("audiosource") ? (AudioSource)args["audiosource"] : target.GetComponent<AudioSource>();
        tween.targetVolume = args.Contains("volume") ? (float?)System.Convert.ToSingle(args["volume"]) : null;
        tween.targetPitch = args.Contains("pitch") ? (float?)System.Convert.ToSingle(args["pitch"]) : null;
        tween.time = args.Contains("time") ? System.Convert.ToSingle(args["time"]) : 1f;
        tween.delay = args.Contains("delay") ? System.Convert.ToSingle(args["delay"]) : 0f;
        tween.easeType = args.Contains("easetype") ? (EaseType)args["easetype"] : EaseType.easeOutExpo;
        tween.onComplete = args.Contains("oncomplete") ? (string)args["oncomplete"] : null;
        tween.onCompleteTarget = args.Contains("oncompletetarget") ? (GameObject)args["oncompletetarget"] : target;
        tween.onCompleteParams = args.Contains("oncompleteparams") ? args["oncompleteparams"] : null;
    }

    void Update()
    {
        if (stopped)
        {
            return;
        }
        if (delay > 0f)
        {
            delay -= Time.deltaTime;
            return;
        }
        if (!started)
        {
            started = true;
            if (audioSource != null)
            {
                startVolume = audioSource.volume;
                startPitch = audioSource.pitch;
            }
        }

        runningTime += Time.deltaTime;
        float t = time <= 0f ? 1f : Mathf.Clamp01(runningTime / time);
        float eased = Ease(t);
        if (audioSource != null)
        {
            if (targetVolume.HasValue)
            {
                audioSource.volume = startVolume + (targetVolume.Value - startVolume) * eased;
            }
            if (targetPitch.HasValue)
            {
                audioSource.pitch = startPitch + (targetPitch.Value - startPitch) * eased;
            }
        }

        if (t >= 1f)
        {
            stopped = true;
            Destroy(this);
            if (onComplete != null && onCompleteTarget != null)
            {
                onCompleteTarget.SendMessage(onComplete, onCompleteParams, SendMessageOptions.DontRequireReceiver);
            }
        }
    }

    private float Ease(float t)
    {
        if (easeType == EaseType.linear)
        {
            return t;
        }
        return t >= 1f ? 1f : 1f - Mathf.Pow(2f, -10f * t);
    }
}
