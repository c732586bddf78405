/*
 * Models one node of the PVP upgrade tree: its ladder class, tier index, upgrade type, sprite
 * rectangle, position and purchase status. The status is worked out only in the constructor, from
 * the static ladder progress and trophy dice count on Player, so an entry must be rebuilt to
 * reflect a purchase. UpdateEntry hit-tests released taps and marks the entry selected. DrawEntry
 * picks the entry's look from its status.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_UpgradeTree
{
    class UpgradeTreeEntry: GameObject
    {
                
        public PVP_UpgradeType upgradetype;
        public PVP_UpgradeTree_Class UpgradeClass;
        public int EntryIndex;
        static Rectangle LockRect = new Rectangle(871, 607, 24, 24);
        static Rectangle SelectRect = new Rectangle(871, 582, 24, 24);

        /// <summary>
        /// Static, and every constructed entry overwrites them with 96 and 24 (scale 4 times 24 and
        /// times 6).
        /// </summary>
        internal static float sizeofPiece;
        internal static float sizeofSpacer;
        public UpgradeTree_EntryState status;
        Coins coin;

        /// <summary>
        /// Set when a released tap hits the entry; nothing in this class clears it.
        /// </summary>
        public bool HotSelected;

        public UpgradeTreeEntry(int _UpgradeClass, int _EntryLevel, Player localplayer)
        {
            HotSelected = false;
            coin = new Coins(-1);
            coin.SetUpStaticCoin();

            // Sprite column: each class steps 25 pixels right of this, and each tier 25 pixels
            // down (see DrawRect below).
            int _xoffset = 896;
            float XOFFSET = 0;
            EntryIndex = _EntryLevel;
            scale = 4;
            sizeofPiece = scale * 24;
            sizeofSpacer = scale * 6;
            // Values 0 to 3 pick a ladder; any other value leaves class and status at their
            // defaults and the column at 896.
            if (_UpgradeClass == 0)
            {
                UpgradeClass = PVP_UpgradeTree_Class.Attack;
                status = GetState(Player.Progress_PVP_Tree_Ladder0, _EntryLevel, Player.TrophyDiceCount);
            }
            else if (_UpgradeClass == 1)
            {
                UpgradeClass = PVP_UpgradeTree_Class.Investment;
                _xoffset += 25;
                XOFFSET = 1;
                status = GetState(Player.Progress_PVP_Tree_Ladder1, _EntryLevel, Player.TrophyDiceCount);
            }
            else if (_UpgradeClass == 2)
            {
                UpgradeClass = PVP_UpgradeTree_Class.MonsterSlot;
                _xoffset += 50;
                XOFFSET = 2;
                status = GetState(Player.Progress_PVP_Tree_Ladder2, _EntryLevel, Player.TrophyDiceCount);

                // A monster slot the player already holds counts as unlocked, overriding the
                // ladder-based status.
                if(UpgradeTreeVallidator_MonsterSlots.CheckMonsterSlot_OrApply(_EntryLevel, localplayer, false) == true)
                {
                    status = UpgradeTree_EntryState.Unlockd;
                }
            }
            else if (_UpgradeClass == 3)
            {
                UpgradeClass =  PVP_UpgradeTree_Class.Defence;
                _xoffset += 75;
                XOFFSET = 3;
                status = GetState(Player.Progress_PVP_Tree_Ladder3, _EntryLevel, Player.TrophyDiceCount);
            }

            // For example, class 2, tier 3 gives the rectangle (946, 207, 24, 24).
            DrawRect = new Rectangle(_xoffset, 132 + 25 * _EntryLevel, 24, 24);
            SetDrawOriginToCentre();
            float UpDownTreeDistance = 30*scale;

            // Ladders sit 120 units apart horizontally (30 times scale 4) and tiers climb upward
            // 120 units each, stretched by the screen ratio: class 1, tier 2 sits at (120, -240
            // times the ratio).
            vLocation = new Vector2(XOFFSET * UpDownTreeDistance, -UpDownTreeDistance * _EntryLevel*Game1.ScreenRatioUpwardsMultiplier.Y);

            coin.scale = 3;
            coin.vLocation = vLocation;
            // Moves the coin below the entry centre by half of 8 at scale 3, which is 12 units.
            coin.vLocation.Y += coin.scale * 8 * 0.5f;
            coin.SetDrawOriginToCentre();

            upgradetype = PVP_UpgradeData.GetUpgradeType(UpgradeClass, _EntryLevel);

        }

        /// <summary>
        /// Tiers below the ladder's progress count are bought. Dice suffice when the count reaches
        /// tier times the per-tier cost and is above zero, so tier 0 still needs one die. With
        /// progress 2 and plenty of dice: tiers 0 and 1 are Unlockd, tier 2 is Locked (buyable),
        /// tier 3 and up are PreviousMustBePurchasedFirst. Without enough dice an unbought tier is
        /// Locked_NotEnoughTrophyDice, whatever its place in the order.
        /// </summary>
        UpgradeTree_EntryState GetState(int Progress_PVP_Tree_Ladder, int EntryLevel, int TrophyDice)
        {
            UpgradeTree_EntryState TMPRETURN;
            if (Progress_PVP_Tree_Ladder > EntryLevel)
            {
                //We already purchased
                if (TrophyDice >= EntryLevel * GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir && TrophyDice > 0)
                {
                    TMPRETURN = UpgradeTree_EntryState.Unlockd;
                }
                else
                {
                    TMPRETURN = UpgradeTree_EntryState.Unlocked_NotEnoughTrophyDice;
                }
            }
            else
            {
                //We still need to purchase
                if (TrophyDice >= EntryLevel * GameBalanceStats.PVP_UpgradeTreeTrophyDiceCostPerTeir && TrophyDice > 0)
                {
                    // In this branch EntryLevel is at least the progress, so only the tier equal
                    // to the progress reaches the else branch.
                    if (EntryLevel >= Progress_PVP_Tree_Ladder + 1)
                    {
                        //We have enough trophy dice to purchase buit the previous arent bought yet
                        TMPRETURN = UpgradeTree_EntryState.Locked_PreviousMustBePurchasedFirst;
                    }
                    else
                    {
                        //Buy Buy Buy Buy Buy Buy Buy!
                        TMPRETURN = UpgradeTree_EntryState.Locked;
                    }
                }
                else
                {
                    TMPRETURN = UpgradeTree_EntryState.Locked_NotEnoughTrophyDice;
                }
            }

            return TMPRETURN;
        }



        public bool UpdateEntry(float DeltaTime, Vector2[] MultiTouchTapArraY, Vector2 Offset, Vector2[] MultiTouchReleaseTapArray)
        {
            bool RETURN = false;

            // Released-tap slots whose X is 0 or less are skipped as empty.
            for (int i = 0; i < MultiTouchReleaseTapArray.Length; i++)
            {
                if (MultiTouchReleaseTapArray[i].X > 0)
                {
                    // Once one tap hits, the remaining taps are not tested.
                    if (RETURN == false)
                    {
                        RETURN = MathStuff.CheckPointCollision(true, vLocation + Offset, scale, DrawRect.Width, DrawRect.Height, MultiTouchReleaseTapArray[i]);
                        if(RETURN == true)
                        {
                            HotSelected = true;
                        }
                    }
                }
            }

            coin.UpdateCoinAnimation(DeltaTime);
            return RETURN;
        }

        public void DrawEntry(SpriteBatch PointSpriteBatch, Texture2D HUDSheet, Vector2 Offset, Texture2D SpriteSheet)
        {
            // The selection frame is drawn twice at scale plus 0.3: once behind the entry at full
            // flash alpha, and once over it at a fifth of that.
            if(HotSelected == true)
            {
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, (scale + 0.3f), 0, true, SelectRect, CharacterSelect.FastFlashingForSelect.fRed, GetColour());
            }


            // Entries lacking dice show the lock sprite in place of their own picture.
            if (status == UpgradeTree_EntryState.Locked_NotEnoughTrophyDice)
            {
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, scale, 0, true, LockRect, fAlpha, GetColour());
            }
            else if (status == UpgradeTree_EntryState.Locked_PreviousMustBePurchasedFirst)
            {
                // Darkened almost to black; plain Locked below is only dimmed to 0.3 and also gets
                // the coin.
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha * 1f, new Color(0.04f, 0.04f, 0.04f));
            }
            else if (status == UpgradeTree_EntryState.Locked)
            {
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, scale, 0, true, DrawRect, fAlpha * 1f, new Color(0.3f, 0.3f, 0.3f));

                coin.DrawCoins(PointSpriteBatch, SpriteSheet, true, Offset);
            }
            else if (status == UpgradeTree_EntryState.Unlocked_NotEnoughTrophyDice)
            {
                // Bought entries use the default draw whether or not the dice count still covers
                // their tier.
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, scale, 0, true);
            }
            else
            {
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, scale, 0, true);
            }

            if (HotSelected == true)
            {
                Draw(PointSpriteBatch, HUDSheet, vLocation + Offset, (scale + 0.3f), 0, true, SelectRect, CharacterSelect.FastFlashingForSelect.fRed*0.2f, GetColour());
            }
        }
    }
}
