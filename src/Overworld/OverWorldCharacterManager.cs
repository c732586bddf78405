/*
 * Places non-player characters beside village buildings, gives each one a speech-bubble hint based
 * on the hero or pet monster the local player has selected, and updates and draws them each frame.
 * Each CharacterForBuilding is built from a map piece, which fixes its role, sprite rectangle,
 * position, shadow and speech bubble. SetNewCharacters works out which character is selected,
 * finds that character's hint entry, and passes it to SetUpharactersForHero. SetUpharactersForHero
 * then clears every bubble and lets each character turn its bubble back on by its own rule. The
 * character list is a static field, so all manager instances share it, and constructing a manager
 * replaces it with an empty list.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Ionic.Zlib;
using System.Xml.Linq;
using PrilaTro.AutoHint;

namespace PrilaTro.Overworld
{
    class OverWorldCharacterManager
    {
        /// <summary>
        /// Shared by every manager instance and swapped for an empty list by each constructor call,
        /// which drops any characters already in it. All manager loops visit it in list order.
        /// </summary>
        internal static List<CharacterForBuilding> charactersforbuilding;

        public OverWorldCharacterManager()
        {
            charactersforbuilding = new List<CharacterForBuilding>();
        }

        /// <summary>
        /// Works in two passes. The first deactivates every bubble and the second lets each
        /// character reactivate its own. A character whose condition no longer holds is therefore
        /// left silent instead of keeping the bubble from the previous selection.
        /// </summary>
        public void SetUpharactersForHero(CharacterHintData autohintforthecurrentlyselectedCharacter)
        {

            foreach (var ch in charactersforbuilding)
            {
                ch.ResetHintData();
            }

            foreach (var ch in charactersforbuilding)
            {

                ch.SetUpCharacterForBuildingBasedOnHintData(autohintforthecurrentlyselectedCharacter);

            }

        }


        // Find localplayer's selected hero or monster and
        // update OverworldCharacter manager hints
        public void SetNewCharacters(Player localplayer, SpriteFont GameFont, ref int SelectedLocalPlayerID)
        {

            // Rebuilds the hint manager before its characters_with_hints list is searched below.
            CharacterSelect.SetNewAutoHintManager(localplayer, GameFont);

            // A placeholder only. It is passed on just when a search sets foundcharcter, so this
            // empty object never reaches the characters.
            var autohintforthecurrentlyselectedCharacter = new CharacterHintData();

            bool foundcharcter = false;

            // Takes the hero path when customization targets the hero or when no pet slot is
            // selected (-1). In the second case it also forces the hero flag on, which
            // EcoActivistGirl's rule reads later.
            if (Game1.HeroSelectedForCustomizationRatherThanMonster || CharacterSelect.SelectedPetMonsterControllerID == -1)
            {
                if (CharacterSelect.SelectedPetMonsterControllerID == -1)
                {
                    Game1.HeroSelectedForCustomizationRatherThanMonster = true;
                }



                // Matches by reference against the selected hero. The loop does not break, so if
                // several entries matched, the last one would win. The >= 0 guard keeps an index
                // of -1 from reaching the heroes array.
                foreach (var item in CharacterSelect.autohintmanager.hintchecker.characters_with_hints)
                {
                    if (SelectedLocalPlayerID >= 0 && item.Character == localplayer.heroes[SelectedLocalPlayerID])
                    {
                        autohintforthecurrentlyselectedCharacter = item; foundcharcter = true;
                    }

                }

            }
            else
            {
                // Monster path. It compares against the pet monster in the selected pet slot of
                // the selected hero. When the hero index is -1, nothing matches and the fallback
                // below runs.
                foreach (var item in CharacterSelect.autohintmanager.hintchecker.characters_with_hints)
                {
                    if (SelectedLocalPlayerID >= 0 && item.Character == localplayer.heroes[SelectedLocalPlayerID].PetMonsters[CharacterSelect.SelectedPetMonsterControllerID].petmonster)
                    {
                        autohintforthecurrentlyselectedCharacter = item; foundcharcter = true;
                    }

                }
            }



            // Fallback when no hint entry matched. It switches back to hero customization, repairs
            // the hero index, and searches again for a hero.
            if (foundcharcter == false)
            {

                Game1.HeroSelectedForCustomizationRatherThanMonster = true;


                // check if no hero is selected

                if (SelectedLocalPlayerID == -1)
                {
                    // An index of -1 becomes 0, the first hero. Because the parameter is passed by
                    // ref, the caller's selection changes too.
                    SelectedLocalPlayerID = 0;
                }
                else
                {



                    // A locked hero in the selected slot sends the selection back to slot 0 and
                    // clears Selected on every hero in the array.
                    if (localplayer.heroes[SelectedLocalPlayerID] != null && localplayer.heroes[SelectedLocalPlayerID].IsUnlocked == false)
                    {
                        // never allow the player to select a locked hero!

                        SelectedLocalPlayerID = 0;

                        // set all characters to not be selected

                        for (int x = 0; x < localplayer.heroes.Length; x++)
                        {
                            localplayer.heroes[x].Selected = false;
                        }
                    }
                }


                // this can be null in hack mode, handle such cases
                if (localplayer.heroes[SelectedLocalPlayerID] == null)
                {
                    SelectedLocalPlayerID = 0;
                }

                // A second search using the repaired index. If it still finds nothing,
                // foundcharcter stays false and SetUpharactersForHero is skipped, so the
                // characters keep their current bubbles.
                foreach (var item in CharacterSelect.autohintmanager.hintchecker.characters_with_hints)
                {

                    if (item.Character == localplayer.heroes[SelectedLocalPlayerID])
                    {
                        autohintforthecurrentlyselectedCharacter = item; foundcharcter = true;
                    }


                }
            }



            // Only a matched hint entry is handed to the characters.
            if (foundcharcter)
            {
                SetUpharactersForHero(autohintforthecurrentlyselectedCharacter);
            }

        }


        /// <summary>
        /// Passes the frame time to each character, which only uses it to advance its speech
        /// bubble.
        /// </summary>
        public void UpdateCharactermanager(float DeltaTime)
        {
            foreach (var ch in charactersforbuilding)
            {
                ch.UpdateCharacterForBuilding(DeltaTime);
            }
        }


        /// <summary>
        /// Draws characters in list order. Sprites and shadows go to pointspritebatch, and speech
        /// bubbles go to pointspritebatchtoplayer.
        /// </summary>
        public void DrawCharactersForBuildings(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 OffsetInWorldSpace, Texture2D OverWorldSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont)
        {
            foreach (var ch in charactersforbuilding)
            {
                ch.DrawCharacterForBuildinG(pointspritebatch, SpriteSheet, OffsetInWorldSpace, OverWorldSheet, pointspritebatchtoplayer, GameFont);
            }
        }

    }


    /// <summary>
    /// One villager standing beside a building. Its constructor fixes its position, sprite and
    /// role, and its speech bubble is switched on or off from the hint data of the selected
    /// character.
    /// </summary>
    class CharacterForBuilding : GameObject
    {

        /// <summary>
        /// A vertical lift applied only to the main sprite when drawing, so the shadow stays on the
        /// ground. Only SetUpHeroCharacter sets it, copying it from the selected character.
        /// </summary>
        private float FlightHeight;
        /// <summary>
        /// Picks which hint rule SetUpCharacterForBuildingBasedOnHintData applies. Piece types
        /// whose case does not assign it keep the enum's default value.
        /// </summary>
        private NPCCharacterType charactertype;

        /// <summary>
        /// A ground shadow drawn from the overworld sheet at the character's position plus a
        /// per-role offset.
        /// </summary>
        private GameObject Shadow;
        private CharacterSpeechBubble speechbubble;

        /// <summary>
        /// Controls both hint setup and drawing. An inactive character is neither given a bubble
        /// nor drawn, but UpdateCharacterForBuilding still ticks its bubble.
        /// </summary>
        public bool CharacterIsActive;

        public CharacterForBuilding(bool BuildingIsBuit, MapPieceTypes.MapPiece piece)
        {
            // Each case adds its own offset to a zero start, then jumps to default. The default
            // block scales the offset, anchors it to the piece, and builds the shadow and bubble.
            // A piece type with no case of its own goes straight to default with a zero offset and
            // the ItemsKid rectangle.
            vLocation = Vector2.Zero;
            DrawRect = CharacterRectangles.ItemsKid;

            // Shadow offset from the character. Only the Itemsshop and Mine cases change it from
            // zero.
            var LairDist = new Vector2(0, 0);
            CharacterIsActive = false;

            // A built building starts its character active. The Mine case can still switch it back
            // off.
            if (BuildingIsBuit)
            {
                CharacterIsActive = true;
            }

            switch (piece.piecetype)
            {
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_CaptureDiceShop:
                    DrawRect = CharacterRectangles.CaptureDiceGuy;
                    this.charactertype = NPCCharacterType.CaptureDiceGuy;
                    vLocation += new Vector2(28, 0);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DiceBuildingShop:
                    DrawRect = CharacterRectangles.DiceBuilder;
                    vLocation += new Vector2(30, 7);
                    this.charactertype = NPCCharacterType.DiceBuilder;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_EcoHouse:
                    DrawRect = CharacterRectangles.GetActivistMRect();
                    vLocation += new Vector2(13, 10);
                    this.charactertype = NPCCharacterType.EcoActivistGirl;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DicePlansShop:
                    DrawRect = CharacterRectangles.DiceOlogistShopGuy;
                    vLocation += new Vector2(38, 10);
                    this.charactertype = NPCCharacterType.DiceOlogistShopGuy;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_HuntersHouse:
                    DrawRect = CharacterRectangles.MonsterHunter;
                    vLocation += new Vector2(42, 4);
                    this.charactertype = NPCCharacterType.MonsterHunter;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DiceSmasherBuilding:
                    DrawRect = CharacterRectangles.GetDiceSmasherGuysRect();
                    vLocation += new Vector2(8, -11);
                    this.charactertype = NPCCharacterType.DaceSmasherGuy;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DNAEnhanceShop:
                    DrawRect = CharacterRectangles.Biologist;
                    vLocation += new Vector2(55, 4);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_inn:
                    vLocation += new Vector2(3, 8);
                    this.charactertype = NPCCharacterType.Hero;
                    DrawRect = CharacterRectangles.KingdomOfCourage;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_Itemsshop:
                    DrawRect = CharacterRectangles.ItemsKid;
                    vLocation += new Vector2(50, 2);
                    LairDist = new Vector2(-1, 0);
                    this.charactertype = NPCCharacterType.ItemsKid;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_Mine:
                    DrawRect = CharacterRectangles.MinerGuy;
                    vLocation += new Vector2(55, -37);
                    LairDist = new Vector2(2, 0);
                    this.charactertype = NPCCharacterType.MinerGuy;
                    // The miner stays hidden, even beside a built mine, while this flag says he
                    // has not been found yet.
                    if (Game1.Fature_MinerForUncutDiceHasBeenNotBeenFoundYet == true) {
                        CharacterIsActive = false;
                    }
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterSelect:
                    vLocation += new Vector2(35, 5);
                    DrawRect = CharacterRectangles.Teacher;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_SpaGuysMassageHouse:
                    DrawRect = CharacterRectangles.masseuse;
                    this.charactertype = NPCCharacterType.masseuse;
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_PhoenixUpgradeShop:
                    DrawRect = CharacterRectangles.ShopKeeperWife;
                    this.charactertype = NPCCharacterType.ShopKeeperWife;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice:
                    DrawRect = CharacterRectangles.Architect;
                    this.charactertype = NPCCharacterType.Architect;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_QuestHouse:
                    DrawRect = CharacterRectangles.QuestFreedomFighter;
                    this.charactertype = NPCCharacterType.QuestFreedomFighter;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_BargainHouse:
                    DrawRect = CharacterRectangles.GetMonsterBargainsRectangle();
                    this.charactertype = NPCCharacterType.MonsterBargainGirl;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_Cinema:
                    DrawRect = CharacterRectangles.CinemaUsher;
                    this.charactertype = NPCCharacterType.CinemaPerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_CosplayConventionCenter:
                    DrawRect = CharacterRectangles.ConventionGirl;
                    this.charactertype = NPCCharacterType.ConventionGirl;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_CostumeStore:
                    DrawRect = CharacterRectangles.CostumeShopPerson();
                    this.charactertype = NPCCharacterType.CostumeShopPerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_CryoBuilding:
                    DrawRect = CharacterRectangles.CryoPerson;
                    this.charactertype = NPCCharacterType.CryoPerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_HallOfRecords:
                    DrawRect = CharacterRectangles.HallOfRecordsPerson;
                    this.charactertype = NPCCharacterType.HallOfRecordsPerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_JobCenter:
                    DrawRect = CharacterRectangles.JobCenterPerson;
                    this.charactertype = NPCCharacterType.JobCenterPerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_DyeShop:
                    DrawRect = CharacterRectangles.DyeGuy;
                    this.charactertype = NPCCharacterType.DyeGuy;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_MonsterPedia:
                    DrawRect = CharacterRectangles.MonsterpediaPerson;
                    this.charactertype = NPCCharacterType.MonsterpediaPerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_PunkRockClub:
                    DrawRect = CharacterRectangles.PunkRockClubGuy;
                    this.charactertype = NPCCharacterType.PunkRockClubGuy;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_SaleCamp:
                    DrawRect = CharacterRectangles.GetLarryGoogleRect();
                    this.charactertype = NPCCharacterType.LarryFromGoogle;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_GrowthChamber:
                    DrawRect = CharacterRectangles.GrowthChamberGuy;
                    this.charactertype = NPCCharacterType.GrowthChamberGuy;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_StickerMuseeum:
                    DrawRect = CharacterRectangles.StickerMuseeumPerson;
                    this.charactertype = NPCCharacterType.StickerMuseeumPerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_YardSale:
                    DrawRect = CharacterRectangles.YardSalePerson;
                    this.charactertype = NPCCharacterType.YardSalePerson;
                    vLocation += new Vector2(55, 3);
                    goto default;
                case MapPieceTypes.MapPieceType.Structure_HomeVillage_PoliceStation:
                    DrawRect = CharacterRectangles.OfficerJoe;
                    this.charactertype = NPCCharacterType.OfficerJoe;
                    vLocation += new Vector2(55, 3);
                    goto default;
                default:

                    // Only the case's own Y offset is scaled, and this happens before the piece
                    // location is added, so the piece position itself is not scaled. Example: the
                    // Mine offset (55,-37) with a Y multiplier of 2 becomes (55,-74) before the
                    // piece location is added.
                    this.vLocation.Y *= Game1.ScreenRatioUpwardsMultiplier.Y;
                    this.vLocation += piece.vLocation;
                    // Shifts the character down by the piece's sprite height, scaled by the same
                    // ratio. With that multiplier of 2 and a piece height of 40, Y grows by 80.
                    this.vLocation.Y += ((float)piece.DrawRect.Height * Game1.ScreenRatioUpwardsMultiplier.Y);


                    SetDrawOriginToCentre();
                    // Sets the origin at the horizontal centre and the bottom edge, so vLocation
                    // marks the character's feet. SetUpHeroCharacter repeats these two steps after
                    // swapping DrawRect.
                    DrawOrigin.Y = DrawRect.Height;

                    this.Shadow = new GameObject();
                    this.Shadow.scale = 1f;
                    // A fixed 15 by 7 rectangle on the overworld sheet, drawn at scale 1.
                    Shadow.DrawRect = new Rectangle(0, 97, 15, 7);
                    this.Shadow.SetDrawOriginToCentre();
                    // Placed only after vLocation is final, so the shadow shares the character's
                    // anchor plus LairDist.
                    this.Shadow.vLocation = this.vLocation + LairDist;

                    // The bubble receives a reference to this character. It is created for every
                    // piece type, so ResetHintData and UpdateCharacterForBuilding can always call
                    // it.
                    speechbubble = new CharacterSpeechBubble(this);
                    break;
            }


        }


        public void ResetHintData()
        {
            // Called for every character before each new setup, whether or not the character is
            // active.
            speechbubble.Deactivate();
        }

        public void SetUpCharacterForBuildingBasedOnHintData(CharacterHintData autohintforthecurrentlyselectedCharacter)
        {
            // Each role's rule may call Activate with a number to show. The masseuse,
            // MonsterHunter, PetMonsterKeeper and roles without a case stay silent.
            if (CharacterIsActive == true)
            {
                switch (this.charactertype)
                {
                    case NPCCharacterType.CaptureDiceGuy:

                        if (autohintforthecurrentlyselectedCharacter.TotalShardsheldbyplayer > 0 && autohintforthecurrentlyselectedCharacter.CaptureDiceEmptySlots > 0)
                        {
                            // Shows the smaller of shards held and empty capture-dice slots. For
                            // example, 5 shards and 2 empty slots show 2.
                            speechbubble.Activate(charactertype, Math.Min(autohintforthecurrentlyselectedCharacter.TotalShardsheldbyplayer, autohintforthecurrentlyselectedCharacter.CaptureDiceEmptySlots), autohintforthecurrentlyselectedCharacter);
                        }
                        break;
                    case NPCCharacterType.DaceSmasherGuy:

                        // Needs shards, empty slots and uncut dice all above zero, but the number
                        // shown is only the uncut dice total.
                        if (autohintforthecurrentlyselectedCharacter.TotalShardsheldbyplayer > 0 && autohintforthecurrentlyselectedCharacter.CaptureDiceEmptySlots > 0 && Player.UncutDiceCount > 0)
                        {
                            speechbubble.Activate(charactertype, Player.UncutDiceCount, autohintforthecurrentlyselectedCharacter);
                        }
                        break;
                    case NPCCharacterType.DiceBuilder:

                        // Shows how many dice the held shards can already build.
                        if (autohintforthecurrentlyselectedCharacter.DIceThatCanBeBuiltWithExistingShards > 0)
                        {
                            speechbubble.Activate(charactertype, autohintforthecurrentlyselectedCharacter.DIceThatCanBeBuiltWithExistingShards, autohintforthecurrentlyselectedCharacter);
                        }
                        break;
                    case NPCCharacterType.DiceOlogistShopGuy: // DiceCatalogue


                        

                        if (autohintforthecurrentlyselectedCharacter.DicePlansAvailableToBuy > 0)
                        {
                            speechbubble.Activate(charactertype, autohintforthecurrentlyselectedCharacter.DicePlansAvailableToBuy, autohintforthecurrentlyselectedCharacter);
                        }
                        break;
                    case NPCCharacterType.EcoActivistGirl:

                        // Speaks only when a hero, not a pet monster, is the customization target.
                        if (Game1.HeroSelectedForCustomizationRatherThanMonster)
                        {
                            speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);
                        }
                        break;
                    case NPCCharacterType.ItemsKid:

                        // An active ItemsKid always speaks, with a count of 0, and so does
                        // ShopKeeperWife below.
                        speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);

                        break;

                    case NPCCharacterType.masseuse:
                        break;

                    case NPCCharacterType.MinerGuy:

                        // The miner speaks while fewer than 10 uncut dice are held. At 10 or more
                        // he stays silent.
                        if (Player.UncutDiceCount < 10)
                        {
                            speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);
                        }

                        break;
                    case NPCCharacterType.MonsterHunter:
                        break;
                    case NPCCharacterType.PetMonsterKeeper:
                        break;
                    case NPCCharacterType.ShopKeeperWife:

                        speechbubble.Activate(charactertype, 0, autohintforthecurrentlyselectedCharacter);

                        break;
                    case NPCCharacterType.Hero:

                        // The Hero role never activates a bubble here. Instead, its sprite takes
                        // on the selected character's look.
                        SetUpHeroCharacter(autohintforthecurrentlyselectedCharacter);

                        break;
                    default:
                        break;
                }

            }

        }

        private void SetUpHeroCharacter(CharacterHintData autohintforthecurrentlyselectedCharacter)
        {
            // Copies the selected character's sprite rectangle. Because the size may change, the
            // draw origin is recomputed right after.
            DrawRect = autohintforthecurrentlyselectedCharacter.Character.DrawRect;

            SetDrawOriginToCentre();
            DrawOrigin.Y = DrawRect.Height;

            // Snaps the shadow's X to the character, discarding any LairDist X. Since it is reset
            // on every call, the -7 below never builds up across repeated selections.
            Shadow.vLocation.X = vLocation.X;

            this.FlightHeight = autohintforthecurrentlyselectedCharacter.Character.FlightHeight;

            // Only a Hero whose template index is 0 gets its shadow moved 7 pixels left. Pet
            // monsters and other heroes keep it centred.
            if (autohintforthecurrentlyselectedCharacter.Character is Hero && autohintforthecurrentlyselectedCharacter.Character.TemplateCharacterArrayIndexID == 0)
            {
                Shadow.vLocation.X -= 7f;
            }
        }

        public void UpdateCharacterForBuilding(float DeltaTime)
        {
            // Runs for inactive characters too, so a bubble's timing continues while nothing is
            // drawn.
            speechbubble.UpdateSpeechBubble(DeltaTime);   
        }


        public void DrawCharacterForBuildinG(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 OffsetInWorldSpace, Texture2D OverWorldSheet, SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont)
        {
            if (CharacterIsActive == true)
            {
                // The shadow is drawn before the sprite so the sprite overlaps it. The sprite is
                // raised by FlightHeight and the shadow is not. The bubble then goes to the
                // separate player-facing batch.
                Shadow.WorldOffsetDraw(pointspritebatch, OverWorldSheet, Shadow.vLocation + OffsetInWorldSpace, 1f, 0f, true);
                WorldOffsetDraw(pointspritebatch, SpriteSheet, vLocation + OffsetInWorldSpace + new Vector2(0, -FlightHeight), 1f, 0f, true);

                speechbubble.DrawSpeechBubble(OffsetInWorldSpace, pointspritebatchtoplayer, OverWorldSheet, SpriteSheet, GameFont);
            }

        }

        public void DrawTopLevelElementsForCharacter(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 OffsetInWorldSpace, Texture2D OverWorldSheet)
        {
        }
    }
}
