using UnityEngine;

/// <summary>
/// One web request of UnityWebRequest and the callback that is given its answer once it is done.
/// </summary>
public class MyWWW
{
    public WWW unityWWW;
    public MyDelegates.WWWPostCallback postCallback;
    public MyDelegates.WWWDownloadCallback downloadCallback;

    public MyWWW(string _url)
    {
        unityWWW = new WWW(_url);
    }

    public MyWWW(string _url, WWWForm _form)
    {
        unityWWW = new WWW(_url, _form);
    }

    /// <summary>
    /// Call once the request is done: gives the error (null when it worked) and the answer's text
    /// to the post callback, once.
    /// </summary>
    public void ConsumePostCallback()
    {
        if (postCallback != null)
        {
            MyDelegates.WWWPostCallback callback = postCallback;
            postCallback = null;
            callback(unityWWW.error, unityWWW.text);
        }
    }

    /// <summary>
    /// Call once the download is done: gives the error (null when it worked) and the answer's text
    /// to the download callback, once.
    /// </summary>
    public void ConsumeDownloadCallback()
    {
        if (downloadCallback != null)
        {
            MyDelegates.WWWDownloadCallback callback = downloadCallback;
            downloadCallback = null;
            callback(unityWWW.error, unityWWW.text);
        }
    }
}
