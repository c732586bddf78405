/*
 * Moves and draws the turn banner, a text frame that slides in from the left edge on the player's
 * turn and from the right edge on the enemy's turn, and back out the same side when the turn ends.
 * Alongside it, it shows the attacking monster's name, the shop item list on the player's turn,
 * and in PVP the opponent's name, capture-dice count, trophy HUD and revenge-battle stakes.
 * UpdateTurnBanners reports a tap on the premium catcher area, and in PVP always returns false.
 * Static flags set elsewhere drive the name fade and whether the catcher can be bought.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    class TurnBanners :PrilaTro.GameObject
    {
        TextFrameBlock textframeblock;
        bool playerturn;
        TrophyDice trophydice;
        Vector2 TargetPosition;
        Vector2 StartPositionOffsetToLeftOfTargetPosition;
        internal static bool NameJustChanged;
        GameObject TextFade;

        internal static bool CanBuyPremiumCatcher;



        PVP_Criticals.PVP_PlayerHUD_Trophies pvp_PlayerTrophies;
        
        float OpponentNameDrawScale;
        float PlayerNameDrawScale;
        public TurnBanners(SpriteFont GameFont)
        {
            NameJustChanged = false;
            textframeblock = new TextFrameBlock(AllGameText.TurnBanners_PlayerTurn);
            textframeblock.bActive = false;
            // The player banner's on-screen spot is 12% across and 10% down; the enemy banner
            // mirrors it at 88% across.
            TargetPosition = new Vector2(Game1.ReferenceScreenRes.X*0.12F, Game1.ReferenceScreenRes.Y * 0.1f);
            // An off-screen offset of 30% of the width: the player banner starts at -18% and the
            // enemy banner at 118% of the width.
            StartPositionOffsetToLeftOfTargetPosition = new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 0);
           
            
            trophydice = new TrophyDice(false, Vector2.Zero, 1f);

            TextFade = new GameObject();
            pvp_PlayerTrophies = new PVP_Criticals.PVP_PlayerHUD_Trophies();



            // The player name scale is fitted to a fixed-length reference string once, here, and
            // capped at 4.
            PlayerNameDrawScale = TextFunctions.GetStringPercentageReScaledToSpecificLength(SignInController.mInstance.GetDisplayName(), "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", GameFont, false);
            if (PlayerNameDrawScale > 4) { PlayerNameDrawScale = 4; }
        }
        public void forceresetallturnbannersAtStartOfSCreen()
        {
            // Each call sets start and end to the same point, parking the frame; the second call,
            // at the right-hand off-screen spot, is applied last.
            textframeblock.SetLerpLocations(TargetPosition - StartPositionOffsetToLeftOfTargetPosition, TargetPosition - StartPositionOffsetToLeftOfTargetPosition);
            textframeblock.SetLerpLocations(new Vector2(Game1.ReferenceScreenRes.X, 0) + new Vector2(-TargetPosition.X, TargetPosition.Y) + StartPositionOffsetToLeftOfTargetPosition, new Vector2(Game1.ReferenceScreenRes.X, 0) + new Vector2(-TargetPosition.X, TargetPosition.Y) + StartPositionOffsetToLeftOfTargetPosition);
        }

        public void SetTurnBannerTransition(bool playerTurn, bool End)
        {
            // Ending slides the frame from wherever it is to the off-screen side for playerTurn,
            // the same side that turn's banner enters from.
            if (End)
            {
                //goes back off screen - the offscreen position depends on whose turn it is
                if (playerTurn)
                {
                    textframeblock.SetLerpLocations(textframeblock.vLocation, TargetPosition - StartPositionOffsetToLeftOfTargetPosition);
                }
                else
                {
                    textframeblock.SetLerpLocations(textframeblock.vLocation, new Vector2(Game1.ReferenceScreenRes.X, 0) + new Vector2(-TargetPosition.X, TargetPosition.Y) + StartPositionOffsetToLeftOfTargetPosition);
                }
                textframeblock.TransitioningOffScreen = true;
            }


            // Stored even when ending, because drawing uses it to choose between the monster name
            // and the shop list.
            playerturn = playerTurn;
            textframeblock.bActive = true;

            //switch locations if texframeblock is nt transitioning off screen
            if (!End)
            {

            

            if (playerTurn)
            {
                    textframeblock.textstring = AllGameText.TurnBanners_PlayerTurn;


                Color NewColour = Color.Goldenrod;
                // Color channels are bytes, so dividing by 255 turns them into 0 to 1 floats like
                // the raw values used for the frame colour below.
                textframeblock.TextStringGameObject.SetColours(false, 0, NewColour.R / 255f, NewColour.G / 255f, NewColour.B / 255f, NewColour.R / 255f, NewColour.G / 255f, NewColour.B / 255f);
            
                textframeblock.SetLerpLocations(TargetPosition - StartPositionOffsetToLeftOfTargetPosition, TargetPosition);
                    textframeblock.SetColours(false, 0, 0.4f, 0.3f, 0, 0.4f, 0.3f, 0);

                }
                else
                {
                    textframeblock.textstring = AllGameText.TurnBanners_EnemyTurn;
                    Color NewColour = Color.YellowGreen;
                    textframeblock.TextStringGameObject.SetColours(false, 0, NewColour.R / 255f, NewColour.G / 255f, NewColour.B / 255f, NewColour.R / 255f, NewColour.G / 255f, NewColour.B / 255f);
                    // The enemy banner moves from 118% to 88% of the width, mirroring the player's
                    // -18% to 12%.
                    textframeblock.SetLerpLocations(new Vector2(Game1.ReferenceScreenRes.X, 0) + StartPositionOffsetToLeftOfTargetPosition + new Vector2(-TargetPosition.X, TargetPosition.Y), new Vector2(Game1.ReferenceScreenRes.X, 0) + new Vector2(-TargetPosition.X, TargetPosition.Y));
                    textframeblock.SetColours(false, 0, 0.8f, 0.2f, 0.1f, 0.8f, 0.2f, 0.1f);
                }

                    // Cleared only when bringing the banner in; ending set it true above.
                    textframeblock.TransitioningOffScreen = false;
                }
            
           }

        public bool UpdateTurnBanners(float DeltaTime, Vector2[] MultiTouchTapArray, SpriteFont GameFont)
        {
            // Recomputed every frame, unlike the player name, and capped at 4 the same way.
            OpponentNameDrawScale = TextFunctions.GetStringPercentageReScaledToSpecificLength(PVP_GameManager.OpponentDisplayName, "XXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXXX", GameFont, false);
            if (OpponentNameDrawScale > 4) { OpponentNameDrawScale = 4; }
            textframeblock.UpdateTextBlock(DeltaTime);


            // A name change is consumed here once, restarting the fade on TextFade that the
            // monster name is drawn with.
            if (NameJustChanged)
            {
                TextFade.SetAlpha(false, 0.3f, 0, 1);
                NameJustChanged = false;
            }
            TextFade.UpdateColours(DeltaTime);



            bool PremiumCatcherIsBOughtThisFrame = false;
            if (CanBuyPremiumCatcher)
            {
                if (Game1.PlayerTakingTurn)
                {
                    for (int i = 0; i < MultiTouchTapArray.Length; i++)
                    {
                        // Entries with X of 0 or less are treated as empty tap slots.
                        if (MultiTouchTapArray[i].X > 0)
                        {
                            // Tap area placed at (124, 150), with 400/2 and 200/2 as its size
                            // arguments.
                            if (MathStuff.CheckPointCollision(true, new Vector2(124, 150), 1, (400 / 2), (200 / 2), MultiTouchTapArray[i]))
                            {
                                PremiumCatcherIsBOughtThisFrame = true;
                            }
                        }
                    }
                }

            }
            if (Game1.PVP_Active)
            {
    
                // PVP never allows the premium catcher purchase, whatever was tapped.
                PremiumCatcherIsBOughtThisFrame = false;

                pvp_PlayerTrophies.PVP_PlayerHUD_Update(DeltaTime);



            }
            return PremiumCatcherIsBOughtThisFrame;
        }


        public void DrawTurnBanners(SpriteBatch pointspritebatchtoplayer, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet, bool TreasureRoomActiveNow)
        {
            if (Game1.PVP_Active)
            {
                // Opponent UI is anchored at X 980, so the name and count draw at X 1005.
                Vector2 ExtendedUIPos = new Vector2(980, (Game1.ReferenceScreenRes.Y * 0.10f));

                TextFunctions.DrawTextWithDropShadow(PVP_GameManager.OpponentDisplayName, OpponentNameDrawScale, new Vector2(25 + ExtendedUIPos.X, 120), Color.White, 1, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, true);
                trophydice.DrawTrophyDice(pointspritebatchtoplayer, SpriteSheet, new Vector2(925, 185));
                Color OpponentResultsColour = Color.White;
                // The count colour changes only after the PVP game ends: green when the level
                // failed and the player had dice at stake, red when the level was won and the
                // opponent had dice at stake, otherwise white.
                if (PVP_GameManager.PVPGameComplete)
                {
                    if (Game1.LevelFailed)
                    {
                        if (PVP_GameManager.PlayerVulnerableDice > 0) { OpponentResultsColour = new Color(0.2f, 0.9f, 0.2f); }

                    }
                    else
                    {
                        if (PVP_GameManager.OponentVulnerableDice > 0) { OpponentResultsColour = new Color(0.9f, 0.2f, 0.2f); }
                    }
                }
                // Shows the lerped count truncated to a whole number, so it steps as the lerp
                // runs.
                TextFunctions.DrawTextWithDropShadow(AllGameText.CaptureDice_X+ (int)pvp_PlayerTrophies.OpponentResultsNumberLerper.CurrentTransitioningValue, 3, new Vector2(25 + ExtendedUIPos.X, 170), OpponentResultsColour, 1, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, true,false,1,2);

                 pvp_PlayerTrophies.PVP_PlayerHUD_Draw(pointspritebatchtoplayer, SpriteSheet, GameFont, PlayerNameDrawScale);


                if (PVP_Mode.PVPBattleRecord_Manager.ThisIsARevengeBattle)
                {
                    string CountString = string.Empty;
                    // The count appears only from the second revenge on; a counter of 2 shows 3.
                    if (PVP_Mode.PVPBattleRecord_Manager.RevengeCounter > 0) { CountString = AllGameText.TurnBanners_Count + (PVP_Mode.PVPBattleRecord_Manager.RevengeCounter + 1); }
                    TextFunctions.DrawJustifiedText(AllGameText.TurnBanners_RevengeBattle, 4f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 50), new Color(0.8f, 0, 0), 1, GameFont, pointspritebatchtoplayer, true, false);
                    // The stakes add the insurance dice to the opponent's vulnerable dice.
                    TextFunctions.DrawJustifiedText(AllGameText.TurnBanners_DiceStakes + (PVP_GameManager.OponentVulnerableDice + PVP_GameManager.InsuranceDogDiceCountForRevengeBattle), 3f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 80), Color.White, 0.7f, GameFont, pointspritebatchtoplayer, true, true);
                }


            }

            // The monster name shows only on the enemy turn outside PVP, offset (95, 40) from the
            // banner and faded by TextFade.
            if (!playerturn && Game1.CurrentAttackingMonsterName != null)
                if (!Game1.PVP_Active)
                {

                    TextFunctions.DrawTextWithDropShadow(Game1.CurrentAttackingMonsterName, 
                        4, textframeblock.vLocation + new Vector2(95, 40), Color.White, TextFade.fAlpha, GameFont, pointspritebatchtoplayer, Game1.ReferenceScreenRes, true, true);
                }

            textframeblock.DrawTextBlock(pointspritebatchtoplayer, HUDSheet, GameFont);

            if (playerturn)
            {
                if (ShopController.shopinventorystatus != null)
                {
                    if (!Game1.PVP_Active)
                    {
                        // The shop list sits 100 units left of the banner at the top edge,
                        // following the banner as it slides.
                        ShopController.shopinventorystatus.DrawItemListForBanner(pointspritebatchtoplayer, SpriteSheet, new Vector2(textframeblock.vLocation.X - 100, 0), GameFont, TreasureRoomActiveNow);
                    }
                }
            }

        }
    }
}
