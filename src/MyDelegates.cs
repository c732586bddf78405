/// <summary>
/// Callbacks of the web requests: each gets the error text (empty or null when the request
/// worked) and the answer's text.
/// </summary>
public static class MyDelegates
{
    public delegate void WWWPostCallback(string _errorStr, string _resultStr);

    public delegate void WWWDownloadCallback(string _errorStr, string _resultStr);
}
