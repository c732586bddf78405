/*
 * Animates the shop train that carries the shopkeeper: SetUp creates the train sprite, two sine
 * oscillators, a position lerp and the ShopKeeperController, and must run before the other
 * methods. Each update recomputes the static TrainPosition from the lerp, the dungeon floor height
 * and the oscillators, then passes it to the shopkeeper so both move together. DrawTrain layers
 * the train, the optional spa car pieces, the shopkeeper, its text box and the screen heading, in
 * that order.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro
{
    class ShopTransitVehicle
    {
        public ShopKeeperController shopkeeperGuy;


        GameObject Train;
        LerpHandler_Float positionLerper;
        SinOscillator sinOscilator;
        SinOscillator sinOscilator2;
        /// <summary>
        /// Static so other code can read where the train is; rewritten on every UpdateTrainPosition
        /// call.
        /// </summary>
        public static Vector2 TrainPosition;

        public ShopTransitVehicle() // Contructor, type stuff here
        {

        }

        /// <summary>
        /// Sets up the train in question!
        /// </summary>
        /// <param name="GameFont">Game font.</param>
        /// <param name="hero"> Curent hero!</param>

        public void SetUp(SpriteFont GameFont, Hero hero)
        {
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.Train_EnterBattle);
            Train = new GameObject();
            Train.DrawRect = new Rectangle(0, 456, 174, 42);
            // Origin at the bottom-right corner of the 174x42 sprite, so TrainPosition marks that
            // corner of the train.
            Train.DrawOrigin = new Vector2(Train.DrawRect.Width, Train.DrawRect.Height);
            sinOscilator = new SinOscillator(true, true, 0.3f, 2);
            sinOscilator2 = new SinOscillator(true, false, 0.333f, 0);
            positionLerper = new LerpHandler_Float();

            positionLerper.SetLerp(true, 800, 0, 0.08f);
            shopkeeperGuy = new ShopKeeperController(hero);
            shopkeeperGuy.SetUpShopKeeperGuy(GameFont);
        }

        /// <summary>
        /// Activates the simple description when we havent purchased anything yet...
        /// </summary>
        /// <param name="GameFont">Game font.</param>
        public void ActivateSimpleDescription(SpriteFont GameFont)
        {
            shopkeeperGuy.ActivateSimpelDescription(GameFont);
        }

        /// <summary>
        /// Updates the train position.
        /// </summary>
        /// <param name="DeltaTime">Delta time.</param>
        /// <param name="MultiTouchTapArray">Multi touch tap array.</param>
        public void UpdateTrainPosition(float DeltaTime, Vector2[] MultiTouchTapArray,Player localplayer)
        {
            Game1.ScreenHeading.UpdateScreenHeader(DeltaTime);
            sinOscilator.UpdateSinOscilation(DeltaTime);
            sinOscilator2.UpdateSinOscilation(DeltaTime);
            positionLerper.UpdateLerpHandler(DeltaTime);
            // The two oscillators' X values are summed and scaled by 15, while Y uses only the
            // first oscillator plus 1; for X values 0.2 and -0.1 the train sits 1.5 units right of
            // the lerp value.
            TrainPosition = new Vector2(positionLerper.Value, ScrollingDungeonController.DungeonFloorHeight) + (new Vector2(sinOscilator.SinOffset.X + sinOscilator2.SinOffset.X, sinOscilator.SinOffset.Y + 1) * new Vector2(15, 1));
            // Called after TrainPosition is set so the shopkeeper follows this frame's position.
            shopkeeperGuy.UpdateShopKeeperGuy(DeltaTime, TrainPosition, MultiTouchTapArray,localplayer);
        }

        /// <summary>
        /// Draws the train.
        /// </summary>
        /// <param name="pointspritebatch">Pointspritebatch.</param>
        /// <param name="DungeonTiles">Dungeon tiles.</param>
        /// <param name="SpriteSheet">Sprite sheet.</param>
        /// <param name="HUDSheet">HU ds heet.</param>
        /// <param name="GameFont">Game font.</param>
        public void DrawTrain(SpriteBatch pointspritebatch, Texture2D DungeonTiles, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, SpaTrainCar spatraincar)
        {
            // Only the train body and the shopkeeper get the spa horizontal offset; the spa car
            // pieces are drawn at TrainPosition alone.
            Train.Draw(pointspritebatch, DungeonTiles, TrainPosition + new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa, 0) , Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale, 0, true);
            if (StaminaSpaController.StaminaSpaTrainCarActive == true && spatraincar != null)
            {
                // Drawn between the train and the shopkeeper so it sits behind the character,
                // while the mask call after the shopkeeper is drawn over it.
                spatraincar.DrawSpaTrainBehindCharacter(pointspritebatch, DungeonTiles, TrainPosition, Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale);
            }
            shopkeeperGuy.DrawShopKeeperGuy(pointspritebatch, SpriteSheet, HUDSheet, GameFont, TrainPosition, new Vector2(StaminaSpaController.HorizontalTraingOffsetForSpa,0));
            if (StaminaSpaController.StaminaSpaTrainCarActive == true && spatraincar != null)
            {
                spatraincar.DrawSpaTrainMaskCharacter(pointspritebatch, DungeonTiles, TrainPosition, Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale);
            }
            shopkeeperGuy.DrawShopGuyTextBox(GameFont, pointspritebatch, HUDSheet);
            Game1.ScreenHeading.DrawScreenHeader(pointspritebatch, GameFont, HUDSheet);
        }
    }
}
