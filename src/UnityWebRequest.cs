/*
 * Sends HTTP requests from coroutines on this MonoBehaviour and hands the results to callbacks.
 * PostWithoutData, PostWithData and Download each start a coroutine. The coroutine builds the
 * request, stores the callback on a MyWWW wrapper, waits until the Unity request finishes, and
 * then runs the wrapper's consume step. SendAmasonS3Request signs a GET for one bucket item with
 * HMAC-SHA1 and logs the response. Because StartCoroutine is used, the GameObject must be active,
 * and disabling it stops any request still in progress.
 */
using UnityEngine;
using PrilaTro;
using System.Collections;
using System.Text;							// UTF8Encoding
using System.Security.Cryptography;			// HMACSHA1 class
using System.Collections.Generic;
using System;


public class UnityWebRequest : MonoBehaviour
{
    static readonly string BUCKET							= "your-bucket-name";
    static readonly string AWS_ACCESS_KEY_ID				= "YOUR_AWS_ACCESS_KEY_ID";
    static readonly string AWS_SECRET_ACCESS_KEY			= "YOUR_AWS_SECRET_ACCESS_KEY";
    static readonly string AWS_S3_URL_BASE_VIRTUAL_HOSTED	= "https://" + BUCKET + ".s3.amazonaws.com/";
    static readonly string AWS_S3_URL_BASE_PATH_HOSTED		= "https://s3.amazonaws.com/" + BUCKET + "/";
    
    static readonly string AWS_S3_URL						= AWS_S3_URL_BASE_VIRTUAL_HOSTED;

    void SendAmasonS3Request(string itemName)
    {
        Dictionary<string, string> headers = new Dictionary<string, string>();

        // GMT time
        string date = DateTime.UtcNow.ToString("ddd, dd MMM yyyy HH:mm:ss ") + "GMT";
        // add header element

        headers.Add("x-amz-date", date);

        Debug.Log("Date: " + date);

        // The Date line is left empty because the time travels in x-amz-date, which is signed as a
        // header line. The resource names the bucket in path form even though the request goes to
        // the virtual-hosted URL.
        string stringToSign =
            "GET" + "\n" +
            "" + "\n" +																// Content-MD5
            "" + "\n" +																// Content-Type
            "" + "\n" +																// Date
			"x-amz-date:" + date + "\n" +
            "/" + BUCKET + "/" + itemName;										// URLEncoded((HTTP_Request_URI from the HTTP request header))
        UTF8Encoding encoding = new UTF8Encoding();
        // encode string using HMAC-SH1 
        HMACSHA1 signature = new HMACSHA1();
        // The secret key is the HMAC key and the signing string is the message, both encoded as
        // UTF-8.
        signature.Key = encoding.GetBytes(AWS_SECRET_ACCESS_KEY);
        byte[] messageBytes = encoding.GetBytes(stringToSign);
        byte[] hash = signature.ComputeHash(messageBytes);									// Need .NET 3.0 or later
        // convert to BASE64 Values
        string requestSignature = Convert.ToBase64String(hash, Base64FormattingOptions.InsertLineBreaks);

        headers.Add("Authorization", "AWS " + AWS_ACCESS_KEY_ID + ":" + requestSignature);

        string requestURL = AWS_S3_URL + itemName;

        DebugLabel.Log("req: " + requestURL);

        // Both headers must carry the same date and signature that went into the signing string,
        // or the signature will not match.
        HTTP.Request request = new HTTP.Request("GET", requestURL);
        request.headers.Add("x-amz-date", date);
        request.headers.Add("Authorization", "AWS " + AWS_ACCESS_KEY_ID + ":" + requestSignature);

        StartCoroutine(WaitForRequest2(request));
    }

    IEnumerator WaitForRequest2(HTTP.Request r)
    {
        yield return r.Send();

        // A null exception means the request finished, so the status code and body are logged;
        // otherwise only the exception message is logged.
        if (r.exception == null)
        {
            DebugLabel.Log(r.response.status.ToString());
            DebugLabel.Log(r.response.Text);
        }
        else
        {
            DebugLabel.Log(r.exception.Message);
        }
    }

    IEnumerator WaitForRequest(WWW www)
    {
        yield return www;

        // check for errors
        if (www.error == null)
        {
            DebugLabel.Log("www.text:" + www.text);
        }
        else
        {
            DebugLabel.Log("WWW Error: " + www.error + " for URL: " + www.url);
        }
    }

    IEnumerator PostWithoutDataCo(string _baseURL, List<KeyValuePair<string, string>> _keyValueList, MyDelegates.WWWPostCallback _callback)
    {
        // A null callback is only logged, and the request is still sent.
        if (_callback == null)
        {
            Debug.LogError("PostWithoutDataCo: null callback input");
        }

        string url = _baseURL;
        WWWForm postForm = new WWWForm();
        foreach (KeyValuePair<string, string> kk in _keyValueList)
        {
            postForm.AddField(kk.Key, kk.Value);
        }

        Debug.Log("POST:" + url);
        // The callback is stored before the coroutine waits, and the consume step runs only after
        // the Unity request has finished.
        MyWWW uploadWWW = new MyWWW(url, postForm);

        uploadWWW.postCallback = _callback;
        yield return uploadWWW.unityWWW;

        uploadWWW.ConsumePostCallback();
    }

    IEnumerator PostWithDataCo(string _baseURL, List<KeyValuePair<string, string>> _keyValueList,
        MyDelegates.WWWPostCallback _callback,
		string _fieldName, byte[] _binaryData, string _fileName, string _mimeType )
    {
        if (_callback == null)
        {
            Debug.LogError("PostWithDataCo: null callback input");
        }

        string url = _baseURL;



        WWWForm postForm = new WWWForm();



        // The binary file field is added before the text fields.
        postForm.AddBinaryData(_fieldName, _binaryData, _fileName, _mimeType);

        foreach (KeyValuePair<string, string> kk in _keyValueList)
        {
            postForm.AddField(kk.Key, kk.Value);
        }

        Debug.Log(url);
        MyWWW uploadWWW = new MyWWW(url, postForm);
        uploadWWW.postCallback = _callback;

        yield return uploadWWW.unityWWW;

        uploadWWW.ConsumePostCallback();
    }




    IEnumerator DownloadCo(string _url, MyDelegates.WWWDownloadCallback _callback)
    {
        // Downloads use MyWWW with no form, so a plain GET is sent to _url.
        MyWWW myDownloadWWW = new MyWWW(_url);

        myDownloadWWW.downloadCallback = _callback;

        yield return myDownloadWWW.unityWWW;

        myDownloadWWW.ConsumeDownloadCallback();
    }

    public void PostWithoutData(string _baseURL, List<KeyValuePair<string, string>> _keyValueList, MyDelegates.WWWPostCallback _callback)
    {
        // This only logs; the coroutine still starts and logs its own error for the null callback.
        if (_callback == null)
        {
            Debug.LogError("null callback input");
        }

        StartCoroutine(PostWithoutDataCo(_baseURL, _keyValueList, _callback));

    }
    public void PostWithData(string _baseURL, List<KeyValuePair<string, string>> _keyValueList, MyDelegates.WWWPostCallback _callback,
        string _fieldName, byte[] _binaryData, string _fileName, string _mimeType
         )
    {
        // Unlike PostWithoutData, this does not check the callback here; the coroutine does.
        StartCoroutine(PostWithDataCo(_baseURL, _keyValueList, _callback, _fieldName, _binaryData, _fileName, _mimeType));
    }

    public void Download(string _url, MyDelegates.WWWDownloadCallback _callback)
    {
        StartCoroutine(DownloadCo(_url, _callback));
    }

    void Start()
    {

    }

    void Update()
    {

    }
}
