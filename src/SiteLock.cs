/*
 * Checks, only inside the Unity web player, whether the page hosting the player comes from one of
 * the accepted domains. On a match it returns true; otherwise it sends the top browser window to
 * the redirect address and returns false. Outside the web player it returns false and does not
 * redirect.
 */
using UnityEngine;
using System.Text.RegularExpressions;
 
public static class SiteLock
{
    public static bool Create(string redirect, params string[] acceptedDomains)
    {
        if (Application.isWebPlayer)
        {
            if (acceptedDomains.Length > 0)
            { 
                string domainPattern = @"(http)[s]?(://)[^/]+"; 
                string webplayerUrl = Application.webSecurityHostUrl; 
 
                Match domainMatch = Regex.Match(webplayerUrl, domainPattern); 
 
                if (domainMatch.Success)
                {
                	
                }
                else 
                { 
                    Application.ExternalEval("window.top.location='" + redirect + "';"); 
                } 
 
                string domain = domainMatch.Value; 
 
                if (domain.StartsWith("https")) 
                { 
                    domain = domain.Substring(8); 
                } 
                else if (domain.StartsWith("http")) 
                { 
                    domain = domain.Substring(7); 
                } 
 
                foreach (string acceptedDomain in acceptedDomains)
                { 
                    if (domain == acceptedDomain)
                    { 
                        return true; 
                    } 
                } 
                Application.ExternalEval("window.top.location='" + redirect + "';"); 
            } 
            else 
            {
            	
                Application.ExternalEval("window.top.location='" + redirect + "';"); 
            } 
        } 
        return false; 
    } 
}
