/*
 * Runs the after-battle "dice stolen" step. A gold message moves by a float lerp, and once that
 * lerp reaches its target the controller spawns the stolen dice as loot at the dying monster's
 * spot and tells the caller it may move on. SetUpNewStolenDiceController must run before
 * UpdateStolenTrophyDice, LerpOff or DrawStolenTrophyDice, because it creates the message they all
 * use. The count shown and the count spawned both come from the same two PVP_GameManager fields.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;


namespace PrilaTro
{
    class StolenDiceController
    {
        bool DiceHaveBeenGiven;
        TrophyDiceMessage TrophyMessage;
        bool Exiting;
        bool DiceSpawned;
        public StolenDiceController()
        {

        }

        /// <summary>
        /// Shared by every controller; SetUpNewStolenDiceController sets its loot type to
        /// TrophyDice each time, and the spawn call passes it along.
        /// </summary>
        static LootObject lob = new LootObject();
        public void SetUpNewStolenDiceController(Game1 game1instance)
        {
            Vector2 TrophyLerpPosition = Vector2.Zero;

            lob.loottype = LootType.TrophyDice;

      
            TrophyMessage = new TrophyDiceMessage();
            TrophyMessage.SetUpTrophyDiceMessage();
            // Clearing this re-arms the one-time spawn for a new sequence.
            DiceSpawned = false;
        }

        /// <summary>
        /// Restarts the message lerp with new end points, which also moves the text, since it is
        /// drawn at 200 + lerper.Value.
        /// </summary>
        public void LerpOff()
        { TrophyMessage.lerper.SetLerp(false, -600, 0,1); }

        /// <summary>
        /// Returns true on every frame from the moment the message lerp has arrived, so the caller
        /// can leave; the dice spawn only on the first such frame.
        /// </summary>
        public bool UpdateStolenTrophyDice(float DeltaTime, SmartObject[] monsters, Game1 game1instance)
        {
            //once the capture dice transition  has completed , we can travel to the finish screen.
            bool RequestLastVisit = false;
            // Exiting is set here on each call, so the branch below depends only on the lerp
            // having arrived.
            Exiting = true;

            TrophyMessage.dUpdateTrophyDiceMessage(DeltaTime);

            if (Exiting)//we need to make sure the finish screen is visited after the whole after battle sequence
            {
                if ( TrophyMessage.lerper.Value == TrophyMessage.lerper.TargetValue)
                {
                    RequestLastVisit = true;
                    Vector2 DiceLocation = Vector2.Zero;
                    if (!DiceSpawned)
                    {
                        // If several Monsters are dying, the last one in the array sets the spot;
                        // with none, the dice spawn at Vector2.Zero.
                        for (int i = 0; i < monsters.Length; i++)
                        {
                            if (monsters[i].battledata.Dying)
                            {
                                if (monsters[i] is Monster)
                                {
                                    DiceLocation = monsters[i].vLocation;
                                }

                            }
                        }

                        // The spawn and the message both use
                        // OponentVulnerableDice, both plus the same bonus.
                        game1instance.SpawnGameCoinsWithValues(PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow, DiceLocation, lob);
                        // Stops later frames, which still return true, from spawning the dice
                        // again.
                        DiceSpawned = true;

                    }
                }
            }



            return RequestLastVisit;
        }

        public void DrawStolenTrophyDice(SpriteBatch pointspritebatch,  SpriteFont GameFont, Texture2D SpriteSheet)
        {


            TrophyMessage.DrawTrophyDiceMessage(pointspritebatch, SpriteSheet, GameFont);



        }

    }

    class TrophyDiceMessage
    {

        public LerpHandler_Float lerper;
        float offscreenpositipon = -600;
        public TrophyDiceMessage()
        {

        }
        public void SetUpTrophyDiceMessage()
        {
            lerper = new LerpHandler_Float();
            // Draw places the text at Y = 200 + lerper.Value, so a value of 0 gives Y 200 and the
            // offscreen value of -600 gives Y -400, above the screen.
            lerper.SetLerp(true, 0, offscreenpositipon, 2.5f);
        }
        public void dUpdateTrophyDiceMessage(float DeltaTime)
        {

            lerper.UpdateLerpHandler(DeltaTime);

        }
        public void DrawTrophyDiceMessage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {

            TextFunctions.DrawJustifiedText(string.Empty + (PVP_GameManager.OponentVulnerableDice + PVP_GameManager.PVP_BonusDIceStakeIfOpponentTooLow) +  AllGameText.TrophyDiceMsg_Stolen, 6f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, 200 + lerper.Value), Color.Goldenrod, 1f, GameFont, pointspritebatch, true, true);



        }
    }
}
