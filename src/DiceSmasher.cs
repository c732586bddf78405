using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The dice smashing screen: the player loads uncut dice into the machine and smashes them
    /// for dice shards, which burst out and are added to the shard inventory at once. A tap after
    /// the burst sets the machine up again; the back button leaves. The static flags say which
    /// screen opened the smasher, so the overlay can return there.
    /// </summary>
    class DiceSmasher
    {
        internal static bool CameFromTownMap;
        internal static bool CameFromDiceBuilder;
        internal static bool CameFromInventory;
        internal static bool CameFromCaptureDiceBuilder;
        /// <summary>
        /// Set by tutorials and during a smash; the machine's buttons ignore taps while set.
        /// </summary>
        internal static bool DisableButtonsForDiceSmasher;
        /// <summary>
        /// True from a smash until the machine is set up again; the count cannot change meanwhile.
        /// </summary>
        internal static bool justPressedSmash;
        /// <summary>
        /// Set when more uncut dice arrive (bought from the shop) so a fresh machine is set up.
        /// </summary>
        internal static bool ForcNewDiceMachine;

        private const float FloorHeight = 620f;

        private ShopEnvironment environment;
        private DiceMachineClass dicemachine;
        private ShardRewardController shardrewards;
        private DiceSmasherCancelButton backbutton;
        private bool ShowingProbabilities;
        private float RewardTimer;

        public void SetUpDiceSmasher(Player localplayer, SpriteFont GameFont, int SelectedLocalPlayerID)
        {
            environment = new ShopEnvironment();
            environment.SetUpForDiceSmasher(FloorHeight);
            backbutton = new DiceSmasherCancelButton();
            backbutton.SetUpBackButton(localplayer);
            NewMachine(false);
        }

        private void NewMachine(bool AfterSmash)
        {
            dicemachine = new DiceMachineClass();
            dicemachine.SetUpDiceMachine();
            shardrewards = null;
            ShowingProbabilities = false;
            justPressedSmash = false;
            ForcNewDiceMachine = false;
            if (AfterSmash)
            {
                DisableButtonsForDiceSmasher = false;
            }
        }

        /// <summary>
        /// Returns true when the player leaves the smasher.
        /// </summary>
        public bool UpdateDiceSmasher(Vector2[] MultiTouchTapArray, float DeltaTime, SpriteFont GameFont, Vector2[] MultiTouchTouchLocations, Player localplayer)
        {
            environment.UpdateEnvironment(DeltaTime);

            if (backbutton.UpdateBackButton(MultiTouchTapArray, DeltaTime))
            {
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Back);
                backbutton.LerpOffScreen();
                return true;
            }

            if (ForcNewDiceMachine && shardrewards == null)
            {
                NewMachine(false);
            }

            if (shardrewards == null)
            {
                bool CommitToSmash;
                dicemachine.UpdateDiceMachine(DeltaTime, MultiTouchTapArray, MultiTouchTouchLocations, out CommitToSmash);
                if (DiceMachineClass.NumberOfDiceToSmash > 0)
                {
                    ShowingProbabilities = true;
                }
                if (ShowingProbabilities)
                {
                    DiceSmasherProbabilityDisplay.UpdateDiceSmasherProbability(DeltaTime);
                }
                if (CommitToSmash)
                {
                    Smash(localplayer);
                }
            }
            else
            {
                shardrewards.UpdateShardRewards(DeltaTime);
                RewardTimer += DeltaTime;
                // The burst takes 1.2 seconds; after that a tap readies the machine again.
                if (RewardTimer > 2f && MultiTouchTapArray.Length > 0 && MultiTouchTapArray[0].X > 0)
                {
                    NewMachine(true);
                }
            }
            return false;
        }

        private void Smash(Player localplayer)
        {
            justPressedSmash = true;
            Game1.PlaySpecificSoundEffect(SoundEffectType.DiceSmashExplosion);
            shardrewards = new ShardRewardController();
            shardrewards.SetUpShardRewards(new Vector2(dicemachine.vLocation.X, dicemachine.vLocation.Y - 200f));
            localplayer.AddItemsFromSmashAndSaveGame(shardrewards.ShardsWon, DiceMachineClass.NumberOfDiceToSmash, localplayer);
            dicemachine.LerpOffScreen();
            RewardTimer = 0f;
        }

        public void DrawDiceSmasher(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet, Texture2D DungeonTiles, Player localplayer)
        {
            environment.DrawEnvironment(pointspritebatch, DungeonTiles, Vector2.Zero);
            if (shardrewards == null)
            {
                dicemachine.DrawDiceMachine(pointspritebatch, DungeonTiles, GameFont, SpriteSheet, Vector2.Zero);
                if (ShowingProbabilities)
                {
                    DiceSmasherProbabilityDisplay.DrawDiceSmasherProbability(pointspritebatch, SpriteSheet, HUDSheet, GameFont, Vector2.Zero);
                }
            }
            else
            {
                shardrewards.DrawRewardShards(pointspritebatch, SpriteSheet, GameFont, HUDSheet, 0f);
            }
            backbutton.DrawBackButton(pointspritebatch, SpriteSheet, GameFont);
        }
    }
}
