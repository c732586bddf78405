/*
 * Runs one building interior at a time. The static InteriorThatWillBeActivated must be set before
 * construction: it decides which single UI manager the constructor builds, and UpdateInterior and
 * DrawInteriorManager forward to that manager each frame alongside a shared ShopGraphics. A float
 * lerper slides the interior, and its value is handed to the active manager as a vertical offset.
 * When that manager reports it has finished, the slide is restarted and the graphics lerp off. For
 * every interior except the upgrade shop, Exiting is then set, and once the slide value drops
 * below -750 a one-time block raises the global overlay-exit flags.
 */
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld.MapPieceTypes;
using PrilaTro.Overworld;
using PrilaTro.ShopInterirors.QuestsUI;
using PrilaTro.ShopInterirors.DyeRoomManager;
using Microsoft.Xna.Framework;
using PrilaTro.Metrics;


namespace PrilaTro.ShopInterirors
{
    class ShopInteriorManager
    {

        /// <summary>
        /// Its Value is passed to the active manager's draw, and to the upgrade shop's update, as a
        /// vertical offset; the final exit waits for it to fall below -750.
        /// </summary>
        LerpHandler_Float VerticalLerper;
        /// <summary>
        /// Static, so it must hold the right value before construction: it chooses iap_Transactions
        /// location 7 over 8 here and the inventory intro texts in ShopIconWindow.
        /// </summary>
        internal static bool CameFormInventory;

        ShopType shoptype;

        /// <summary>
        /// The constructor builds only the field matching InteriorThatWillBeActivated; the rest
        /// stay null.
        /// </summary>
        ShopUIHandler shopUIhandler;
        ShopGraphics shopgraphics;
        ArchitectInfo architectinfo;
        QuestViewerManager questinfomanager;
        CinemaInfoManager cinemaInfoManager;
        CosplayUIManager cosplayUImanager;
        CostumeUIManager costumeUIManager;
        CryRoomManager cryoroomManager;
        HallOfRecordsManager hallofRecordsManager;
        JobCenterManager jobcentermanager;
        DyeRoomManager.DyeRoomManager dyemanager;
        MonsterPediaManager monsterpediamanager;
        PunkRockClubManager punkrockmanager;
        SaleCampManager salecampmanager;
        GrowthChamberManager growthchamber;
        StickerMuseeumManager stickermuseeummanager;
        YardSaleManager yardsalemanager;
        PoliceStation policestationmanager;

        /// <summary>
        /// Must be set before construction and stay unchanged while this instance is used, because
        /// Update and Draw dereference the manager field it names and only that one is built. Null
        /// or any unlisted type builds no manager, and then only the shop graphics run.
        /// </summary>
        internal static MapPieceType InteriorThatWillBeActivated = Overworld.MapPieceTypes.MapPieceType.Null;


        /// <summary>
        /// Given -512 and 0 in SetLerp when viewing finishes; it is advanced every update.
        /// </summary>
        LerpHandler_Float lerperforOKButtonLeaving;

        /// <summary>
        /// Builds the shared shop graphics for the hero, then only the UI manager for the selected
        /// interior, and starts the main slide with 0 and -768.
        /// </summary>
        public ShopInteriorManager(ShopType stype, Hero hero, Player localplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            lerperforOKButtonLeaving = new LerpHandler_Float();

            TriggeredFinalExit = false;
            Exiting = false;
            shoptype = stype;

            // For the convention center, the cosplay info is set up here, before ShopGraphics and
            // the cosplay UI manager are created.
            if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                CosPlayConventionHall.CosplayInfo.SetCosplayGuy();
            }

            shopgraphics = new ShopGraphics(hero);

            if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
            {
                shopUIhandler = new ShopUIHandler(localplayer, GameFont);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_ArchitectsOffice)
            {
                architectinfo = new ArchitectInfo(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_QuestHouse)
            {
                questinfomanager = new QuestViewerManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_Cinema)
            {
                cinemaInfoManager = new CinemaInfoManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                cosplayUImanager = new CosplayUIManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                // The costume store also needs the hero's template index; the cryo building takes
                // the selected local player id instead.
                costumeUIManager = new CostumeUIManager(GameFont, localplayer, hero.TemplateCharacterArrayIndexID);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CryoBuilding)
            {
                cryoroomManager = new CryRoomManager(GameFont, localplayer, SelectedLocalPlayerID);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                hallofRecordsManager = new HallOfRecordsManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_JobCenter)
            {
                jobcentermanager = new JobCenterManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_DyeShop)
            {
                dyemanager = new DyeRoomManager.DyeRoomManager(GameFont,localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                monsterpediamanager = new MonsterPediaManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                punkrockmanager = new PunkRockClubManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_SaleCamp)
            {
                salecampmanager = new SaleCampManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                growthchamber = new GrowthChamberManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                stickermuseeummanager = new StickerMuseeumManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_YardSale)
            {
                yardsalemanager = new YardSaleManager(GameFont, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                policestationmanager = new PoliceStation(GameFont, localplayer);
            }

            VerticalLerper = new LerpHandler_Float();

            // Uses the same -768 value that the finishing SetLerp and the -750 exit threshold are
            // measured against.
            VerticalLerper.SetLerp(true, 0f, -768f, 3f);

            // Passes iap_Transactions location 7 when opened from the inventory and 8 otherwise.
            if (CameFormInventory)
            {
                iap_Transactions.SetLocation(7);
            }
            else
            {
                iap_Transactions.SetLocation(8);
            }

        }

        /// <summary>
        /// Exiting is set once the active manager finishes (all but the upgrade shop) and is passed
        /// back to it each frame. Timer drives the quest-house rank-up blink, and
        /// TriggeredFinalExit keeps the final exit block to one run.
        /// </summary>
        bool Exiting;
        float Timer;
        bool TriggeredFinalExit;

        /// <summary>
        /// Advances both lerpers and the shop graphics first, so the manager sees this frame's
        /// slide value, then forwards to the active manager, then handles finishing and the final
        /// exit; EmptyAllInputs goes by reference to the upgrade shop and is cleared here on final
        /// exit.
        /// </summary>
        public void UpdateInterior(float DeltaTime, Microsoft.Xna.Framework.Vector2[] MultiTouchTapArray, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Player localplayer, Game1 Game1Instance, ref bool EmptyAllInputs, int SelectedLocalPlayerID)
        {
            VerticalLerper.UpdateLerpHandler(DeltaTime);
            lerperforOKButtonLeaving.UpdateLerpHandler(DeltaTime);

            shopgraphics.UpdateGraphice(DeltaTime);
            // Stays false if no interior branch matches, so an unmatched interior never starts
            // exiting.
            bool FinishedViewing = false;

            if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
            {
                // Only the upgrade shop's update receives the slide value and EmptyAllInputs by
                // reference.
                FinishedViewing = shopUIhandler.UpdateShopUIHandler(MultiTouchTapArray, DeltaTime, GameFont, VerticalLerper.Value, localplayer, Game1Instance, ref EmptyAllInputs);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_ArchitectsOffice)
            {
                // Every other manager receives Exiting, which stays false until it has reported
                // finishing.
                FinishedViewing = architectinfo.UpdateArchitectInfo(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_QuestHouse)
            {
                bool GoToHomeVillage;
                FinishedViewing = questinfomanager.UpdateQuestViewer(DeltaTime, MultiTouchTapArray, Exiting, GameFont, localplayer, out GoToHomeVillage);

                // Releasing the lock here and resetting the portrait to 0 comes before the lock
                // check below, so the blink stops on this same frame.
                if (GoToHomeVillage)
                {
                    QuestFirstPage.LockedForRankUp = false;
                    shopgraphics.portraits.DoSpecialUpdateForRankUp(0);
                }
                // While the lock holds, Timer climbs and resets once past 0.6, giving state 0 for
                // its first 0.3 and 1 for the next: at 0.2 it sends 0, at 0.45 it sends 1, and at
                // 0.65 it still sends 1 while Timer resets to 0. Timer is not cleared when the
                // lock lifts, so a later lock resumes from its last value.
                if(QuestFirstPage.LockedForRankUp)
                {
                    Timer += DeltaTime;
                    int CorrectYet=0;
                    if (Timer % 1f > 0.3f)
                    {
                        CorrectYet = 1;
                        if (Timer % 1f > 0.6f)
                        {
                            this.Timer = 0f;
                        }
                    }
                     shopgraphics.portraits.DoSpecialUpdateForRankUp(CorrectYet);
                   
                }

            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_Cinema)
            {
                FinishedViewing = cinemaInfoManager.UpdateCinemaInfo(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont, Game1Instance);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                FinishedViewing = FinishedViewing = cosplayUImanager.UpdateCosplayUIManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                // The costume store also receives the shared portraits, which the quest house
                // drives for its rank-up blink.
                FinishedViewing = FinishedViewing = costumeUIManager.UpdateCostumeUIManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont, SelectedLocalPlayerID, shopgraphics.portraits);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CryoBuilding)
            {
                FinishedViewing = cryoroomManager.UpdateCryRoomManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, SelectedLocalPlayerID, GameFont, Game1Instance);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                FinishedViewing = hallofRecordsManager.UpdateHallOfRecordsManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_JobCenter)
            {
                FinishedViewing = jobcentermanager.UpdateJobCenterManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_DyeShop)
            {
                FinishedViewing = dyemanager.UpdateDyeRoomManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                FinishedViewing = monsterpediamanager.UpdateMonsterPediaManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                FinishedViewing = punkrockmanager.UpdatePunkRockClubManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_SaleCamp)
            {
                FinishedViewing = salecampmanager.UpdateMonsterSaleCampManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer, GameFont);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                FinishedViewing = growthchamber.UpdateMonsterGrowthChamberManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                FinishedViewing = stickermuseeummanager.UpdateStickerMuseeumManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_YardSale)
            {
                FinishedViewing = yardsalemanager.UpdateYardSaleManager(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                FinishedViewing = policestationmanager.UpdatePoliceStation(DeltaTime, MultiTouchTapArray, Exiting, localplayer);
            }

            if (FinishedViewing)
            {
                // Calls SetLerp on the OK-button lerper with -512 and 0, and on the main slide
                // again with its flag false and last argument 4; the final exit below then waits
                // for the slide value to drop under -750.
                lerperforOKButtonLeaving.SetLerp(true, -512f, 0f, 3f);
                VerticalLerper.SetLerp(false, -768f, 0f, 4f);
                shopgraphics.LerpOff();

                // For the upgrade shop only its OK button is sent off here. Exiting is not set on
                // this path, so the final exit below is not started by it (its own handler closes
                // the overlay), but the town's arrow is held for the overlay's end as there.
                if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
                {
                    shopUIhandler.okbutton.Back_OKButton.LerpOffScreen();
                    WorldMapHorizontalLocationManager.IneteriorExitid_HoldBlockArrowUntilOverLay = true;
                }
                else
                {
                    // Passed into the active manager from the next frame on, and it arms the final
                    // exit below.
                    Exiting = true;
                }

            }

            // The -750 threshold is 18 short of -768, so the exit fires near that end of the
            // slide; TriggeredFinalExit makes this block run only once even if the value stays
            // below on later frames.
            if (Exiting && VerticalLerper.Value < -750f && !TriggeredFinalExit)
            {
                TriggeredFinalExit = true;
                // Raises the global overlay-exit and tap-cancel flags, clears the caller's
                // EmptyAllInputs through the reference, plays the navigate sound and sets the same
                // arrow hold that the upgrade-shop path sets.
                Game1.OverlayExiting = true;
                OverworldManager.CancelReleaseTaps = true;
                FinishedViewing = true;
                EmptyAllInputs = false;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
                WorldMapHorizontalLocationManager.IneteriorExitid_HoldBlockArrowUntilOverLay = true;
            }
        }
        /// <summary>
        /// Draws the shop graphics at zero offset first, then the active interior's UI with the
        /// slide value; the cinema also receives Exiting, and the cryo building receives the player
        /// id, the player and the blend batch.
        /// </summary>
        public void DrawInteriorManager(Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet, Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatchtoplayer, Microsoft.Xna.Framework.Graphics.Texture2D DungeonTiles, Microsoft.Xna.Framework.Graphics.Texture2D HUDSheet, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, Player localplayer, int SelectedLocalPlayerID, SpriteBatch BlendBatch)
        {
            shopgraphics.DrawShopGraphics(pointspritebatchtoplayer, SpriteSheet, new Microsoft.Xna.Framework.Vector2(0f, 0f), DungeonTiles);

            if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop)
            {
                shopUIhandler.DrawShopUIViewer(HUDSheet, pointspritebatchtoplayer, new Microsoft.Xna.Framework.Vector2(0f, 0f), SpriteSheet, GameFont, VerticalLerper.Value, localplayer);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_ArchitectsOffice)
            {

                architectinfo.DrawArchitectInfo(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);

            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_QuestHouse)
            {

                questinfomanager.DrawQuestViewer(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet, localplayer);

            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_Cinema)
            {
               
                cinemaInfoManager.DrawCinemaUIManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet, Exiting);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CosplayConventionCenter)
            {
                cosplayUImanager.DrawCosplayUIManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CostumeStore)
            {
                costumeUIManager.DrawCostumeUIManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_CryoBuilding)
            {
                cryoroomManager.DrawCryRoomManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet,SelectedLocalPlayerID,localplayer, BlendBatch);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_HallOfRecords)
            {
                hallofRecordsManager.DrawHallOfRecordsManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_JobCenter)
            {
                jobcentermanager.DrawJobCenterManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_DyeShop)
            {
                dyemanager.DrawDyeRoomManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_MonsterPedia)
            {
                monsterpediamanager.DrawMonsterPediaManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PunkRockClub)
            {
                punkrockmanager.DrawPunkRockClubManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_SaleCamp)
            {
                salecampmanager.DrawGrowthSaleCampManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_GrowthChamber)
            {
                growthchamber.DrawGrowthChamberManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_StickerMuseeum)
            {
                stickermuseeummanager.DrawPunkStickerMuseeumManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_YardSale)
            {
                yardsalemanager.DrawYardSaleManager(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
            else if (InteriorThatWillBeActivated == MapPieceType.Structure_HomeVillage_PoliceStation)
            {
                policestationmanager.DrawPoliceStation(pointspritebatchtoplayer, GameFont, VerticalLerper.Value, HUDSheet, SpriteSheet);
            }
        }

     
    }
}
