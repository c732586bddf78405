/*
 * Plays the game's sound effects and runs the in-app purchase flow for this part of the game
 * class. PlaySpecificSoundEffect maps each SoundEffectType to a loaded clip and a relative volume.
 * Every clip it plays goes through PlaySoundEffect into the shared ActiveInstances list, which
 * CleanSoundEffects prunes of stopped instances and ClearSoundEffects empties. A purchase starts
 * in AttemptPurchase, which asks purchaseObserver to buy a product identifier and shows the PDelay
 * waiting message. The store answers through OnPurchaseComplete or OnPurchaseFailed, which close
 * that message, and a completed purchase is granted by PurchaseCompleteSuccess. Restores follow
 * the same start and stop pattern on PDelay.
 */
using System;
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro
{
    /// <summary>
    /// This is the main type for your game
    /// </summary>
    public partial class Game1 : Game
    {
        /// <summary>
        /// Picks a clip, a relative volume and a pitch of 0 for the given sound type. Types with no
        /// branch here play nothing. The relative volume is multiplied by SFXVolume inside
        /// PlaySoundEffect, so 0.4f with SFXVolume 0.5 plays at 0.2.
        /// </summary>
        public static void PlaySpecificSoundEffect(SoundEffectType sfxtype)
        {
            // When sound effects are muted (zero or below), no instance is created at all, so
            // nothing is added to ActiveInstances.
            if (SFXVolume <= 0)
                return;

            if (sfxtype == SoundEffectType.SwipeToTown)
            {
                PlaySoundEffect(SwipeToTown, 0.4f, 0);
            }
            else if (sfxtype == SoundEffectType.RepairBuilding)
            {
                PlaySoundEffect(RepairBuilding, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MoneySound)
            {
                // CoinTriggerTimer throttles the money sound. After one play it is set to 0.05f,
                // and CleanSoundEffects counts it down by DeltaTime. Requests that arrive before
                // it reaches zero are dropped, not queued, so a burst of coins plays one sound per
                // window.
                if (CoinTriggerTimer <= 0)
                {
                    PlaySoundEffect(SFX_Money, 1f, 0);
                    CoinTriggerTimer = 0.05f;
                }
            }
            else if (sfxtype == SoundEffectType.CoinBounce)
            {
                // Coin bounce has its own timer, so it throttles independently of the money sound
                // and the two can overlap.
                if (CoinBounceTimer <= 0)
                {
                    PlaySoundEffect(CoinBounce, 1f, 0);
                    CoinBounceTimer = 0.05f;
                }
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Back)
            {
                PlaySoundEffect(SFX_BTN_Back, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Confirm)
            {
                PlaySoundEffect(SFX_BTN_Conf, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Navigate)
            {
                PlaySoundEffect(SFX_BTN_Nav, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Wrong)
            {
                PlaySoundEffect(SFX_BTN_Wrong, 0.3f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_MicroConfirm)
            {
                PlaySoundEffect(SFX_BTN_MicroConfirm, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_MicroCancel)
            {
                PlaySoundEffect(SFX_BTN_MicroCancel, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Select)
            {
                PlaySoundEffect(SFX_Select, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Menu_SelectSmall_ForWheel)
            {
                // The wheel's small select reuses the navigate clip at 0.4 relative volume instead
                // of the full 1f used for MenuBtn_Navigate.
                PlaySoundEffect(SFX_BTN_Nav, 0.4f, 0);
            }
            else if (sfxtype == SoundEffectType.WheelComplete)
            {
                // Wheel completion reuses the sword attack clip at 0.4 relative volume, while
                // Attack_Sword plays the same clip at 1f.
                PlaySoundEffect(SFX_ATK_Sword, 0.4f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Next)
            {
                PlaySoundEffect(SFX_BTN_Next, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Prev)
            {
                PlaySoundEffect(SFX_BTN_Prev, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Smash)
            {
                PlaySoundEffect(SFX_BTN_Smash, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.MenuBtn_Kaching)
            {
                PlaySoundEffect(SFX_BTN_Kaching, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.LevelUp)
            {
                PlaySoundEffect(SFX_LevelUp, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Defeated)
            {
                PlaySoundEffect(SFX_Defeated, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Revive)
            {
                PlaySoundEffect(SFX_Revive, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.InGame_SubdueActivated)
            {
                PlaySoundEffect(SFX_InGame_Subdue, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.InGame_BossLands)
            {
                PlaySoundEffect(SFX_BossLand, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.InGamePoisonDamage)
            {
                PlaySoundEffect(SFX_Ingame_PoisonDamage, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.TreasureRoom_ChestOpen)
            {
                // Opening a chest layers two clips started together. The second uses pitch -1, the
                // bottom of the -1 to 1 range a SoundEffectInstance accepts, so it plays an octave
                // lower.
                PlaySoundEffect(TreasureChestOpen, 0.4f, 0);
                PlaySoundEffect(SFX_TreasureChestNoiseOpen, 1f, -1);
            }
            else if (sfxtype == SoundEffectType.InGame_MonsterDead)
            {
                // Rnd.Next(0, 12) returns 0 to 11. Values 0 to 9 each pick one clip, but 10 and 11
                // both fall to the final else. That last clip is therefore chosen 2 times in 12,
                // and every other clip 1 time in 12.
                int sfxselctor = Rnd.Next(0, 12);

                if (sfxselctor == 0)
                {
                    // Only the first death clip plays at full relative volume; the other variants
                    // play at 0.7.
                    PlaySoundEffect(SFX_InGame_MonsterDead, 1f, 0);
                }
                else if (sfxselctor == 1)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead2, 0.7f, 0);
                }
                else if (sfxselctor == 2)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead3, 0.7f, 0);
                }
                else if (sfxselctor == 3)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead4, 0.7f, 0);
                }
                else if (sfxselctor == 4)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead5, 0.7f, 0);
                }
                else if (sfxselctor == 5)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead6, 0.7f, 0);
                }
                else if (sfxselctor == 6)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead7, 0.7f, 0);
                }
                else if (sfxselctor == 7)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead8, 0.7f, 0);
                }
                else if (sfxselctor == 8)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead9, 0.7f, 0);
                }
                else if (sfxselctor == 9)
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead10, 0.7f, 0);
                }
                else
                {
                    PlaySoundEffect(SFX_InGame_MonsterDead11, 0.7f, 0);
                }

                // The flare plays on top of whichever death variant was picked, on every monster
                // death.
                PlaySoundEffect(SFX_InGameMonsterDeadFlare, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.PVP_BreakLock)
            {
                PlaySoundEffect(SFX_PVP_BreakLock, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.PVP_OpenCrate)
            {
                PlaySoundEffect(SFX_PVP_OpenCrate, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.DiceMove)
            {
                PlaySoundEffect(SFX_New_DiceMoveBuilder, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.DiceSmashSpinInStart || sfxtype == SoundEffectType.LerpDiceToCentre)
            {
                // Two sound types share the spin clip, so changing it here changes both the smash
                // spin-in and the lerp to centre.
                PlaySoundEffect(SFX_New_DiceBeginSpin, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.DiceSmashExplosion || sfxtype == SoundEffectType.DiceBirth)
            {
                // Both the smash explosion and dice birth layer the same two clips, started in the
                // same call.
                PlaySoundEffect(SFX_New_DiceBuil1, 1f, 0);
                PlaySoundEffect(SFX_DiceBirth2, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_Meteor_Boulder)
            {
                PlaySoundEffect(SFX_ATK_Boulder, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_Sword)
            {
                PlaySoundEffect(SFX_ATK_Sword, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_FireBall)
            {
                PlaySoundEffect(SFX_ATK_FireBall, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_CurvyFireBalll_WaveAttack)
            {
                PlaySoundEffect(SFX_WobbleFireballAttack, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_SpinnyThings)
            {
                PlaySoundEffect(SFX_ATK_SpinnyThing, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_MeteorSower)
            {
                PlaySoundEffect(SFX_ATK_MeteorShower, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.AttakSpikes)
            {
                PlaySoundEffect(SFX_ATK_Spikes_UpwardsAttack, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_Splash)
            {
                PlaySoundEffect(SFX_Attack_Splash, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_Drip)
            {
                PlaySoundEffect(SFX_Attack_Drip, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.AttackStart_Sword)
            {
                PlaySoundEffect(SFX_ATKStart_Sword, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.AttackStart_FireBall)
            {
                PlaySoundEffect(SFX_ATKStart_FireBall, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.AttackStart_Meteor_Boulder)
            {
                PlaySoundEffect(SFX_ATKStart_BoulderJump, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_LandBoulder)
            {
                PlaySoundEffect(SFX_AttkBoulderLand, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.AttackStart_CurvyFireBalll_WaveAttack)
            {
                PlaySoundEffect(SFX_WobbleFireballAttackStart, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.AttackStart_SpinnyThings)
            {
                PlaySoundEffect(SFX_ATKStart_SpinnyThings, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.AttackStart_MeteorSHower)
            {
                PlaySoundEffect(SFX_ATK_StartMeteorShower, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.Attack_Lightning)
            {
                PlaySoundEffect(SFX_ATK_Lightning, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.StopDice)
            {
                PlaySoundEffect(SFX_Dice, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.StopDice6)
            {
                PlaySoundEffect(SFX_DiceSix, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.StopDiceOne)
            {
                PlaySoundEffect(SFX_Dice_1, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.StopDiceAI)
            {
                PlaySoundEffect(SFX_AIDice, 1f, 0);
            }
            else if (sfxtype == SoundEffectType.InGameDouble)
            {
                PlaySoundEffect(SFX_Double, 0.7f, 0);
            }
            else if (sfxtype == SoundEffectType.InGameMonsterCaptured)
            {
                // Builds its instance here instead of calling PlaySoundEffect, scaling 0.7 by
                // MusicVolume rather than SFXVolume. It is still added to ActiveInstances so
                // CleanSoundEffects disposes it once stopped. The early SFXVolume check above
                // still applies.
                SoundEffectInstance ins = SFX_InGame_MonsterCaptured.CreateInstance();
                ins.Volume = 0.7f * MusicVolume;
                ins.Pitch = 0f;
                ins.Play();
                ActiveInstances.Add(ins);
            }
        }

        private static void PlayRadmozed(SoundEffect thissound, Random Rnd, bool RadomizePitch, float PitchLow, float PicthHigh, bool RandomizeVolume, float MaxVol, float MinVolume)
        {
            float Vol = Rnd.Next((int)(MinVolume * IdentifierUncutDice_Pack_hardcoded_price3), (int)(MaxVol * IdentifierUncutDice_Pack_hardcoded_price3));
            Vol = MinVolume * .01f;

            float ptch = Rnd.Next((int)(PitchLow * IdentifierUncutDice_Pack_hardcoded_price3), (int)(PicthHigh * IdentifierUncutDice_Pack_hardcoded_price3));
            ptch = MinVolume * .01f;

            PlaySoundEffect(thissound, Vol, ptch);
        }

        /// <summary>
        /// Creates a fresh instance on every call, so repeated plays of one clip overlap instead of
        /// restarting each other. Vol is relative and is scaled by SFXVolume here; Pitch is passed
        /// straight through. This overload does not check SFXVolume itself, so callers that skip
        /// PlaySpecificSoundEffect still create and play an instance when effects are muted.
        /// </summary>
        public static void PlaySoundEffect(SoundEffect thisSound, float Vol, float Pitch)
        {
            
			SoundEffectInstance ins = thisSound.CreateInstance();
			ins.Volume = Vol * SFXVolume;
            ins.Pitch = Pitch;
            ins.Play();
            // Keeping the instance in ActiveInstances lets CleanSoundEffects find and dispose it
            // after it stops; callers keep no reference of their own.
            ActiveInstances.Add(ins);
        }

        /// <summary>
        /// Convenience overload that plays at normal pitch (0f).
        /// </summary>
        public static void PlaySoundEffect(SoundEffect thisSound, float Vol)
        {
            PlaySoundEffect(thisSound, Vol, 0f);
        }

        /// <summary>
        /// Counts the two coin throttle timers down and disposes instances that have finished.
        /// </summary>
        void CleanSoundEffects()
        {

			// The timers are only decremented while positive, so each settles at or just below
			// zero. Any non-positive value lets PlaySpecificSoundEffect play that sound again.
			if (CoinTriggerTimer > 0)
			{
				CoinTriggerTimer -= DeltaTime;
			}
			if (CoinBounceTimer > 0)
			{
				CoinBounceTimer -= DeltaTime;
			}

			// Iterates from the end so that RemoveAt does not shift entries that have not been
			// visited yet.
			for (int a = ActiveInstances.Count - 1; a >= 0; a--)
            {
                // Null entries are skipped and stay in the list. Instances that are playing or
                // paused are kept until a later pass sees them stopped.
                if (ActiveInstances [a] != null)
                {
                    if (ActiveInstances [a].State == SoundState.Stopped)
                    {
						// Dispose is called before removal, so no undisposed instance is dropped
						// from tracking.
						ActiveInstances [a].Dispose();
                        ActiveInstances.RemoveAt(a);

                    }
                }
            }
        }
        /// <summary>
        /// Disposes and removes every tracked instance whatever its state, leaving ActiveInstances
        /// empty. Unlike CleanSoundEffects there is no null check, so every entry is expected to be
        /// non-null here.
        /// </summary>
        void ClearSoundEffects()
        {
            for (int a = ActiveInstances.Count - 1; a >= 0; a--)
            {
                ActiveInstances[a].Dispose();
                ActiveInstances.RemoveAt(a);

            }
        }

        /// <summary>
        /// Resets the observer's product list, requests store data for the eight product
        /// identifiers, then starts the observer. Afterwards it records a price for each identifier
        /// in g_kredsLookup.
        /// </summary>
        internal void RetrieveProductDescription()
        {
            // Resetting first means the requested data covers only the identifiers added below.
            retrieveObserver.ResetCurrentListOfProducts();
            List<string> l = new List<string>();
            l.Add(IdentifierUncutDice_Pack_Lvl1);
            l.Add(IdentifierUncutDice_Pack_Lvl2);
            l.Add(IdentifierUncutDice_Pack_Lvl3);
            l.Add(IdentifierUncutDice_Pack_Lvl4);
            l.Add(IdentifierUncutDice_Pack_Lvl5);
            l.Add(IdentifierUncutDice_Pack_Lvl6);
            l.Add(IdentifierMonsterBargain_01);
            l.Add(IdentifierMonsterBargain_02);

            retrieveObserver.RequestProductData(l);

            retrieveObserver.Start();

            g_kredsLookup.Add(IdentifierUncutDice_Pack_Lvl1, IdentifierUncutDice_Pack_hardcoded_price1);
            // Pack level 2 and the first monster bargain use a literal 50f here, and the same 50f
            // is credited to spending stats in PurchaseCompleteSuccess.
            g_kredsLookup.Add(IdentifierUncutDice_Pack_Lvl2, 50f);
            g_kredsLookup.Add(IdentifierUncutDice_Pack_Lvl3, IdentifierUncutDice_Pack_hardcoded_price3);
            g_kredsLookup.Add(IdentifierUncutDice_Pack_Lvl4, IdentifierUncutDice_Pack_hardcoded_price4);
            g_kredsLookup.Add(IdentifierUncutDice_Pack_Lvl5, IdentifierUncutDice_Pack_hardcoded_price5);
            g_kredsLookup.Add(IdentifierUncutDice_Pack_Lvl6, IdentifierUncutDice_Pack_hardcoded_price6);
            g_kredsLookup.Add(IdentifierMonsterBargain_01, 50f);
            g_kredsLookup.Add(IdentifierMonsterBargain_02, Identifier_MonsterBargain_02_price); 
        }

        /// <summary>
        /// Starts a store purchase for the given table entry and shows the purchase message.
        /// TableEntryType values with no branch do nothing.
        /// </summary>
        internal void AttemptPurchase(TableEntryType IAP_Type)
        {
			// While PDelay's message is active, new requests are ignored, so a second tap during a
			// pending purchase cannot start another one.
			if (PDelay.bActive == false)
			{
				if (IAP_Type == TableEntryType.UncutDice_Pack_Lvl1)
				{
                    purchaseObserver.Purchase(IdentifierUncutDice_Pack_Lvl1);
                    PDelay.StartPurchaseMessage();
                }
                else if (IAP_Type == TableEntryType.UncutDice_Pack_Lvl2)
				{
                    purchaseObserver.Purchase(IdentifierUncutDice_Pack_Lvl2);
                    PDelay.StartPurchaseMessage();
                }
                else if (IAP_Type == TableEntryType.UncutDice_Pack_Lvl3)
				{
                    purchaseObserver.Purchase(IdentifierUncutDice_Pack_Lvl3);
                    PDelay.StartPurchaseMessage();
                }
                else if (IAP_Type == TableEntryType.UncutDice_Pack_Lvl4)
				{
                    purchaseObserver.Purchase(IdentifierUncutDice_Pack_Lvl4);
                    PDelay.StartPurchaseMessage();
                }
                else if (IAP_Type == TableEntryType.UncutDice_Pack_Lvl5)
				{
                    purchaseObserver.Purchase(IdentifierUncutDice_Pack_Lvl5);
                    PDelay.StartPurchaseMessage();
                }
                else if (IAP_Type == TableEntryType.UncutDice_Pack_Lvl6)
				{
                    purchaseObserver.Purchase(IdentifierUncutDice_Pack_Lvl6);
                    PDelay.StartPurchaseMessage();
                }
				else if (IAP_Type == TableEntryType.MonsterBargainPack1)
				{
					Console.WriteLine("Monster Bargains Purchase " + Rnd.Next(0, 100));
					// The bargain product depends on PlayerHasPurchasedFirstTimeBuyerPack. A value
					// of 0 buys the first bargain and 1 buys the second; PurchaseCompleteSuccess
					// sets it to 1 and then 2. Any other value requests no product, but the
					// purchase message below still starts.
					if (Player.PlayerHasPurchasedFirstTimeBuyerPack == 0)
					{
                        purchaseObserver.Purchase(IdentifierMonsterBargain_01);
					}
					else if (Player.PlayerHasPurchasedFirstTimeBuyerPack == 1)
					{
                        purchaseObserver.Purchase(IdentifierMonsterBargain_02);
                    }
                    PDelay.StartPurchaseMessage();
				}
            }
        }

        /// <summary>
        /// Grants the contents of a completed purchase, chosen by its identifier. For each known
        /// product it adds the price to stat_total_spent_in_usd, sets EconomyPurchaseRealMoneyCost
        /// to that price and reports the purchase to iap_Transactions, passing the confirmation and
        /// sandbox flags through. The case labels need the identifiers to be compile-time
        /// constants.
        /// </summary>
        internal void PurchaseCompleteSuccess(string Identifier, Player localplayer, bool AldezoServerConfirmedThisPurchase = true, bool IsSandBox = false, bool _wantReminder = true)
		{


			switch(Identifier)
			{
				case IdentifierUncutDice_Pack_Lvl1:
					// The same count goes into the player's uncut dice and the lifetime
					// Stat_UncutDicePurchasedWithIAP tally.
					UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl1, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.UnctDiceIAPLvl1;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price1;


                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price1;
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.UnctDiceIAPLvl1, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;

				case IdentifierUncutDice_Pack_Lvl2:
					UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl2, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.UnctDiceIAPLvl2;
					Player.stat_total_spent_in_usd += 50f;


                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 50f;
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.UnctDiceIAPLvl2, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;

				case IdentifierUncutDice_Pack_Lvl3:
					UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl3, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.UnctDiceIAPLvl3;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price3;


                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price3;
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.UnctDiceIAPLvl3, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;

				case IdentifierUncutDice_Pack_Lvl4:
					UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl4, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.UnctDiceIAPLvl4;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price4;


                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price4;
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.UnctDiceIAPLvl4, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;

				case IdentifierUncutDice_Pack_Lvl5:
					UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl5, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.UnctDiceIAPLvl5;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price5;


                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price5;
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.UnctDiceIAPLvl5, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;

				case IdentifierUncutDice_Pack_Lvl6:
					UncutDice.AddUncutDice(GameBalancing_UncutDiceToGold.UnctDiceIAPLvl6, localplayer);
					Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.UnctDiceIAPLvl6;
					Player.stat_total_spent_in_usd += IdentifierUncutDice_Pack_hardcoded_price6;

                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = IdentifierUncutDice_Pack_hardcoded_price6;
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.UnctDiceIAPLvl6, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;

				case IdentifierMonsterBargain_01://price 50
					// Setting this to 1 makes the next bargain request in AttemptPurchase ask for
					// the second bargain.
					Player.PlayerHasPurchasedFirstTimeBuyerPack = 1;
					Player.ShopItems_PhoenixUpItemsStored += GameBalancing_UncutDiceToGold.MonsterBargain01_PhoenixUps;
					localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.MonsterBargain01_coins);
					localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.Ultra_Rare, GameBalancing_UncutDiceToGold.MonsterBargain01_Ultra);
					Player.stat_total_spent_in_usd += 50f;
                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = 50f;

                    // Stamina is force-reset twice, once with false and once with true, so both
                    // kinds tracked by ForceResetStamina are covered.
                    StaminaManager.ForceResetStamina(false, localplayer);
					StaminaManager.ForceResetStamina(true, localplayer);
					// During an active sale, 7 uncut dice are added on top of the base amount, in
					// both the inventory and the stat. With a base of 10, the player gets 17.
					if (PrilaTro.SaleSystem.SaleManager.CheckSaleActive() == true)
					{
						Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice + 7;
						UncutDice.AddUncutDice((int)GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice + 7, localplayer);
					}
					else
					{
						Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice;
						UncutDice.AddUncutDice((int)GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice, localplayer);
					}

					// The metric reports the base uncut dice amount, not including the sale's
					// extra 7.
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.MonsterBargain01_UncutDice, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;

				case IdentifierMonsterBargain_02:
					// Setting this to 2 leaves AttemptPurchase's bargain branch with no product to
					// request.
					Player.PlayerHasPurchasedFirstTimeBuyerPack = 2;
					Player.Stat_UncutDicePurchasedWithIAP += GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice;
					Player.ShopItems_PhoenixUpItemsStored += GameBalancing_UncutDiceToGold.MonsterBargain02_PhoenixUps;
					localplayer.AddOrRemoveCoins(GameBalancing_UncutDiceToGold.MonsterBargain02_coins);
					// Only the second bargain grants building pieces.
					Player.NumberOfBuildingPiecesStored += GameBalancing_UncutDiceToGold.MonsterBargain02_buildingMeterials;
					localplayer.DiceShardInventory.AddByDiceShardType(DiceShardType.Ultra_Rare, GameBalancing_UncutDiceToGold.MonsterBargain02_Ultra);
					UncutDice.AddUncutDice((int)GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice, localplayer);
					Player.stat_total_spent_in_usd += Identifier_MonsterBargain_02_price;
                    PrilaTro.Metrics.economy_transactions.EconomyPurchaseRealMoneyCost = Identifier_MonsterBargain_02_price;
                    StaminaManager.ForceResetStamina(false, localplayer);
					StaminaManager.ForceResetStamina(true, localplayer);
					PrilaTro.Metrics.iap_Transactions.Set_iap_Transactions(Identifier, GameBalancing_UncutDiceToGold.MonsterBargain02_UncutDice, localplayer, AldezoServerConfirmedThisPurchase, IsSandBox);
					break;



				// Unknown identifiers grant nothing and record no spending.
				default:
					break;
			}
			// Runs for every identifier, including unmatched ones. OnPurchaseComplete leaves
			// _wantReminder at its default of true.
			CloudSaveReminder.CloudSaveReminder.CloudSaveReminderReadyToDeploy = _wantReminder;


		}


		internal void PurchasesWereRestored()
		{
			
		}

		void ProductConsumed(string sku)
		{
			
		}

		/// <summary>
		/// Logs the sku and code and marks the observer's purchase as done for any response code.
		/// </summary>
		void ProductErrorConsumed(int responseCode, string sku)
		{
			if (purchaseObserver.ForceConsumeAll == true)
			{

			}


			Console.WriteLine("CONSUMED: " + sku + "ERRORCODE: " + responseCode);
			// Only response code 5 adds the sku to purchaseObserver.failed.
			if (responseCode == 5)
			{
				purchaseObserver.failed.Add(sku);
			}
			purchaseObserver.PurchasedDone = true;

		}

		public void HandleProductResponse(bool isSucceded)	
		{
			
		}


		void ProductErrorPurchased(int responseCode, string sku)
		{	

		}



		public void ConsumeAllPurchases()
		{
			
		}

		public void AllProductConsumed(string sku)
		{
				
		}

		public void InitGPlayConnection()
		{
		
		}

		/// <summary>
		/// Unlike AttemptPurchase, this wrapper neither checks nor starts the PDelay message.
		/// </summary>
		void Purchase(string identifier)
		{
			purchaseObserver.Purchase(identifier);
		}

		/// <summary>
		/// Only logs the error and echo strings returned for each consume request.
		/// </summary>
		public void ConsumeItemCallback(string _errorStr, string _resultStr)
		{
			PrilaTro.DebugLabel.Log("ConsumeItemCallback err: " + _errorStr);
			PrilaTro.DebugLabel.Log("ConsumeItemCallback echo: " + _resultStr);
		}
		/// <summary>
		/// Sends one form post per item id in SignInController.mInstance.user_item_ids to the
		/// consume endpoint under ServerSettings.BaseUrl. Each post carries the sign-in api_key,
		/// game_auth_token and player id, and each response goes to ConsumeItemCallback. The
		/// request component is looked up on the scene object named "XNAEntry", so that object must
		/// exist before this runs.
		/// </summary>
		public void ConsumeAllItems()
		{
			PrilaTro.DebugLabel.LogKong("Telling kong server to USE ITEM");
			UnityWebRequest webRequest = UnityEngine.GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
			string url = PrilaTro.ServerSettings.BaseUrl + "/api/kong_consume_item.php";
			foreach (var itemId in SignInController.mInstance.user_item_ids)
			{
				List<KeyValuePair<string, string>> formData = new List<KeyValuePair<string, string>>();
				formData.Add(new KeyValuePair<string, string>("tddw_auth", "YOUR_TDDW_AUTH_KEY"));
				formData.Add(new KeyValuePair<string, string>("api_key", SignInController.mInstance.api_key));
				formData.Add(new KeyValuePair<string, string>("game_auth_token", SignInController.mInstance.game_auth_token));
				formData.Add(new KeyValuePair<string, string>("user_id", SignInController.mInstance.GetPlayerID()));
				formData.Add(new KeyValuePair<string, string>("id", itemId));
				webRequest.PostWithoutData(url, formData, ConsumeItemCallback);
			}
		}

		public void KongConsumeItemTestCallback(string _errorStr, string _resultStr)
		{
			PrilaTro.DebugLabel.Log("KongConsumeItemTestCallback err: " + _errorStr);
			PrilaTro.DebugLabel.Log("KongConsumeItemTestCallback echo: " + _resultStr);
		}
		/// <summary>
		/// Sends a single consume post shaped like those from ConsumeAllItems, but for one fixed
		/// item id, with its own logging callback.
		/// </summary>
		public void KongConsumeItemTest()
		{
			PrilaTro.DebugLabel.Log("Telling kong server to USE ITEM");
			UnityWebRequest webRequest = UnityEngine.GameObject.Find("XNAEntry").GetComponent<UnityWebRequest>();
			string url = PrilaTro.ServerSettings.BaseUrl + "/api/kong_consume_item.php";
			List<KeyValuePair<string, string>> formData = new List<KeyValuePair<string, string>>();
			formData.Add(new KeyValuePair<string, string>("tddw_auth", "YOUR_TDDW_AUTH_KEY"));
			formData.Add(new KeyValuePair<string, string>("api_key", SignInController.mInstance.api_key));
			formData.Add(new KeyValuePair<string, string>("game_auth_token", SignInController.mInstance.game_auth_token));
			formData.Add(new KeyValuePair<string, string>("user_id", SignInController.mInstance.GetPlayerID()));
			formData.Add(new KeyValuePair<string, string>("id", "8376290"));
			webRequest.PostWithoutData(url, formData, KongConsumeItemTestCallback);        
		}

		/// <summary>
		/// Closes the waiting message as a success and grants the product to localplayer. It then
		/// flags the uncut dice viewer to reset its coin display, after the grant has already
		/// changed the totals.
		/// </summary>
		public void OnPurchaseComplete(string identifier, bool restored, bool AldezoServerConfirmedThisPurchase = true, bool IsSandBoxPurchased = false)
		{
			PDelay.StopPurchaseMessage(true);
            PurchaseCompleteSuccess(identifier, localplayer, AldezoServerConfirmedThisPurchase, IsSandBoxPurchased);
			IAP_GoldUncutDiceViewer.ForceResetCoinsAfterUncutDIcePurchase = true;
        }

        /// <summary>
        /// Closes the waiting message as a failure; nothing is granted.
        /// </summary>
        public void OnPurchaseFailed(string identifier)
        {
            PDelay.StopPurchaseMessage(false);
        }

        /// <summary>
        /// Asks the observer to restore purchases and shows the restore message, which
        /// OnRestoreComplete or OnRestoreFailed later closes.
        /// </summary>
        public void RestorePurchases()
        {
            purchaseObserver.RestorePurchases();
            PDelay.StartRestoreMessage();
        }

        /// <summary>
        /// Closes the restore message as a success.
        /// </summary>
        public void OnRestoreComplete()
        {
            PDelay.StopRestoreMessage(true);
        }

        /// <summary>
        /// Closes the restore message as a failure.
        /// </summary>
        public void OnRestoreFailed()
        {
            PDelay.StopRestoreMessage(false);
        }

        public void UpdateInAppPurchases(float DeltaTime)
        {
        }
	}
}
