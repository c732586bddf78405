/*
 * Saves and restores the player's save string through server scripts, sending form posts through
 * the uwr_ component. UploadFile and DownloadFile both send the auth token and the player ID. The
 * replies come back to OnPutObjectComplete and OnGetObjectComplete, which report success or
 * failure to CloudSave. On a successful download, the reply is also parsed into the local player's
 * data.
 */
using UnityEngine;
using System.Collections.Generic;
using PrilaTro;
using PrilaTro.SaveSystem;


public class UnityCloudSave : MonoBehaviour
{
    /// <summary>
    /// Sent as the "tddw_auth" form field in both uploads and downloads.
    /// </summary>
    public static readonly string tddw_auth = "YOUR_AUTH_TOKEN";
	public static string ttdw_user = "~notloggedin";

    public static byte[] binarySaveData;
    /// <summary>
    /// Nothing in this class assigns it, so it must point to a UnityWebRequest component before
    /// UploadFile or DownloadFile runs.
    /// </summary>
    public UnityWebRequest uwr_;

    /// <summary>
    /// Built once when the type initializes, so it keeps "~notloggedin" whatever ttdw_user is later
    /// set to.
    /// </summary>
    public static string m_downloadURL = PrilaTro.ServerSettings.BaseUrl + "/TDDWebSaveData/Users/" + "~notloggedin" + ".txt";
    public static string m_URL = PrilaTro.ServerSettings.BaseUrl + "/TDDWebSaveData/upload.php";

    void OnPutObjectComplete(string _errorStr, string _result)
    {
        // An upload is declared successful only when both the error and the reply text are empty;
        // any reply text counts as failure.
        if (!string.IsNullOrEmpty(_errorStr) || !string.IsNullOrEmpty(_result))
        {
            DebugLabel.Log("_errorStr: " + _errorStr);

            CloudSave.DeclareUploadingSuccessStatus(false);
        }
        else
        {
            DebugLabel.Log("_result: " + _result);

            CloudSave.DeclareUploadingSuccessStatus(true);
        }
    }
    
    void OnGetObjectComplete(string _errorStr, string _result)
    {
        // Errors, empty replies and replies shorter than 128 characters are all reported as failed
        // downloads, and none of them is parsed.
        if (!string.IsNullOrEmpty(_errorStr) || string.IsNullOrEmpty(_result) || _result.Length < 128)
        {
            DebugLabel.Log("_errorStr: " + _errorStr);
            CloudSave.DeclareDownloadingSuccessStatus(false);
        }
        else
        {

            /// THIS IS THE REAL LOAD SAVE PART
            if (_result.Length < 1024)
            {
                DebugLabel.Log("_result: " + _result);
            }
            else
            {
                DebugLabel.Log("_resultlen: " + _result.Length);
            }

            BReader reader = new BReader(_result);
            
            // The version number is read first from the same reader, and then Save_1156 loads the
            // rest into Game1.g_self.localplayer.
            SavedVersionNumber.LoadVersionNumber(reader);

            Save_1156.LoadVersion1156(Game1.g_self.localplayer, reader, false );

            // Leftover data still counts as a successful download; only the log message differs
            // between the two branches.
            if (reader.AreAllQueuesEmpty() == false)
            {
                DebugLabel.Log("loading data not accounted for");

                // load this new data
                CloudSave.DeclareDownloadingSuccessStatus(true);
            }
            else
            {
                DebugLabel.Log("loaded perfectly!");
                // load this new data
                CloudSave.DeclareDownloadingSuccessStatus(true);   
            }


            // Runs after success has been declared, dropping whatever the loaders left in the
            // reader.
            reader.ClearAllQueues();
            /// END OF ABOVE PART
        }
    }

    public void UploadFile()
    {
        DebugLabel.Log("UnityCloudSave: UploadFile has been called");

        string putObjectScriptURL = PrilaTro.ServerSettings.BaseUrl + "/jdoe/aws-php-sample/putobject.php";

        List<KeyValuePair<string, string>> keyValueList = new List<KeyValuePair<string, string>>();

        keyValueList.Add(new KeyValuePair<string, string>("tddw_auth", UnityCloudSave.tddw_auth));
        keyValueList.Add(new KeyValuePair<string, string>("key", SignInController.mInstance.GetPlayerID()) );
        // The whole save string is sent as an ordinary text field, with no binary part.
        keyValueList.Add(new KeyValuePair<string, string>("body", PlayerPrefsSerializer.mostRecentSaveString)); // This is the full big string of the localplayerdata

        uwr_.PostWithoutData(putObjectScriptURL, keyValueList,
		    new MyDelegates.WWWPostCallback(OnPutObjectComplete)
			);
    }


    public void DownloadFile()
    {
        DebugLabel.Log("UnityCloudSave: DownloadFile has been called");

        string getObjectScriptURL = PrilaTro.ServerSettings.BaseUrl + "/jdoe/aws-php-sample/getobject.php";
		
        List<KeyValuePair<string, string>> keyValueList = new List<KeyValuePair<string, string>>();

        keyValueList.Add(new KeyValuePair<string, string>("tddw_auth", UnityCloudSave.tddw_auth));
        keyValueList.Add(new KeyValuePair<string, string>("key", SignInController.mInstance.GetPlayerID()));

        uwr_.PostWithoutData(getObjectScriptURL, keyValueList,
		    new MyDelegates.WWWPostCallback(OnGetObjectComplete)
        );
    }
}
