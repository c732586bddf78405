/*
 * Builds an opponent character from the monster tables, the boss tables, the daily dungeon data or
 * the risky tower data, and draws it either on the battlefield or in menu slots. The constructor
 * picks a template through SetRandomMonster, which calls SetMonsterData and retries until a rarity
 * roll and the hero's XP level both pass. For a boss, the constructor stores the matching boss
 * entry in the static BossDataArrayIndexForCurrentLevelBoss, which SetBossData and SetDataForBoss
 * read later, so the constructor must run first. Static flags such as DrawHealthBarsForMonsters
 * and QuestionMarkAlpha are shared by every instance. SaveStreamForServer and LoadServer write and
 * read the same two blocks in the same order.
 */
#pragma warning disable CS0108

namespace PrilaTro
{
    using System;
    using Vector2 = Microsoft.Xna.Framework.Vector2;
    using Rectangle = Microsoft.Xna.Framework.Rectangle;
    using Color = Microsoft.Xna.Framework.Graphics.Color;
    using SpriteSheet = Microsoft.Xna.Framework.Graphics.Texture2D;
    using PrilaTro.RiskyTower;
    using SpriteBatch = Microsoft.Xna.Framework.Graphics.SpriteBatch;

    /// <summary>
    /// Serves battle opponents, pets and menu entries. A "null monster" is an empty menu slot that
    /// can show a bond button instead of a sprite.
    /// </summary>
    [Serializable]
    public class Monster : SmartObject
    {
        /// <summary>
        /// Shared by every monster. Each constructor call sets it back to true, and DrawSmartObject
        /// checks it before drawing any health bar.
        /// </summary>
        public static bool DrawHealthBarsForMonsters;
        /// <summary>
        /// SetMonsterData sets this to true on every call. SetUpMonsterPediaColours clears it for
        /// any index above -1. DrawMenuMonsters uses it to choose between the bond button and the
        /// sprite.
        /// </summary>
        public bool isNullMonster;
        /// <summary>
        /// Scales the 0.1 alpha of the translucent frame boxes. At zero, the whole close-up branch
        /// of DrawMenuMonsters is skipped.
        /// </summary>
        public float ExtraAlphaForDrawingMenuBox;
        /// <summary>
        /// One value for all instances. It multiplies the alpha of both the question mark and the
        /// close-up sprite in DrawMenuMonsters.
        /// </summary>
        public static float QuestionMarkAlpha;
        public static bool QuestionMarkAlphaFading;

        /// <summary>
        /// Rank from 0 to 5, which GetRankToString turns into a letter. The constructor starts
        /// every monster at 0.
        /// </summary>
        public int Rank_WorstZero_S5;

        /// <summary>
        /// Static, so it holds the boss entry found by the most recently constructed boss.
        /// SetDataForBoss indexes BossDataArray.bossDataArray with it when not in the risky tower.
        /// </summary>
        internal static int BossDataArrayIndexForCurrentLevelBoss;

        /// <summary>
        /// A MonsterLevel of -1 makes a boss. With setmenumonster true, no template is chosen here,
        /// so the caller fills the data later through SetUpMonsterMenuScreen. HeroXPLevel filters
        /// out templates whose XPLevelRequiredToAppear is higher.
        /// </summary>
        public Monster(System.Random Rnd, int MonsterLevel, int index, bool setmenumonster, int HeroXPLevel = 0)
        {
            this.Rank_WorstZero_S5 = 0;
            this.isNullMonster = false;
            if (MonsterLevel == -1)
            {
                this.Boss = true;
            }
            else
            {
                this.Boss = false;
            }
            this.IsOpponnet = true;
            // Each new monster switches health bars back on for all monsters.
            Monster.DrawHealthBarsForMonsters = true;
            this.TemplateCharacterArrayIndexID = index;
            // BattleData and its items must exist before SetRandomMonster, because SetMonsterData
            // writes health, dice and element straight into battledata.
            this.battledata = new BattleData();
            this.battledata.itemsheld = new ItemsHeldByCharacter();

            if (!setmenumonster)
            {
                this.SetRandomMonster(MonsterLevel, Rnd, HeroXPLevel);
            }

            // Capture starts allowed. It is then turned off by PVP, by a player with no levels
            // played, and by capture dice while the customization disables them.
            this.CanBeCaught = true;
            this.HasBeenCaught = false;

            if (Game1.PVP_Active)
            {
                this.CanBeCaught = false;
            }
            // Sets the walk target at 30% of the reference width. As an example, with a reference
            // width of 1000 the target X is 300.
            this.TargetWorldPosition = new Vector2(Game1.ReferenceScreenRes.X * 0.3f, 0f);

            // Created after SetRandomMonster, so the bar starts from the health that
            // SetMonsterData loaded.
            this.battledata.characterhealthbar = new CharacterHealthBar(this.battledata.Health);
            this.MonsterSelected = false;
            this.AllowCharacterMovement = false;

            this.vLocation.Y = 0f;
            // Rnd.Next excludes its upper bound. With a width of 1000, the start X runs from 600
            // to 1199, so the monster begins to the right of its target and walks left.
            this.vLocation.X = Rnd.Next((int)(Game1.ReferenceScreenRes.X * 0.6f), (int)(Game1.ReferenceScreenRes.X * 1.2f));

            this.WalkSpeed = 1200f;
            this.FallSpeed = 1f;

            // Bosses fall in, walk at 500 instead of 1200, and stop at 75% of the reference width.
            if (this.Boss)
            {
                this.Falling = true;
                this.WalkSpeed = 500f;
                // The loop has no break, so the last entry whose AssociatedLevel matches
                // ActiveLevel wins. If none matches, the static index keeps its previous value.
                for (int i = 0; i < BossDataArray.bossDataArray.Length; i++)
                {
                    if (BossDataArray.bossDataArray[i].AssociatedLevel == Game1.ActiveLevel)
                    {
                        Monster.BossDataArrayIndexForCurrentLevelBoss = i;
                    }
                }
                this.TargetWorldPosition = new Vector2(Game1.ReferenceScreenRes.X * 0.75f, 0f);
            }

            // Runs after the template is loaded, because it copies the current scale onto the
            // selection overlay and calls SetFlightAndOrigin, which depends on the loaded sprite
            // data.
            this.SetUpBasicMonsterInfo();

            // No monster can be caught before the player has played at least one level.
            if (Player.LevelsPlayed < 1)
            {
                this.CanBeCaught = false;
            }

            this.tooPowerfull_PlayerhasnoCaptureDice = false;
            // With capture dice disabled by customization, any monster that needs capture dice
            // becomes uncatchable. tooPowerfull_PlayerhasnoCaptureDice still lets DrawSmartObject
            // show the capture message for it.
            if (this.battledata.CaptureDice > 0 && Game1.Feature_Customization_CaptureDiceDisabled)
            {
                this.CanBeCaught = false;
                this.tooPowerfull_PlayerhasnoCaptureDice = true;
            }

            // ID copies the template index only after SetRandomMonster may have replaced the index
            // passed to the constructor.
            this.UpdateBattleData();
            this.ID = this.TemplateCharacterArrayIndexID;
        }

        /// <summary>
        /// Maps 0→E, 1→D, 2→C, 3→B, 4→A, 5→S. Any other value, negatives included, falls through to
        /// the initial "A". For example, 3 gives "B" and 7 gives "A".
        /// </summary>
        internal static string GetRankToString(int Rank)
        {
            string result = "A";
            switch (Rank)
            {
                case 0:
                    result = "E";
                    break;
                case 1:
                    result = "D";
                    break;
                case 2:
                    result = "C";
                    break;
                case 3:
                    result = "B";
                    break;
                case 4:
                    result = "A";
                    break;
                case 5:
                    result = "S";
                    break;
            }
            return result;
        }

        /// <summary>
        /// Creates two overlay objects. The selection overlay is a white-pixel rectangle whose red
        /// channel DrawMenuMonsters and DrawSmartObject read as an alpha. The damage overlay is
        /// tinted red and starts at zero alpha, so DrawSmartObject skips it until its alpha rises
        /// above 0.
        /// </summary>
        public void SetUpBasicMonsterInfo()
        {
            this.SelectedRectangleColour_UseRedForAlpha = new GameObject();
            this.SelectedRectangleColour_UseRedForAlpha.DrawRect = Game1.WhitePixelRect;
            this.SelectedRectangleColour_UseRedForAlpha.SetDrawOriginToCentre();
            this.SelectedRectangleColour_UseRedForAlpha.SetAlpha(false, 0f, 0.5f, 0.5f);
            this.SelectedRectangleColour_UseRedForAlpha.scale = this.scale;
            this.DamageOverLay = new GameObject();
            this.DamageOverLay.SetAllColours(1f, 0f, 0f);
            this.DamageOverLay.SetAlpha(false, 0f, 0f, 0f);
            this.Dead = false;
            this.SetFlightAndOrigin();
        }

        /// <summary>
        /// Writes the held items first and then the battle data. LoadServer reads them back in this
        /// same order, so the two methods must change together.
        /// </summary>
        public void SaveStreamForServer(System.IO.BinaryWriter writer)
        {
            this.battledata.itemsheld.SaveStreamForServer(writer);
            this.battledata.SaveStreamForServer(writer);
        }

        /// <summary>
        /// Reads in the order SaveStreamForServer writes: items, then battle data.
        /// </summary>
        public void LoadServer(System.IO.BinaryReader reader)
        {
            this.battledata.itemsheld.LoadServer(reader);
            this.battledata.LoadServer(reader);
        }

        /// <summary>
        /// Setting the target to the current location keeps a pet from walking anywhere before
        /// ResetForGame runs.
        /// </summary>
        public void SetUpPetMonster()
        {
            this.TargetWorldPosition = this.vLocation;
            this.ResetForGame();
        }

        /// <summary>
        /// Loads the template for a menu slot, places it at the slot position with no walk target
        /// offset, and fits the sprite inside a fixed box.
        /// </summary>
        public void SetUpMonsterMenuScreen(int MaxX, int MaxY, int thisX, int ThisY, int MonsterIndex, int Page, System.Random Rnd, float DeltaTime, Player PlayerWhoseMonstersWeAreViewing)
        {
            this.TemplateCharacterArrayIndexID = MonsterIndex;
            this.SetMonsterData(MonsterIndex, Rnd);
            this.vLocation = new Vector2((float)thisX, (float)ThisY);
            this.TargetWorldPosition = this.vLocation;
            float widthRatio = 5.2f / (float)this.DrawRect.Width;
            float heightRatio = 5.2f / (float)this.DrawRect.Height;
            // The smaller of the two ratios fits the longer side. For example, a 20×10 DrawRect
            // gives min(0.55, 0.275) = 0.275, which is then multiplied by PixelScale.
            this.scale = Math.Min(5.5f / (float)this.DrawRect.Height, 5.5f / (float)this.DrawRect.Width);
            this.scale *= Game1.PixelScale;
            this.SetDrawOriginToCentre();
            this.SetUpMonsterPediaColours(MonsterIndex, PlayerWhoseMonstersWeAreViewing);
            // The menu highlight quad uses an 18×18 source rectangle.
            this.highlightquad.SetUpHighlightQuadForMenu(3.1056f, new Rectangle(0, 0, 18, 18));
        }

        /// <summary>
        /// Tints a menu sprite by the viewing player's record for that index. Below -1 gives a
        /// black silhouette at 0.3 alpha. Exactly -1 gives dark grey at full alpha. Any other value
        /// leaves the colours unchanged. An index of -1 or lower marks the slot as a null monster
        /// and never touches the array.
        /// </summary>
        public void SetUpMonsterPediaColours(int MonsterIndex, Player PlayerWhoseMonstersWeAreViewing)
        {
            if (MonsterIndex > -1)
            {
                this.isNullMonster = false;

                if (PlayerWhoseMonstersWeAreViewing.MonstersSeenOrCaptured[MonsterIndex] < -1)
                {
                    this.SetAllColours(0f, 0f, 0f);
                    this.SetAlpha(false, 0f, 0.3f, 0.3f);
                    return;
                }

                if (PlayerWhoseMonstersWeAreViewing.MonstersSeenOrCaptured[MonsterIndex] == -1)
                {
                    this.SetAllColours(0.2f, 0.2f, 0.2f);
                    this.SetAlpha(false, 0f, 1f, 1f);
                    return;
                }
            }
            else
            {
                this.isNullMonster = true;
            }
        }

        /// <summary>
        /// Only sets start values for the spawn/capture effect. A spawn starts with a vertical
        /// scale of 0 and a capture with 1. The white overlay starts fully opaque. While
        /// PokeSpawningActive is set, DrawSmartObject uses PokeSpawnYScale and PokeSpawnAlpha and
        /// draws no health bar.
        /// </summary>
        public void PokeSpawn(bool SpawnInsteadOfCapture)
        {
            this.PokeSpawnComplete = false;
            this.PokeSpawningActive = true;
            this.PokespawnTimer = 0f;
            if (SpawnInsteadOfCapture)
            {
                this.PokeSpawnInsteadOfPokeCapture = true;
                this.PokeSpawnYScale = 0f;
            }
            else
            {
                this.PokeSpawnYScale = 1f;
                this.PokeSpawnInsteadOfPokeCapture = false;
            }
            this.PokeSpawnAlpha = 1f;
            this.PokeSpawnBool = false;
        }

        /// <summary>
        /// Both branches keep drawing candidates until one is accepted, with no limit on attempts.
        /// Each attempt overwrites the instance's data, so only the last accepted candidate
        /// remains.
        /// </summary>
        private void SetRandomMonster(int MonsterLevel, System.Random Rnd, int HeroXPlevel)
        {
            int randomRoll = Rnd.Next(0, 10);
            if (MonsterLevel == 0)
            {
                randomRoll = Rnd.Next(0, 10);
            }

            if (DailyDungeon.DailyDungeonActive)
            {
                bool found = false;
                int chosenIndex = -1;
                // Picks an entry uniformly, then keeps it with a chance of 1 in Y. For example, Y
                // = 4 accepts when Rnd.Next(0,4) returns 0, which happens once in four tries. A Y
                // of 1 or less always accepts.
                while (!found)
                {
                    chosenIndex = Rnd.Next(0, DailyDungeonStringConverter.MonstersAndRarityForThisLevel.Length);
                    int rarityRoll = Rnd.Next(0, (int)DailyDungeonStringConverter.MonstersAndRarityForThisLevel[chosenIndex].Y);
                    if (rarityRoll == 0)
                    {
                        found = true;
                    }
                }
                this.TemplateCharacterArrayIndexID = (int)DailyDungeonStringConverter.MonstersAndRarityForThisLevel[chosenIndex].X;
                this.SetMonsterData(this.TemplateCharacterArrayIndexID, Rnd);
                return;
            }
            else
            {
                int presetMonsterIndex = -1;
                if (presetMonsterIndex != -1)
                {
                    this.TemplateCharacterArrayIndexID = presetMonsterIndex;
                    return;
                }
                bool found = false;
                // SetMonsterData returns false when its own rarity roll fails. A candidate is also
                // rejected when the hero's XP level is below the template's
                // XPLevelRequiredToAppear.
                while (!found)
                {
                    int levelSlot = Rnd.Next(0, MonsterData.MonsterIndexesByLevel[Game1.ActiveLevel].Length);
                    int dataLevel = Game1.ActiveLevel;
                    // The risky tower and active levels 500 to 600 inclusive draw their candidates
                    // from the level 1 list.
                    if (Game1.RiskyTowerActive || (dataLevel >= 500 && dataLevel <= 600))
                    {
                        dataLevel = 1;
                    }

                    found = this.SetMonsterData(MonsterData.MonsterIndexesByLevel[dataLevel][levelSlot], Rnd);
                    if (found && HeroXPlevel < MonsterData.monstersdataobjects[MonsterData.MonsterIndexesByLevel[dataLevel][levelSlot]].XPLevelRequiredToAppear)
                    {
                        found = false;
                    }
                    if (found)
                    {
                        this.TemplateCharacterArrayIndexID = MonsterData.MonsterIndexesByLevel[dataLevel][levelSlot];
                    }
                }
            }
        }

        /// <summary>
        /// The comparison with fTargetBlue keeps SetColours from restarting a fade that already
        /// aims at that colour on every call.
        /// </summary>
        private void FadeOutUnselectedMonsters(bool MonsterSelected)
        {
            float fadedValue = 0.4f;
            if (MonsterSelected && !MonsterSelected)
            {
                if (this.fTargetBlue != fadedValue)
                {
                    this.SetColours(true, 0.2f, 0f, 0f, 0f, fadedValue, fadedValue, fadedValue);
                    return;
                }
            }
            else if (MonsterSelected && MonsterSelected)
            {
                if (this.fTargetBlue != 1f)
                {
                    this.SetColours(true, 0.2f, 0f, 0f, 0f, 1f, 1f, 1f);
                    return;
                }
            }
            else if (!MonsterSelected && this.fTargetBlue != 1f)
            {
                this.SetColours(true, 0.2f, 0f, 0f, 0f, 1f, 1f, 1f);
            }
        }

        /// <summary>
        /// Draws the translucent frame boxes on their own, made from the white pixel scaled into
        /// squares at 0.1 × ExtraAlphaForDrawingMenuBox alpha. The monster list draws one inner and
        /// one outer square at 25% width and 50% height, sized from the sprite width and scale.
        /// Other screens shrink every size by 0.7, for example inner 5→3.5 and outer 5.2→3.64.
        /// Those screens draw only for a character-slot call, which gets one pair on the left and a
        /// mirrored pair on the right.
        /// </summary>
        public void ForceDrawTheFrames(bool MonsterPedia, bool CharacterSlotSpecialDrawCall, SpriteBatch pointspritebatch, SpriteSheet SpriteSheet)
        {
            this.DrawOrigin = new Vector2(0.5f, 0.5f);
            Microsoft.Xna.Framework.Vector2 framePosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.25f, Game1.ReferenceScreenRes.Y * 0.5f);
            float innerFrameSize = 5f;
            float outerFrameSize = 5.2f;
            float questionMarkSize = 7.5f;
            float monsterSizeMultiplier = 2f;
            if (!MonsterPedia)
            {
                framePosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.117f, Game1.ReferenceScreenRes.Y * 0.35f);
                float smallScreenMultiplier = 0.7f;
                innerFrameSize *= smallScreenMultiplier;
                outerFrameSize *= smallScreenMultiplier;
                questionMarkSize *= smallScreenMultiplier;
                monsterSizeMultiplier *= smallScreenMultiplier;
                if (CharacterSlotSpecialDrawCall)
                {
                    float frameScale = 41.411766f * Game1.ScreenRationReductionMultiplier.Y;
                    base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * innerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * outerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    // The mirrored pair sits at 1 − 0.117 = 0.883 of the reference width.
                    framePosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X - Game1.ReferenceScreenRes.X * 0.117f, Game1.ReferenceScreenRes.Y * 0.35f);
                    base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * innerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * outerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    return;
                }
            }
            else
            {
                base.Draw(pointspritebatch, SpriteSheet, framePosition, this.scale * innerFrameSize * (float)this.DrawRect.Width, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                base.Draw(pointspritebatch, SpriteSheet, framePosition, this.scale * outerFrameSize * (float)this.DrawRect.Width, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
            }
        }

        /// <summary>
        /// ForceDrawFrames is honoured only for null monsters. drawFrames is its inverse, so the
        /// close-up branch does not draw the boxes a second time. A null monster draws nothing
        /// unless DrawBondButtonIfNullMonster is set, in which case it shows a tinted mini dice
        /// frame at 0.7 scale with a "+" on it.
        /// </summary>
        public void DrawMenuMonsters(SpriteBatch pointspritebatch, SpriteSheet SpriteSheet, SpriteBatch pointspritebatchtoplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, bool DrawCloseUp, bool MonsterPedia, bool CharacterSlotSpecialDrawCall, GameObject MiniDiceFrame, bool DrawBondButtonIfNullMonster, SpriteSheet HUDSheet, bool ForceDrawFrames, bool ShowingBondedMonsters_NOT_CapturedMonsters, float AlphaMultiplier, Vector2 DrawOffset)
        {
            if (!this.isNullMonster)
            {
                ForceDrawFrames = false;
            }

            bool drawFrames = !ForceDrawFrames;
            if (ForceDrawFrames)
            {
                this.ForceDrawTheFrames(MonsterPedia, CharacterSlotSpecialDrawCall, pointspritebatch, SpriteSheet);
            }
            if (this.isNullMonster && !DrawBondButtonIfNullMonster)
            {
                return;
            }
            if (this.isNullMonster)
            {
                MiniDiceFrame.Draw(pointspritebatch, HUDSheet, this.vLocation + DrawOffset, MiniDiceFrame.scale * 0.7f, 0f, true, MiniDiceFrame.DrawRect, this.fAlpha, CustomizationUpgradeColour.UpgradeColour.GetColour(), default(Microsoft.Xna.Framework.Vector2));
                TextFunctions.DrawJustifiedText("+", 4f, this.vLocation + new Vector2(-7f, -7f) + DrawOffset, Color.White, this.fAlpha, GameFont, pointspritebatch, true, true);
                return;
            }
            // Flight bobbing comes from the sine values and their multipliers. The grid view
            // zeroes it so that menu sprites stay still.
            Vector2 flightOffset = new Vector2(this.FlightSinValueX * this.FlightSinMultiplierX, this.FlightSinValueY * this.FlightSinMultiplierY);
            if (!DrawCloseUp)
            {
                float drawAlpha = this.fAlpha;
                Color colour = this.GetColour();
                // The bonded view always draws at full alpha in white. The captured view keeps the
                // pedia tint and multiplies its alpha by AlphaMultiplier.
                if (ShowingBondedMonsters_NOT_CapturedMonsters)
                {
                    drawAlpha = 1f;
                    colour = Color.White;
                }
                else
                {
                    drawAlpha *= AlphaMultiplier;
                }
                flightOffset *= 0f;
                float alphaModifierPlayer = 1f;
                // In the monster list the highlight quad uses alpha 1. Elsewhere it uses drawAlpha
                // × fAlpha.
                if (!MonsterPedia)
                {
                    alphaModifierPlayer = drawAlpha * this.fAlpha;
                }
                this.highlightquad.DrawHighlightQuad(pointspritebatchtoplayer, SpriteSheet, true, this.vLocation + DrawOffset, alphaModifierPlayer);
                base.Draw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset + DrawOffset, this.scale, 0f, true, this.DrawRect, drawAlpha, colour, default(Microsoft.Xna.Framework.Vector2));
                if (this.MonsterSelected || this.Attacking)
                {
                    // The sprite sheet keeps a white overlay frame just left of each monster
                    // frame, at X − (Width + 1). Its alpha comes from the overlay's red channel.
                    base.Draw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset + DrawOffset, this.scale, 0f, true, new Rectangle(this.DrawRect.X - (this.DrawRect.Width + 1), this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.SelectedRectangleColour_UseRedForAlpha.fRed, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    return;
                }
            }
            else if (this.ExtraAlphaForDrawingMenuBox > 0f)
            {
                this.DrawOrigin = new Vector2(0.5f, 0.5f);
                Microsoft.Xna.Framework.Vector2 framePosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.25f, Game1.ReferenceScreenRes.Y * 0.45f);
                float innerFrameSize = 5f;
                float outerFrameSize = 5.2f;
                float questionMarkSize = 7.5f;
                float monsterSizeMultiplier = 2f;
                if (!MonsterPedia)
                {
                    framePosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X * 0.117f, Game1.ReferenceScreenRes.Y * 0.35f);
                    float smallScreenMultiplier = 0.7f;
                    innerFrameSize *= smallScreenMultiplier;
                    outerFrameSize *= smallScreenMultiplier;
                    questionMarkSize *= smallScreenMultiplier;
                    monsterSizeMultiplier *= smallScreenMultiplier;
                    if (CharacterSlotSpecialDrawCall && drawFrames)
                    {
                        float frameScale = 41.411766f * Game1.ScreenRationReductionMultiplier.Y;
                        base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * innerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                        base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * outerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                        framePosition = new Microsoft.Xna.Framework.Vector2(Game1.ReferenceScreenRes.X - Game1.ReferenceScreenRes.X * 0.117f, Game1.ReferenceScreenRes.Y * 0.35f);
                        base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * innerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                        base.Draw(pointspritebatch, SpriteSheet, framePosition, frameScale * outerFrameSize, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    }
                }
                else if (drawFrames)
                {
                    float pediaInnerSize = 5f;
                    float pediaOuterSize = 5.2f;
                    // Frame sizes here are product terms. For example, the inner square is
                    // 2.5882354 × 5 × 18 ≈ 232.9, times the screen ratio.
                    float pediaFrameScale = 2.5882354f;
                    float pediaPixelSize = 18f;
                    base.Draw(pointspritebatch, SpriteSheet, framePosition, pediaFrameScale * pediaInnerSize * pediaPixelSize * Game1.ScreenRationReductionMultiplier.Y, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    base.Draw(pointspritebatch, SpriteSheet, framePosition, pediaFrameScale * pediaOuterSize * pediaPixelSize * Game1.ScreenRationReductionMultiplier.Y, 0f, true, Game1.WhitePixelRect, 0.1f * this.ExtraAlphaForDrawingMenuBox, Color.White, default(Microsoft.Xna.Framework.Vector2));
                }
                this.SetDrawOriginToCentre();
                if (!CharacterSlotSpecialDrawCall)
                {
                    // A red channel of 0 is what SetUpMonsterPediaColours sets for indexes
                    // recorded below -1. Such monsters show the 27×27 question mark, with its
                    // origin at its centre (13.5, 13.5), instead of the sprite.
                    if (this.fRed == 0f)
                    {
                        base.Draw(pointspritebatch, SpriteSheet, flightOffset + framePosition, questionMarkSize * Game1.ScreenRationReductionMultiplier.Y, 0f, true, new Rectangle(181, 102, 27, 27), this.fAlpha * Monster.QuestionMarkAlpha, Color.White, new Vector2(13.5f, 13.5f));
                        return;
                    }
                    // This value multiplies the draw size. In the monster list it gives scale ×
                    // 2.2 × 2 = 4.4 × scale. Elsewhere it gives scale × 1.75 × 1.4 = 2.45 × scale,
                    // each then times the screen ratio.
                    float alphaModifier = this.scale * 2.2f;
                    if (!MonsterPedia)
                    {
                        alphaModifier = this.scale * 2.5f * 0.7f;
                    }
                    base.Draw(pointspritebatch, SpriteSheet, flightOffset + framePosition, alphaModifier * monsterSizeMultiplier * Game1.ScreenRationReductionMultiplier.Y, 0f, true, this.DrawRect, 1f * Monster.QuestionMarkAlpha, Color.White, default(Microsoft.Xna.Framework.Vector2));
                }
            }
        }

        /// <summary>
        /// Dead monsters draw nothing. Opponents are mirrored horizontally through a negative x
        /// scale. A SecondaryColour.X of -1 means there is no second colour layer. That layer uses
        /// the frame just right of DrawRect, at X + Width + 1, tinted by SecondaryColour times
        /// Dungeon.OverrideColour.
        /// </summary>
        public override void DrawSmartObject(SpriteBatch pointspritebatch, SpriteSheet SpriteSheet, SpriteBatch pointspritebatchtoplayer, Microsoft.Xna.Framework.Graphics.SpriteFont GameFont, int numberofmonstersstillalive, SpriteSheet HUDSheet)
        {
            if (!this.Dead)
            {
                float facing = 1f;
                if (this.IsOpponnet)
                {
                    facing = -1f;
                }
                Microsoft.Xna.Framework.Vector2 flightOffset = Vector2.Zero;
                if (this.PokeSpawningActive)
                {
                    base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale * this.PokeSpawnYScale), 0f, true, this.DrawRect, this.fAlpha, this.GetModfiedColour(), default(Microsoft.Xna.Framework.Vector2));
                    if (this.battledata.SecondaryColour.X != -1f)
                    {
                        base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale * this.PokeSpawnYScale), 0f, true, new Rectangle(this.DrawRect.X + (this.DrawRect.Width + 1), this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.fAlpha, new Color(this.battledata.SecondaryColour.X * Dungeon.OverrideColour.X, this.battledata.SecondaryColour.Y * Dungeon.OverrideColour.Y, this.battledata.SecondaryColour.Z * Dungeon.OverrideColour.Z), default(Microsoft.Xna.Framework.Vector2));
                    }
                    if (this.PokeSpawnAlpha > 0f)
                    {
                        base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale * this.PokeSpawnYScale), 0f, true, new Rectangle(this.DrawRect.X - (this.DrawRect.Width + 1), this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.PokeSpawnAlpha, Color.White, 0f, true, default(Microsoft.Xna.Framework.Vector2));
                    }
                }
                else
                {
                    flightOffset = new Vector2(this.FlightSinValueX * this.FlightSinMultiplierX, this.FlightSinValueY * this.FlightSinMultiplierY);
                    // A poison value of 1 or more replaces both normal layers with a single fixed
                    // tint.
                    if (this.battledata.CurrentPoisonValue < 1)
                    {
                        base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale), 0f, true, this.DrawRect, this.fAlpha, this.GetModfiedColour(), default(Microsoft.Xna.Framework.Vector2));
                        if (this.battledata.SecondaryColour.X != -1f)
                        {
                            base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale), 0f, true, new Rectangle(this.DrawRect.X + (this.DrawRect.Width + 1), this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.fAlpha, new Color(this.battledata.SecondaryColour.X * Dungeon.OverrideColour.X, this.battledata.SecondaryColour.Y * Dungeon.OverrideColour.Y, this.battledata.SecondaryColour.Z * Dungeon.OverrideColour.Z), default(Microsoft.Xna.Framework.Vector2));
                        }
                    }
                    else
                    {
                        base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale), 0f, true, this.DrawRect, this.fAlpha, new Color(178, 0, 255), default(Microsoft.Xna.Framework.Vector2));
                    }
                    if (this.MonsterSelected || this.Attacking)
                    {
                        base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale), 0f, true, new Rectangle(this.DrawRect.X - (this.DrawRect.Width + 1), this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.SelectedRectangleColour_UseRedForAlpha.fRed, Color.White, default(Microsoft.Xna.Framework.Vector2));
                    }
                    // Places the health bar above the head, (DrawRect.Height + FlightHeight) ×
                    // scale × the upward screen ratio above vLocation. It is converted with the
                    // world offset and scale so that it lines up with the sprite.
                    Vector2 healthBarPosition = Game1.TranslateLocationToWorldOffsetandCustomScale(flightOffset + new Vector2(this.vLocation.X, this.vLocation.Y - (((float)this.DrawRect.Height + this.FlightHeight) * this.scale * Game1.ScreenRatioUpwardsMultiplier.Y)), Game1.WorldOriginandScale.Z);
                    if (this.battledata.capturemessage.bActive)
                    {
                        this.battledata.capturemessage.DrawCanCapture(healthBarPosition, pointspritebatchtoplayer, GameFont, SpriteSheet);
                    }
                    if (Monster.DrawHealthBarsForMonsters && !this.battledata.Dead && !this.Dead)
                    {
                        bool CanBeCaught = false;
                        // The capture message is set up only when one monster is left, it is
                        // catchable or flagged as too powerful, the player is rolling dice, and
                        // the message is not yet active. Because the setup activates the message,
                        // this block runs once and not on every frame. It also primes
                        // ItemEffectsCalculator with this monster as the defender.
                        if (numberofmonstersstillalive == 1 && (this.CanBeCaught || this.tooPowerfull_PlayerhasnoCaptureDice) && Game1.gameroundstate == GameRoundState.PlayerDiceRolling && !this.battledata.capturemessage.bActive)
                        {
                            CanBeCaught = true;
                            this.battledata.capturemessage.SetUpCaptuerMessage(this.battledata.Health, this.tooPowerfull_PlayerhasnoCaptureDice);
                            this.battledata.capturemessage.setIsBoss(this.Boss);
                            ItemEffectsCalculator.SetDefenderEnemyElement(this);
                            ItemEffectsCalculator.GetTotalPercentModifier();
                            if (!this.MonsterSelected)
                            {
                                CharacterDamagePercentOverlay.newEnemyTapped();
                            }
                        }
                        // Opponents get a bar only once they have reached their target position,
                        // so monsters still walking in show none. Non-opponents show one whenever
                        // they are not caught.
                        if ((!this.HasBeenCaught && this.vLocation == this.TargetWorldPosition && this.IsOpponnet) || (!this.HasBeenCaught && !this.IsOpponnet))
                        {
                            this.battledata.characterhealthbar.DrawHealthBar(ref healthBarPosition, pointspritebatchtoplayer, SpriteSheet, GameFont, CanBeCaught, false, 1f, false, 50f, 100f, 1f, this.battledata.ElementType, HUDSheet, this.battledata.capturemessage.bActive);
                            this.battledata.poisonstatus.DrawCharactertPoisonStatus(pointspritebatchtoplayer, healthBarPosition, HUDSheet, GameFont);
                        }
                        // The element icon is drawn for every living monster while health bars are
                        // enabled, even before a walking opponent arrives. It fades with the
                        // health bar's alpha.
                        ElementSprites.DrawElementOnMonster(this.vLocation, this.scale, this.DrawRect, this.DrawOrigin, this.battledata.characterhealthbar.fAlpha, pointspritebatch, HUDSheet, this.battledata.ElementType);
                    }
                    if (this.MonsterSelected || this.Attacking)
                    {
                        this.highlightquad.DrawHighlightQuad(pointspritebatchtoplayer, SpriteSheet, false, this.vLocation, this.fAlpha);
                    }
                    if (this.DamageOverLay.fAlpha > 0f)
                    {
                        base.WorldOffsetDraw(pointspritebatch, SpriteSheet, this.vLocation + flightOffset, new Vector2(this.scale * facing, this.scale), 0f, true, new Rectangle(this.DrawRect.X - (this.DrawRect.Width + 1), this.DrawRect.Y, this.DrawRect.Width, this.DrawRect.Height), this.DamageOverLay.fAlpha, this.DamageOverLay.GetColour(), default(Microsoft.Xna.Framework.Vector2));
                    }
                }
            }
        }

        public void CheckCaptureMessage(int numberofmonstersstillalive)
        {
        }

        /// <summary>
        /// Delegates to DoPoisonDamage and, when the monster dies, marks battledata as dying. The
        /// death result is returned unchanged to the caller.
        /// </summary>
        public override bool DoPoisonDamageAtStartOfTurn(Game1 Game1Instance, PoisonDeathEffect poisoneffect)
        {
            bool died = this.DoPoisonDamage(Game1Instance, poisoneffect);
            if (died)
            {
                this.battledata.Dying = true;
            }
            return died;
        }

        /// <summary>
        /// Unless Dungeon.SkipResetOfDungeon is set, it reloads the boss data and rebuilds the
        /// health bar from the new health. It returns the factor that makes the boss's full height
        /// fill 400 units. For example, HeadHeight 40, FlightHeight 0 and scale 4 give 400 / 160 =
        /// 2.5, times the screen ratio. A zero height gives an infinite float result rather than an
        /// exception.
        /// </summary>
        public float SetBossData(int activelevel, System.Random Rnd, Game1 Game1Instance)
        {
            if (!Dungeon.SkipResetOfDungeon)
            {
                this.SetDataForBoss(Game1Instance);
                this.battledata.characterhealthbar = new CharacterHealthBar(this.battledata.Health);
                this.SetFlightAndOrigin();
            }
            float bossScale = (this.HeadHeight + this.FlightHeight) * this.scale;
            bossScale = 400f / bossScale;
            bossScale *= Game1.ScreenRationReductionMultiplier.Y;
            return bossScale;
        }

        /// <summary>
        /// Chooses the base template from the risky tower or boss data, with the daily dungeon
        /// overriding both. It copies the sprite, colours, element and size from MonsterData, then
        /// branches three ways for name, dice, health and scale. It relies on
        /// BossDataArrayIndexForCurrentLevelBoss, which the boss constructor sets.
        /// </summary>
        private void SetDataForBoss(Game1 Game1Instance)
        {
            bool levelAlreadyCompleted = true;
            this.CanBeCaught = false;
            this.Flying = false;
            this.DrawtoRectangle = true;
            this.battledata.TurnRate = 1;
            this.battledata.OverrideRandomTurn = -1;
            this.scale = Game1.PixelScale;
            this.FlightHeight = 0;
            int baseMonsterID = -1;
            int TemplateRiskyTowerMonsterType = -1;
            if (Game1.RiskyTowerActive)
            {
                baseMonsterID = RiskyTower_MonsterData.GetBaseMonsterIDFromRiskyTowerBossMonster(out TemplateRiskyTowerMonsterType, Game1Instance);
            }
            else
            {
                baseMonsterID = BossData.GetBaseMonsterIDFromBossMonster(Monster.BossDataArrayIndexForCurrentLevelBoss);
            }
            if (DailyDungeon.DailyDungeonActive)
            {
                baseMonsterID = DailyDungeonStringConverter.BossIndex_scale_Health_Colour[0];
            }
            this.DrawRect = MonsterData.monstersdataobjects[baseMonsterID].DrawRectangle;
            this.battledata.SecondaryColour = MonsterData.monstersdataobjects[baseMonsterID].SecondaryColour;
            this.battledata.ElementType = MonsterData.monstersdataobjects[baseMonsterID].element;
            this.HeadHeight = MonsterData.monstersdataobjects[baseMonsterID].DrawRectangle.Height;
            this.Flying = MonsterData.monstersdataobjects[baseMonsterID].Flying;
            this.CharacterWidth = MonsterData.monstersdataobjects[baseMonsterID].DrawRectangle.Width;
            // A daily dungeon boss takes its scale multiplier, health and colour index from the
            // dungeon data. It always uses 4 dice, taken from the first four unlockable dice of
            // its template, so that list needs at least 4 entries.
            if (DailyDungeon.DailyDungeonActive)
            {
                this.CharacterName = DailyDungeonStringConverter.BossName;
                baseMonsterID = DailyDungeonStringConverter.BossIndex_scale_Health_Colour[0];
                this.scale *= DailyDungeonStringConverter.BossIndex_scale_Health_Colour[1];
                this.battledata.SetStartingHealth(DailyDungeonStringConverter.BossIndex_scale_Health_Colour[2]);
                ColourConverter.GetColourToVector3FromIndex(DailyDungeonStringConverter.BossIndex_scale_Health_Colour[3], out this.battledata.SecondaryColour);
                this.battledata.NumberOfDice = 4;
                this.monsterAIcontroller.MinNumberOfDiceRolls = 2;
                this.monsterAIcontroller.MaxNumberOfDiceRolls = 8;
                this.CopyBackUpDiceList(DailyDungeonStringConverter.BossIndex_scale_Health_Colour[0]);
                this.battledata.ActiveDiceList = new DiceType[this.battledata.NumberOfDice];
                // The weak point and attack origin go both into the static GameAttackBody fields
                // and into battledata. In this branch they are not scaled by
                // ScreenRatioUpwardsMultiplier.
                BattleData weakPointBattleData = this.battledata;
                Microsoft.Xna.Framework.Vector2 weakpointPrimary = MonsterData.monstersdataobjects[baseMonsterID].WeakpointPrimary;
                GameAttackBody.ModelTargetStartPoint = weakpointPrimary;
                weakPointBattleData.WeakPoint = weakpointPrimary;
                BattleData attackOriginBattleData = this.battledata;
                Microsoft.Xna.Framework.Vector2 attackOrigin = MonsterData.monstersdataobjects[baseMonsterID].AttackOrigin;
                GameAttackBody.ModelAttackOrigin = attackOrigin;
                attackOriginBattleData.AttackOrigin = attackOrigin;
                for (int i = 0; i < this.battledata.NumberOfDice; i++)
                {
                    this.battledata.ActiveDiceList[i] = MonsterData.monstersdataobjects[baseMonsterID].UnlockableDiceList[i];
                }
                return;
            }
            this.CharacterName = MonsterData.monstersdataobjects[baseMonsterID].Name;
            this.DrawRect = MonsterData.monstersdataobjects[baseMonsterID].DrawRectangle;
            this.battledata.NumberOfDiceLockedToCharacter = MonsterData.monstersdataobjects[baseMonsterID].ActiveDiceList.Length;
            if (Player.CompletedLevelsPerArea[LevelUnlockingCalculator.GetWorldZoneToInt(WorldMap.ActiveAreainWorldMap)] > Game1.ActiveLevel- Game1.ActiveLevelAreaModifier)
            {
                levelAlreadyCompleted = true;
            }

            this.battledata.NumberOfDice = MonsterData.monstersdataobjects[baseMonsterID].ActiveDiceList.Length;
            this.HeadHeight = MonsterData.monstersdataobjects[baseMonsterID].DrawRectangle.Height;
            this.Flying = MonsterData.monstersdataobjects[baseMonsterID].Flying;
            this.CharacterWidth = MonsterData.monstersdataobjects[baseMonsterID].DrawRectangle.Width;
            this.monsterAIcontroller.MinNumberOfDiceRolls = 2;
            this.monsterAIcontroller.MaxNumberOfDiceRolls = 8;
            // In this branch the Y values of the weak point and attack origin are scaled by the
            // upward screen ratio before they are stored in both places.
            GameAttackBody.ModelTargetStartPoint = new Microsoft.Xna.Framework.Vector2(MonsterData.monstersdataobjects[baseMonsterID].WeakpointPrimary.X, MonsterData.monstersdataobjects[baseMonsterID].WeakpointPrimary.Y * Game1.ScreenRatioUpwardsMultiplier.Y);
            this.battledata.WeakPoint = GameAttackBody.ModelTargetStartPoint;
            GameAttackBody.ModelAttackOrigin = new Microsoft.Xna.Framework.Vector2(MonsterData.monstersdataobjects[baseMonsterID].AttackOrigin.X, MonsterData.monstersdataobjects[baseMonsterID].AttackOrigin.Y * Game1.ScreenRatioUpwardsMultiplier.Y);
            this.battledata.AttackOrigin = GameAttackBody.ModelAttackOrigin;
            this.battledata.ActiveDiceList = new DiceType[this.battledata.NumberOfDice];
            this.TemplateCharacterArrayIndexID = baseMonsterID;
            for (int j = 0; j < this.battledata.NumberOfDice; j++)
            {
                this.battledata.ActiveDiceList[j] = MonsterData.monstersdataobjects[baseMonsterID].ActiveDiceList[j];
            }
            // A normal level boss multiplies its scale by the boss entry's ScaleMultiplier and
            // sets its health from that entry, keeping the template's own dice.
            if (!Game1.RiskyTowerActive)
            {
                this.scale *= BossDataArray.bossDataArray[Monster.BossDataArrayIndexForCurrentLevelBoss].ScaleMultiplier;
                this.battledata.SetStartingHealth(BossDataArray.bossDataArray[Monster.BossDataArrayIndexForCurrentLevelBoss].Health);
                return;
            }
            // A risky tower boss replaces the dice count with the tower entry's list and unlocks
            // every die.
            this.battledata.NumberOfDiceLockedToCharacter = 0;
            this.battledata.NumberOfDice = RiskyTower_MonsterData.RiskyTowerMonsterData[TemplateRiskyTowerMonsterType].ActiveDiceList.Length;
            this.scale *= RiskyTower_MonsterData.RiskyTowerMonsterData[TemplateRiskyTowerMonsterType].ScaleMultiplier;
            this.battledata.SetStartingHealth(RiskyTower_MonsterData.RiskyTowerMonsterData[TemplateRiskyTowerMonsterType].Health);
            this.battledata.ActiveDiceList = new DiceType[this.battledata.NumberOfDice];
            for (int j = 0; j < this.battledata.NumberOfDice; j++)
            {
                this.battledata.ActiveDiceList[j] = RiskyTower_MonsterData.RiskyTowerMonsterData[TemplateRiskyTowerMonsterType].ActiveDiceList[j];
                // Writes into the existing backup dice array without resizing it. That array needs
                // at least as many slots as the tower entry has dice.
                this.battledata.AvalableBackUpDiceTypesList[j] = RiskyTower_MonsterData.RiskyTowerMonsterData[TemplateRiskyTowerMonsterType].ActiveDiceList[j];
            }
            // Replaces the items made in the constructor with the tower entry's item set.
            this.battledata.itemsheld = new ItemsHeldByCharacter();
            this.battledata.itemsheld.SetUpItemsForRiskyTower(RiskyTower_MonsterData.RiskyTowerMonsterData[TemplateRiskyTowerMonsterType].ItemsbyID);
        }

        /// <summary>
        /// Loads every battle field from the table entry. It returns false only when a rarity above
        /// 1 fails its roll, and the data stays loaded even then. For example, rarity 3 accepts
        /// only when Rnd.Next(0,3) returns 0, which is one time in three.
        /// </summary>
        public bool SetMonsterData(int MonsterType, System.Random Rnd)
        {
            bool result = true;
            this.TemplateCharacterArrayIndexID = MonsterType;
            int rarity = 1;
            this.Flying = false;
            this.DrawtoRectangle = true;
            this.battledata.TurnRate = 1;
            this.battledata.OverrideRandomTurn = -1;
            this.scale = Game1.PixelScale;
            this.FlightHeight = 0;
            bool nullMonsterRequested = false;
            if (MonsterType == -1)
            {
                MonsterType = 1;
                nullMonsterRequested = true;
            }
            // Placeholder defaults. An index past the end of the table keeps the 1×1 rectangle and
            // this name, and with rarity 1 it returns true.
            this.CharacterName = "Null Monster";
            this.isNullMonster = true;
            this.DrawtoRectangle = true;
            this.DrawRect = new Rectangle(0, 0, 1, 1);
            if (MonsterType < MonsterData.monstersdataobjects.Length)
            {
                this.CharacterName = MonsterData.monstersdataobjects[MonsterType].Name;
                this.DrawRect = MonsterData.monstersdataobjects[MonsterType].DrawRectangle;
                this.battledata.NumberOfDiceLockedToCharacter = MonsterData.monstersdataobjects[MonsterType].LockedDice;
                this.battledata.SetStartingHealth(MonsterData.monstersdataobjects[MonsterType].StartingHealth);
                this.battledata.SetDiceList(MonsterData.monstersdataobjects[MonsterType].ActiveDiceList);
                this.battledata.TurnRate = MonsterData.monstersdataobjects[MonsterType].TurnRate;
                this.battledata.TargetAttackPoints = MonsterData.monstersdataobjects[MonsterType].TargetAttackPoints;
                this.battledata.ElementType = MonsterData.monstersdataobjects[MonsterType].element;
                this.battledata.HPBonusForLevelUp = MonsterData.monstersdataobjects[MonsterType].HPBonusForLevelUp;
                this.battledata.WeakPoint = MonsterData.monstersdataobjects[MonsterType].WeakpointPrimary;
                this.battledata.AttackOrigin = MonsterData.monstersdataobjects[MonsterType].AttackOrigin;
                this.HeadHeight = MonsterData.monstersdataobjects[MonsterType].DrawRectangle.Height;
                this.CharacterWidth = MonsterData.monstersdataobjects[MonsterType].DrawRectangle.Width;
                this.FlightHeight = MonsterData.monstersdataobjects[MonsterType].MonsterFlightHeight;
                this.Flying = MonsterData.monstersdataobjects[MonsterType].Flying;
                this.battledata.CaptureDice = MonsterData.monstersdataobjects[MonsterType].Resistance_CaptureDiceCount;
                this.CopyBackUpDiceList(MonsterType);
                this.monsterAIcontroller.MinNumberOfDiceRolls = MonsterData.monstersdataobjects[MonsterType].MinDiceRolls;
                this.monsterAIcontroller.MaxNumberOfDiceRolls = MonsterData.monstersdataobjects[MonsterType].MaxDiceRolls;
                rarity = MonsterData.monstersdataobjects[MonsterType].Rarity;
            }
            if (nullMonsterRequested)
            {
                this.CharacterName = "Null Monster";
                this.isNullMonster = true;
            }
            // Runs after DrawRect and FlightHeight are set, because the flight and origin setup
            // reads them.
            this.SetFlightAndOrigin();
            if (rarity > 1)
            {
                int rarityRoll = Rnd.Next(0, rarity);
                if (rarityRoll != 0)
                {
                    result = false;
                }
            }
            return result;
        }

        /// <summary>
        /// Allocates a new array sized to the template's unlockable dice and copies each entry.
        /// Writes into battledata's list, such as those made for the risky tower, therefore never
        /// change the table's array.
        /// </summary>
        public void CopyBackUpDiceList(int MonsterType)
        {
            this.battledata.AvalableBackUpDiceTypesList = new DiceType[MonsterData.monstersdataobjects[MonsterType].UnlockableDiceList.Length];
            for (int i = 0; i < this.battledata.AvalableBackUpDiceTypesList.Length; i++)
            {
                this.battledata.AvalableBackUpDiceTypesList[i] = MonsterData.monstersdataobjects[MonsterType].UnlockableDiceList[i];
            }
        }
    }
}
