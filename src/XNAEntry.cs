/*
 * Hosts an XNA-style game inside a Unity scene: Start builds the static PrilaTro.Game1 instance,
 * and each Update eases the game's pixel size toward a target, switches between windowed and
 * fullscreen, ticks the game with a clamped delta and then polls the web API. Nearly all
 * coordination goes through static Game1 fields, which the game and this component both read and
 * write as flags and targets. MyKongUpdate treats the string fields of kongAPI and Game1 as
 * one-shot messages: each non-empty value is acted on and then cleared, so it fires only once. On
 * quit, progress is optionally autosaved into PlayerPrefs.
 */
using System.Text;
using System.Collections;
using System.Collections.Generic;

using System;

using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;
using Microsoft.Xna.Framework.Content;

using AldeZoUtil;
using PrilaTro;

using System.Linq;
// XNAEntry.cs (attach to Main Camera)
using UnityEngine;

public class XNAEntry : MonoBehaviour {

    /// <summary>
    /// Assigned only in Start; most methods here dereference it, so they must not run before Start.
    /// </summary>
    public static PrilaTro.Game1 game;

    /// <summary>
    /// Length in seconds of one FPS sampling window; timeleft counts down from this value.
    /// </summary>
    public float updateInterval = 0.5f;
    private float accum = 0; // FPS accumulated over the interval
    private int frames = 0; // Frames drawn over the interval
    private float timeleft; // Left time for current interval
    /// <summary>
    /// Average of Time.timeScale / Time.deltaTime over the last completed interval, refreshed when
    /// timeleft reaches zero.
    /// </summary>
    private float fps;
    /// <summary>
    /// When true, OnApplicationQuit returns at once, skipping both the autosave and the
    /// PlayerPrefs.Save flush.
    /// </summary>
    private bool deletedPlayerPrefsManually;
    void OnApplicationQuit()
    {
        // This early return also skips PlayerPrefs.Save, so no pending PlayerPrefs writes are
        // flushed on this quit path.
        if (deletedPlayerPrefsManually) return;

        // DeleteAll comes before SaveScores, so after quit PlayerPrefs holds only what this save
        // writes and no stale keys remain.
        if ( PrilaTro.Game1.g_autoSave )
        {
            // Force Unity to forget the saved file...
            PlayerPrefs.DeleteAll();

            // Save the old file to Unity's memory... which we can now write to
            Debug.Log("OnApplicationQuit: autosaving...");
            PrilaTro.SaveLoad.SaveScores(game.localplayer, 0);
            Debug.Log("OnApplicationQuit: local saved.");

        }

        // Now we write to the file...
        PlayerPrefs.Save();

    }

	/// <summary>
	/// The cursor is hidden on both gaining and losing focus, since the game draws its own cursor.
	/// Losing focus fades the music out unless a fullscreen transition is under way, so the focus
	/// change caused by that switch does not silence the audio.
	/// </summary>
	void OnApplicationFocus(bool focusStatus)
	{
        DebugLabel.Log("focusStatus: " + focusStatus);
		if(focusStatus)
		{
			Screen.showCursor = false;
			MediaPlayer.FadeIn();
		}
		else
		{
			Screen.showCursor = false;
			if(!PrilaTro.Game1.g_isResizingToFullscreen)
			{
				MediaPlayer.FadeOut();
			}
		}
	}
	
    /// <summary>
    /// Seeds the resize target from the window's starting size, so Update's easing starts from what
    /// the player actually sees.
    /// </summary>
    void Awake()
    {
        PrilaTro.Game1.g_targetPixelWidth = Screen.width;
        PrilaTro.Game1.g_targetPixelHeight = Screen.height;
        Screen.showCursor = false;
    }
	
	/// <summary>
	/// Compares element by element after a length check; two empty arrays compare equal, and a null
	/// argument throws when its Length is read.
	/// </summary>
	static bool ByteArrayCompare(byte[] a1, byte[] a2)
	{
	    if (a1.Length != a2.Length)
	        return false;
	
	    for (int i = 0; i < a1.Length; i++)
	        if (a1[i] != a2[i])
	            return false;
	
	    return true;
	}
	
	/// <summary>
	/// Coroutine that yields the WWW object, which suspends it until the request finishes;
	/// afterwards it only logs the body length or the error text.
	/// </summary>
	IEnumerator WaitForRequest(WWW www)
	{
        yield return www;
        
        // check for errors
        if (www.error == null)
        {
            Debug.Log("WWW Ok!: " + www.text.Length);
        }
        else
        {
            Debug.Log("WWW Error: "+ www.error);
        }
	}

    /// <summary>
    /// Its string fields act as inbound callback mailboxes that MyKongUpdate reads and clears; its
    /// methods send requests the other way.
    /// </summary>
    public SollenexAPI kongAPI;
	

    public void UnityDebugInstructions()
    {
    }

    /// <summary>
    /// Unity's mouse Y counts up from the bottom while the sprite batch counts down from the top,
    /// so Y is flipped: on a 600 px tall screen a mouse Y of 100 draws at 500. The 16x25 source
    /// rectangle is cut from the game font's texture.
    /// </summary>
    public void UnityDrawCustomCursor()
    {
        Rectangle cursorSourceRectangle = new Rectangle(375, 21, 16, 25);

        game.pointspritebatchtoplayer.TommyDraw(game.GameFont.Tex2D, cursorSourceRectangle, Microsoft.Xna.Framework.Graphics.Color.White, SpriteEffects.None, new Microsoft.Xna.Framework.Vector2(Input.mousePosition.x, Screen.height-Input.mousePosition.y), Microsoft.Xna.Framework.Vector2.Zero, Microsoft.Xna.Framework.Vector2.One);
    }

    public void PromptLogin()
    {
        DebugLabel.LogKong("LOGIN PROMPT");
        kongAPI.OpenLoginBox();
    }

    /// <summary>
    /// Takes the last entry of Screen.resolutions as the fullscreen size; if that list is empty,
    /// LastOrDefault gives a default Resolution, so width and height are 0. The back buffer, the
    /// first viewport and Game1.ScreenResolution are all updated before SetUpScreenRatio, which has
    /// to run last so it sees the new size.
    /// </summary>
    public void GotoFullscreen()
    {
        int resolutionWidth = Screen.resolutions.LastOrDefault().width;
        int resolutionHeight = Screen.resolutions.LastOrDefault().height;

        DebugLabel.Log("fw: " + resolutionWidth + ", fh: " + resolutionHeight);

        Screen.SetResolution(resolutionWidth, resolutionHeight, true);
        PrilaTro.Game1.g_isFullScreen = true;
        
        game.graphics.PreferredBackBufferWidth = resolutionWidth;
        game.graphics.PreferredBackBufferHeight = resolutionHeight;

        game.GraphicsDevice.GetRenderingViewports.First().Width = resolutionWidth;
        game.GraphicsDevice.GetRenderingViewports.First().Height = resolutionHeight;
        Game1.ScreenResolution.X = resolutionWidth;
        Game1.ScreenResolution.Y = resolutionHeight;
        Game1.SetUpScreenRatio();

    }
    
    /// <summary>
    /// Entering fullscreen changes nothing on screen here; it only sets the target and
    /// g_isResizingToFullscreen, and Update grows the window step by step and calls GotoFullscreen
    /// once the size matches. Leaving fullscreen drops out of it at once and sets the initial web
    /// size as the target to ease toward.
    /// </summary>
    public void ToggleFullscreen()
    {
        if(Screen.fullScreen)
        {
            PrilaTro.Game1.g_targetPixelWidth = PrilaTro.Game1.g_webInitialPixelWidth;
            PrilaTro.Game1.g_targetPixelHeight = PrilaTro.Game1.g_webInitialPixelHeight;
            PrilaTro.Game1.g_isResizingToDefault = true;
            PrilaTro.Game1.g_isResizingToFullscreen = false;
            Screen.fullScreen = false;
        } else
        {
            PrilaTro.Game1.g_targetPixelWidth = Screen.resolutions.Last().width;
            PrilaTro.Game1.g_targetPixelHeight = Screen.resolutions.Last().height;
            PrilaTro.Game1.g_isResizingToFullscreen = true;
            PrilaTro.Game1.g_isResizingToDefault = false;
        }
    }

    /// <summary>
    /// Applies the same sync as GotoFullscreen without calling Screen.SetResolution; Update calls
    /// it every frame while the size is easing. The viewport origin is reset to 0,0 so the shrunken
    /// view is not left offset.
    /// </summary>
    public void GotoWindowed(int cw, int ch)
    {
        DebugLabel.Log("GotoWindowed: " + cw + "x" + ch);
        game.graphics.PreferredBackBufferWidth = cw;
        game.graphics.PreferredBackBufferHeight = ch;
        
        game.GraphicsDevice.GetRenderingViewports[0].X = 0;
        game.GraphicsDevice.GetRenderingViewports[0].Y = 0;
        game.GraphicsDevice.GetRenderingViewports[0].Width = cw;
        game.GraphicsDevice.GetRenderingViewports[0].Height = ch;

        Game1.ScreenResolution.X = cw;
        Game1.ScreenResolution.Y = ch;
        Game1.SetUpScreenRatio();
    }
	
	/// <summary>
	/// Caps the frame rate at 60, and sets up keyboard lookup, music output and gamepad state
	/// before the game object is built and started. The final MyKongUpdate handles any messages
	/// already waiting before the first Update.
	/// </summary>
	void Start ()
	{	
		Application.targetFrameRate = 60;

        Keyboard.BuildUnityKeyCodeLookupTable();
        MediaPlayer.AudioSource = gameObject.AddComponent<AudioSource>();
        GamePad.InitState();

        game = new PrilaTro.Game1();
        Game1.g_self = game;
        game.UnityInit();
        game.Begin();
        timeleft = updateInterval;

        this.MyKongUpdate();
    }

    /// <summary>
    /// Writes one item to the web_heroparty_v2 table; the level comes from heroes[0], so the local
    /// player must have at least one hero. Player ID, display name and ration text are encrypted
    /// with StringCipher, and the battle data goes in as a binary set built from all heroes. The
    /// callback is set before PutItem so the reply is routed to PVP_ResponseCallbacks.
    /// </summary>
    public void UploadMyHeroToPVPServer()
    {
        /* section 1 - POST it to item */
    
        Amazon.DynamoDBv2.Model.PutItemRequest putitemMultiReq = new Amazon.DynamoDBv2.Model.PutItemRequest
        {
            TableName = "web_heroparty_v2",
            Item = new Dictionary<string,Amazon.DynamoDBv2.Model.AttributeValue>()
            {
				{"level", new Amazon.DynamoDBv2.Model.AttributeValue { N = Game1.g_refLocalPlayer.heroes[0].battledata.CurrentXPLevel.ToString() } },
				{"randomvalue", new Amazon.DynamoDBv2.Model.AttributeValue { S = "RANDOM_VALUE_PLACEHOLDER" } },
				{"playerid", new Amazon.DynamoDBv2.Model.AttributeValue { S = StringCipher.Encrypt(SignInController.mInstance.GetPlayerID(),"PLAYER_ID_CIPHER_KEY") } },
				{"displayname", new Amazon.DynamoDBv2.Model.AttributeValue { S = StringCipher.Encrypt(SignInController.mInstance.GetDisplayName(),"DATA_CIPHER_KEY")} },
				{"battledata", new Amazon.DynamoDBv2.Model.AttributeValue { BS = PrilaTro.Server_HeroParty.GetBattleDataAsListOfMemoryStream(Game1.g_refLocalPlayer.heroes) } },
				{"ration", new Amazon.DynamoDBv2.Model.AttributeValue { S = StringCipher.Encrypt("0,0_","DATA_CIPHER_KEY") } },
				{"version", new Amazon.DynamoDBv2.Model.AttributeValue { N = "1.1" } },
            },
            ReturnConsumedCapacity = "TOTAL"
        };
        
        PrilaTro.Database.HeroPartyClient.mDynamoDBClient.g_callback = new MyDelegates.WWWPostCallback(PVP_ResponseCallbacks.TestPutItem1_Callback);
        Amazon.DynamoDBv2.Model.PutItemResponse putitemMultiRes = PrilaTro.Database.HeroPartyClient.mDynamoDBClient.PutItem(putitemMultiReq);
    }

    /// <summary>
    /// Runs only once per session because of g_hasRestoredPurchase. The message holds '|'-separated
    /// records of the form id,identifier,metadata,remaining_uses; for "12,sword,a,1|13,gem,b,0"
    /// only sword is restored, but ids 12 and 13 are both recorded. Since empty entries are
    /// removed, a record with empty metadata splits into three fields and is skipped, and a
    /// non-numeric use count makes int.Parse throw.
    /// </summary>
    public void RestoreKredsPurchases()
    {
        if(Game1.g_hasRestoredPurchase == false)
        {
            Game1.g_hasRestoredPurchase = true;
            DebugLabel.Log("RESTORING PURCHASES");
            DebugLabel.Log("attempting restore: " + kongAPI.requestUserItemCallbackMessage);
            string[] itemdata = kongAPI.requestUserItemCallbackMessage.Split("|".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string it in itemdata)
            {
                string[] idfier = it.Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                if (idfier.Length == 4)
                {
                    DebugLabel.LogKong("id=" + idfier[0] + ",identifier=" + idfier[1] + ",metadata=" + idfier[2] + ",remaining_uses=" + idfier[3]);
                    if (int.Parse(idfier[3]) > 0)
                    {
                        DebugLabel.Log("restoring purchase: " + idfier[1]);
                        Game1.g_self.PurchaseCompleteSuccess(idfier[1], Game1.g_self.localplayer, true);
                    }
                    // whether earlier restored, or freshly bought, store it in here...
                    SignInController.mInstance.user_item_ids.Add(idfier[0]);
                }
            }
            kongAPI.requestUserItemCallbackMessage = string.Empty;
            Game1.g_self.ConsumeAllItems();
        }
    }

    /// <summary>
    /// Called from Start and at the end of each Update. Every block checks one message or flag,
    /// acts on it and resets it to empty or -1, so each event is handled once, in the order these
    /// blocks appear.
    /// </summary>
    private void MyKongUpdate()
    {
        if (!string.IsNullOrEmpty(kongAPI.debugCallbackMessage))
        {
            DebugLabel.LogKong("KongCallback:" + kongAPI.debugCallbackMessage);
            kongAPI.debugCallbackMessage = string.Empty;
        }
        
        // Parses the inventory reply like RestoreKredsPurchases but only logs the items with uses
        // left; nothing is granted here, item ids are recorded and all items are then consumed.
        if (!string.IsNullOrEmpty(kongAPI.requestUserItemCallbackMessage))
        {
            DebugLabel.LogKong("RequestUserItem: " + kongAPI.requestUserItemCallbackMessage);

            string[] itemdata = kongAPI.requestUserItemCallbackMessage.Split("|".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
            foreach (string it in itemdata)
            {
                string[] idfier = it.Split(",".ToCharArray(), System.StringSplitOptions.RemoveEmptyEntries);
                if (idfier.Length == 4)
                {
                    DebugLabel.LogKong("id=" + idfier[0] + ",identifier=" + idfier[1] + ",metadata=" + idfier[2] + ",remaining_uses=" + idfier[3]);
                    if (int.Parse(idfier[3]) > 0)
                    {
                        DebugLabel.Log("restoring purchase: " + idfier[1]);
                    }
                    // whether earlier restored, or freshly bought, store it in here...
                    SignInController.mInstance.user_item_ids.Add(idfier[0]);
                }
            }

            kongAPI.requestUserItemCallbackMessage = string.Empty;
            Game1.g_self.ConsumeAllItems();
        }

        // Check if we have an offer to give
        if (!string.IsNullOrEmpty(PrilaTro.WebBuild.WebFreeKreds.g_goToFreeKredsCallbackMessage))
        {
            // The game sets this message to ask for the free-credit offer screen; any non-empty
            // text triggers it once.
            DebugLabel.LogKong("Attempting to show free kreds offers");
			kongAPI.ShowOffers();
			PrilaTro.WebBuild.WebFreeKreds.g_goToFreeKredsCallbackMessage = string.Empty;
        }

        // References for when a player gets to signs in
        if (!string.IsNullOrEmpty(kongAPI.kongSignInUserIdCallbackMessage))
        {
            // The ID is stored first so the PlayerPrefs key "tddw_" plus ID below refers to the
            // new user. A load happens only with autosave on, a save present under that key, a
            // local player, and an ID different from the last one loaded, so repeated callbacks
            // for the same user do not reload the save.
            SignInController.mInstance.SetPlayerID(kongAPI.kongSignInUserIdCallbackMessage);
            if(PrilaTro.Game1.g_autoSave && string.Empty != PlayerPrefs.GetString("tddw_" + SignInController.mInstance.GetPlayerID(), string.Empty))
            {
                if(Game1.g_self.localplayer != null && PrilaTro.Game1.g_IDSinceLastLoad != SignInController.mInstance.GetPlayerID())
                {
                    PrilaTro.Game1.g_IDSinceLastLoad = SignInController.mInstance.GetPlayerID();

                    Debug.Log("Game1.g_IDSinceLastLoad: " + PrilaTro.Game1.g_IDSinceLastLoad);
                    
                    PrilaTro.SaveLoad.LoadScores(Game1.g_self.localplayer, 0, false);
                
                    DebugLabel.LogKong("local load based on kong id");
                }

            }
            DebugLabel.LogKong(kongAPI.kongSignInUserIdCallbackMessage);
            SignInController.mInstance.SetPlayerID(kongAPI.kongSignInUserIdCallbackMessage);
            SignInController.mInstance.SetOriPlayerID(kongAPI.kongSignInUserIdCallbackMessage);

            SignInController.mInstance.SetSecondaryPlayerID(kongAPI.kongSignInUserIdCallbackMessage);
            SignInController.mInstance.SetOriSecondaryPlayerID(kongAPI.kongSignInUserIdCallbackMessage);
                
            // Anything longer than five characters counts as signed in; the guest ID "0" gives
            // false.
            SignInController.mInstance.mIsSignInToSollenex = SignInController.mInstance.GetPlayerID().Length > 5;
            DebugLabel.LogKong("sign in status: " + SignInController.mInstance.mIsSignInToSollenex);

            if(SignInController.mInstance.mIsSignInToSollenex)
            {
                SignInController.mInstance.SetSignInType("Sollenex", false);
            } else
            {
                SignInController.mInstance.SetSignInType("Null", false);
            }

            kongAPI.kongSignInUserIdCallbackMessage = string.Empty;

            // A user who signs in while in the hunting-grounds states is sent to the menu with the
            // map view forced; guests stay where they are.
            if (Game1.gamestate == GameState.HuntingGroundsSetUp ||
                Game1.gamestate == GameState.HuntingGroundsFirstRunSetUp ||
                Game1.gamestate == GameState.HuntingGrounds)
            {
                if (SignInController.mInstance.mIsSignInToSollenex)
                {
                    Game1.nextgamestate = GameState.MenuSetUp;
                    Game1.gamestate = GameState.Menu;
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                }
            }
        }

        // Mirrors the ID block for the display name, but sign-in status is still judged from the
        // player ID's length, not from the name.
        if (!string.IsNullOrEmpty(kongAPI.kongSignInUserNameCallbackMessage))
        {
            DebugLabel.LogKong(kongAPI.kongSignInUserNameCallbackMessage);
            SignInController.mInstance.SetDisplayName(kongAPI.kongSignInUserNameCallbackMessage);
            SignInController.mInstance.SetOriDisplayName(kongAPI.kongSignInUserNameCallbackMessage);

            SignInController.mInstance.SetSecondaryDisplayName(kongAPI.kongSignInUserNameCallbackMessage);
            SignInController.mInstance.SetOriSecondaryDisplayName(kongAPI.kongSignInUserNameCallbackMessage);
            
            SignInController.mInstance.mIsSignInToSollenex = SignInController.mInstance.GetPlayerID().Length > 5;
            DebugLabel.LogKong("sign in status: " + SignInController.mInstance.mIsSignInToSollenex);

            if(SignInController.mInstance.mIsSignInToSollenex)
            {
                SignInController.mInstance.SetSignInType("Sollenex", false);
            } else
            {
                SignInController.mInstance.SetSignInType("Null", false);
            }
            kongAPI.kongSignInUserNameCallbackMessage = string.Empty;

            if (Game1.gamestate == GameState.HuntingGroundsSetUp ||
                Game1.gamestate == GameState.HuntingGroundsFirstRunSetUp ||
                Game1.gamestate == GameState.HuntingGrounds)
            {
                if (SignInController.mInstance.mIsSignInToSollenex)
                {
                    Game1.nextgamestate = GameState.MenuSetUp;
                    Game1.gamestate = GameState.Menu;
                    Game1.forcemenustatetoThis = CustomizationMode.ForceToMapView;
                }
            }
        }
        
        if (!string.IsNullOrEmpty(kongAPI.kongSignInGameAuthTokenCallbackMessage))
        {
            DebugLabel.LogKong(kongAPI.kongSignInGameAuthTokenCallbackMessage);
            
            SignInController.mInstance.game_auth_token = kongAPI.kongSignInGameAuthTokenCallbackMessage;

            kongAPI.kongSignInGameAuthTokenCallbackMessage = string.Empty;
        }

        // An outgoing purchase request set by the game. Clearing purchaseItemCallbackMessage here
        // discards any earlier reply, so the next block only sees a reply that arrives for this
        // request.
        if (!string.IsNullOrEmpty(Game1.g_kredsPurchaseIdentifier))
        {
            DebugLabel.LogKong("attempting kreds purchase: " + Game1.g_kredsPurchaseIdentifier);

            kongAPI.AttemptKredsPurchase(Game1.g_kredsPurchaseIdentifier);

            Game1.g_kredsPurchaseIdentifier = string.Empty;
            kongAPI.purchaseItemCallbackMessage = string.Empty;
        }

        if (!string.IsNullOrEmpty(kongAPI.purchaseItemCallbackMessage))
        {
            DebugLabel.LogKong(kongAPI.purchaseItemCallbackMessage);
            // Only the exact text "FAILURE" counts as a failure; any other non-empty reply is
            // passed to OnPurchaseComplete as a success.
            if ("FAILURE" == kongAPI.purchaseItemCallbackMessage)
            {
                game.OnPurchaseFailed(kongAPI.purchaseItemCallbackMessage);
            }
            else
            {
                game.OnPurchaseComplete(kongAPI.purchaseItemCallbackMessage, false);
            }
            kongAPI.purchaseItemCallbackMessage = string.Empty;
            Game1.g_kredsPurchaseIdentifier = string.Empty;
        }

        // When required, request inventory from kong
        if (!string.IsNullOrEmpty(Game1.g_requestUserItemNow))
        {
            DebugLabel.LogKong("requesting user inventory...");

            // User is now logged in
            kongAPI.RequestUserInventory();

            Game1.g_requestUserItemNow = string.Empty;
        }

        // Works like the block above, but the reply arrives in
        // requestUserItemToConsumeCallbackMessage and leads to ConsumeAllItems.
        if (!string.IsNullOrEmpty(Game1.g_consumeAllUserItemNow))
        {
            DebugLabel.LogKong("requesting user inventory (to consume)...");

            // User is now logged in
            kongAPI.RequestUserInventoryToConsume();

            Game1.g_consumeAllUserItemNow = string.Empty;
        }

        if (!string.IsNullOrEmpty(kongAPI.requestUserItemCallbackMessage))
        {
            DebugLabel.LogKong("POTENTIAL RESTORE: " + kongAPI.requestUserItemCallbackMessage);
            RestoreKredsPurchases();

            kongAPI.requestUserItemCallbackMessage = string.Empty;
        }

        if (!string.IsNullOrEmpty(kongAPI.requestUserItemToConsumeCallbackMessage))
        {
            DebugLabel.LogKong("CONSUMING ALL ITEMS:" + kongAPI.requestUserItemToConsumeCallbackMessage);
            Game1.g_self.ConsumeAllItems();
            kongAPI.requestUserItemToConsumeCallbackMessage = string.Empty;
        }
        
        // -1 means nothing to upload. After one score is submitted it is reset to -1, so each
        // value the game posts is sent once; the four checks below follow the same rule.
        if(Game1.g_trophyDiceToUpload != -1)
        {
            DebugLabel.LogKong("uploading trophydicecount to kong website:" + Game1.g_trophyDiceToUpload.ToString());
            kongAPI.SubmitScore("Trophy Dice", Game1.g_trophyDiceToUpload);
            Game1.g_trophyDiceToUpload = -1;
        }

        if(Game1.g_uncutDiceToUpload != -1)
        {
            DebugLabel.LogKong("uploading uncutdicecount to kong website:" + Game1.g_uncutDiceToUpload.ToString());
            kongAPI.SubmitScore("Max Uncut Dice", Game1.g_uncutDiceToUpload);
            Game1.g_uncutDiceToUpload = -1;
        }

        if(Game1.g_coinsToUpload != -1)
        {
            DebugLabel.LogKong("uploading coinscount to kong website:" + Game1.g_coinsToUpload.ToString());
            kongAPI.SubmitScore("Max Coins", Game1.g_coinsToUpload);
            Game1.g_coinsToUpload = -1;
        }

        if(Game1.g_totalMonstersKilledToUpload != -1)
        {
            DebugLabel.LogKong("uploading killcount to kong website:" + Game1.g_totalMonstersKilledToUpload.ToString());
            kongAPI.SubmitScore("Total Monsters Killed", Game1.g_totalMonstersKilledToUpload);
            Game1.g_totalMonstersKilledToUpload = -1;
        }

        if(Game1.g_totalMonstersCapturedToUpload != -1)
        {
            DebugLabel.LogKong("uploading capturecount to kong website:" + Game1.g_totalMonstersCapturedToUpload.ToString());
            kongAPI.SubmitScore("Total Monsters Captured", Game1.g_totalMonstersCapturedToUpload);
            Game1.g_totalMonstersCapturedToUpload = -1;
        }

        // Runs on every call, so a user who is not signed in keeps the name "guest" and ID "0",
        // whose length keeps the signed-in check false.
        if(SignInController.mInstance.mIsSignInToSollenex == false)
        {
            SignInController.mInstance.SetDisplayName("guest");
            SignInController.mInstance.SetPlayerID("0");
        }

    }

    // Update is called once per frame
    void Update ()
	{	
		// While windowed and not easing, a browser resize is followed by adopting the actual
		// Screen size as the target, unless the size equals the largest resolution on either axis.
		// After a fullscreen exit the escaping flag is cleared once instead, so that frame keeps
		// the initial web size as the target.
		if(PrilaTro.Game1.g_isFullScreen == false
			&& PrilaTro.Game1.g_isResizingToDefault == false
			&& PrilaTro.Game1.g_isResizingToFullscreen == false
			)
		{
			if(PrilaTro.Game1.g_targetPixelWidth != Screen.resolutions.Last().width)
			{
				if(PrilaTro.Game1.g_targetPixelHeight != Screen.resolutions.Last().height)
				{
					if (PrilaTro.Game1.g_isBrowserEscapingFullscreen == true)
					{
						PrilaTro.Game1.g_isBrowserEscapingFullscreen = false;
					}
					else {
						PrilaTro.Game1.g_targetPixelWidth = (int)Screen.width;
						PrilaTro.Game1.g_targetPixelHeight = (int)Screen.height;
					}

				}
			}
		}

		// Spots the browser leaving fullscreen by itself: flagged fullscreen with the target at
		// the largest resolution while the real window is smaller on both axes. The target goes
		// back to the initial web size, and the escaping flag stops the block above from
		// overwriting it next frame.
		if(PrilaTro.Game1.g_isResizingToFullscreen == false && PrilaTro.Game1.g_isFullScreen == true)
		{
			if(PrilaTro.Game1.g_targetPixelWidth == Screen.resolutions.Last().width)
			{
				if(PrilaTro.Game1.g_targetPixelHeight == Screen.resolutions.Last().height)
				{
					if(Screen.width < Screen.resolutions.Last().width)
					{
						if(Screen.height < Screen.resolutions.Last().height)
						{
							PrilaTro.Game1.g_isBrowserEscapingFullscreen = true;
							PrilaTro.Game1.g_targetPixelWidth = PrilaTro.Game1.g_webInitialPixelWidth;
							PrilaTro.Game1.g_targetPixelHeight = PrilaTro.Game1.g_webInitialPixelHeight;
							PrilaTro.Game1.g_isFullScreen = false;
							DebugLabel.Log("going back to windowed");
						}
					}
				}
			}
		}

		// Eases each axis by a fifth of the remaining gap, at least 1 px, using integer division.
		// Going from 800 to 1920 wide gives steps of 224 then 179, reaching exactly 1920 after 1
		// px steps once the gap drops below 5.
		if (PrilaTro.Game1.g_currPixelWidth < PrilaTro.Game1.g_targetPixelWidth)
		{
			PrilaTro.Game1.g_currPixelWidth += Mathf.Max(1, (PrilaTro.Game1.g_targetPixelWidth - PrilaTro.Game1.g_currPixelWidth) / 5);
		} else if (PrilaTro.Game1.g_currPixelWidth > PrilaTro.Game1.g_targetPixelWidth)
		{
			PrilaTro.Game1.g_currPixelWidth -= Mathf.Max(1, (PrilaTro.Game1.g_currPixelWidth - PrilaTro.Game1.g_targetPixelWidth) / 5);
		}
		
		if (PrilaTro.Game1.g_currPixelHeight < PrilaTro.Game1.g_targetPixelHeight)
		{
			PrilaTro.Game1.g_currPixelHeight += Mathf.Max(1, (PrilaTro.Game1.g_targetPixelHeight - PrilaTro.Game1.g_currPixelHeight) / 5);
		} else if (PrilaTro.Game1.g_currPixelHeight > PrilaTro.Game1.g_targetPixelHeight)
		{
			PrilaTro.Game1.g_currPixelHeight -= Mathf.Max(1, (PrilaTro.Game1.g_currPixelHeight - PrilaTro.Game1.g_targetPixelHeight) / 5);
		}

		bool wentFullscreen = false;

		// The real fullscreen switch happens only once the eased size exactly equals the largest
		// resolution while the window is still smaller, so the switch follows the growing
		// animation.
		if (PrilaTro.Game1.g_isResizingToFullscreen == true)
		{
			if(Screen.width < Screen.resolutions.Last().width)
			{
				if(Screen.height < Screen.resolutions.Last().height)
				{
					if(PrilaTro.Game1.g_currPixelWidth == Screen.resolutions.Last().width)
					{
						if (PrilaTro.Game1.g_currPixelHeight == Screen.resolutions.Last().height)
						{
							DebugLabel.Log("GOING FULLSCREEN");
							GotoFullscreen();
							PrilaTro.Game1.g_isResizingToFullscreen = false;
							PrilaTro.Game1.g_isResizingToDefault = false;
							wentFullscreen = true;
						}
					}
				}
			}
		}

		// While easing, the current size is pushed to the game every frame. Once at rest below the
		// maximum size, a window that differs from the initial web size becomes the new target;
		// otherwise all resize flags are just cleared.
		if (!wentFullscreen)
		{
			if(PrilaTro.Game1.g_currPixelWidth != PrilaTro.Game1.g_targetPixelWidth
				|| PrilaTro.Game1.g_currPixelHeight != PrilaTro.Game1.g_targetPixelHeight)
			{
				GotoWindowed(PrilaTro.Game1.g_currPixelWidth, PrilaTro.Game1.g_currPixelHeight);
			} else if(PrilaTro.Game1.g_currPixelWidth == PrilaTro.Game1.g_targetPixelWidth
					&& PrilaTro.Game1.g_currPixelHeight == PrilaTro.Game1.g_targetPixelHeight)
			{
				if(PrilaTro.Game1.g_currPixelWidth < Screen.resolutions.Last().width)
				{
					if(PrilaTro.Game1.g_currPixelHeight < Screen.resolutions.Last().height)
					{
						if(Screen.width != PrilaTro.Game1.g_webInitialPixelWidth
							|| Screen.height != PrilaTro.Game1.g_webInitialPixelHeight
						)
						{
							PrilaTro.Game1.g_isResizingToFullscreen = false;
							PrilaTro.Game1.g_isResizingToDefault = false;
							PrilaTro.Game1.g_isFullScreen = false;
							PrilaTro.Game1.g_targetPixelWidth = Screen.width;
							PrilaTro.Game1.g_targetPixelHeight = Screen.height;
							DebugLabel.Log("resizing2: " + PrilaTro.Game1.g_targetPixelWidth + "x" + PrilaTro.Game1.g_targetPixelHeight);
						} else {
							PrilaTro.Game1.g_isResizingToFullscreen = false;
							PrilaTro.Game1.g_isResizingToDefault = false;
							PrilaTro.Game1.g_isFullScreen = false;
						}
					}
				}
			}
		}
        
		// The game's time step is capped at 0.05 s, one frame at 20 fps, so a long stall does not
		// advance the simulation in one big jump; the FPS counter below still uses the uncapped
		// delta.
		float deltaTime = Time.deltaTime;

		if (deltaTime > 0.05)
		{
			deltaTime = 0.05f;
		}

        GamePad.UpdateGamePad();
        game.Tick(deltaTime);
        
        timeleft -= Time.deltaTime;
        // Adds one frame's instant rate: 30 frames at 1/60 s over a 0.5 s interval sum to 1800,
        // and 1800 / 30 gives an fps of 60.
        accum += Time.timeScale / Time.deltaTime;
        ++frames;

        // Interval ended - start new interval
        if (timeleft <= 0.0)
        {
            fps = (accum / frames);
            timeleft = updateInterval;
            accum = 0;
            frames = 0;
        }

        // Polling after the tick means flags the game set during this tick are handled in the same
        // frame.
        this.MyKongUpdate();

    }
}
        
namespace PrilaTro
{
    /// <summary>
    /// Each method has an empty body, so calls to them have no effect.
    /// </summary>
    public class ADX
    {
        public void ReportAppOpen() { }
        public void UpdateCurrentDate() { }
        public void IncrementSession() { }
    }
}
