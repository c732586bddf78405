// Stand-in for the SollenexAPI web-portal plug-in (Kongregate-style: sign-in, kreds purchases, inventory, scores).
using System.Collections.Generic;
using System.Security.Cryptography;
using System.Text;
using UnityEngine;

/// <summary>
/// The page answers through the callback message fields, which the game reads and clears.
/// Nobody signs in by itself: only Login does, as the player's sign-in on the page would.
/// Purchases are answered "FAILURE" and the inventory is empty unless purchasesApproved is set.
/// Answers to calls arrive on the next Update, as the page's answers did. An inventory answer is
/// "id,identifier,metadata,remaining_uses" per item, items joined by "|".
/// </summary>
public class SollenexAPI : MonoBehaviour
{
    public string debugCallbackMessage = string.Empty;
    public string kongSignInUserIdCallbackMessage = string.Empty;
    public string kongSignInUserNameCallbackMessage = string.Empty;
    public string kongSignInGameAuthTokenCallbackMessage = string.Empty;
    public string purchaseItemCallbackMessage = string.Empty;
    public string requestUserItemCallbackMessage = string.Empty;
    public string requestUserItemToConsumeCallbackMessage = string.Empty;

    public bool purchasesApproved = false;

    public string userId = string.Empty;
    public string userName = string.Empty;
    public readonly Dictionary<string, int> submittedScores = new Dictionary<string, int>();

    private readonly List<string> inventory = new List<string>();
    private int nextItemId = 1;
    private string pendingPurchaseAnswer;
    private string pendingInventoryAnswer;
    private string pendingConsumeAnswer;

    /// <summary>
    /// The player signs in on the page as name: the user id, name and game auth token callbacks
    /// are filled. The id is a number of eight digits worked out from the name, so the same name
    /// signs in as the same user every time.
    /// </summary>
    public void Login(string name)
    {
        byte[] hash = SHA256.HashData(Encoding.UTF8.GetBytes(name.ToLowerInvariant()));
        uint number = (uint)(hash[0] | hash[1] << 8 | hash[2] << 16 | hash[3] << 24);
        userId = (10000000 + number % 90000000).ToString();
        userName = name;

        kongSignInUserIdCallbackMessage = userId;
        kongSignInUserNameCallbackMessage = userName;
        kongSignInGameAuthTokenCallbackMessage = System.Convert.ToHexString(SHA256.HashData(Encoding.UTF8.GetBytes(userId + ":" + name))).ToLowerInvariant();
    }

    public void OpenLoginBox()
    {
        debugCallbackMessage = "login box opened";
    }

    public void ShowOffers()
    {
        debugCallbackMessage = "no offers available";
    }

    public void AttemptKredsPurchase(string identifier)
    {
        if (purchasesApproved && userId != string.Empty)
        {
            inventory.Add(nextItemId + "," + identifier + ",none," + 1);
            nextItemId++;
            pendingPurchaseAnswer = identifier;
        }
        else
        {
            pendingPurchaseAnswer = "FAILURE";
        }
    }

    public void RequestUserInventory()
    {
        pendingInventoryAnswer = string.Join("|", inventory);
    }

    public void RequestUserInventoryToConsume()
    {
        pendingConsumeAnswer = string.Join("|", inventory);
    }

    public void SubmitScore(string statName, int value)
    {
        submittedScores[statName] = value;
    }

    void Update()
    {
        if (pendingPurchaseAnswer != null)
        {
            purchaseItemCallbackMessage = pendingPurchaseAnswer;
            pendingPurchaseAnswer = null;
        }
        if (pendingInventoryAnswer != null)
        {
            requestUserItemCallbackMessage = pendingInventoryAnswer;
            pendingInventoryAnswer = null;
        }
        if (pendingConsumeAnswer != null)
        {
            requestUserItemToConsumeCallbackMessage = pendingConsumeAnswer;
            pendingConsumeAnswer = null;
        }
    }
}
