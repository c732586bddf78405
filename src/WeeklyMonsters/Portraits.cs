/*
 * Draws a hero portrait and a horizontally mirrored monster hunter portrait. Each portrait moves
 * sideways by a shared lerp plus its own extra lerp. The constructor sizes both portraits from the
 * screen ratio and starts the shared lerp. The other public methods restart lerps for the
 * connection, the two hunt stages and the exit. UpdatePortraits must run each frame for those
 * values to advance, and drawing adds them to each portrait's base X.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro.WeeklyMonsters
{
    class Portraits
    {
            GameObject HeroPortrait, MonsterHunterPortrait;
            LerpHandler_Float fulllerper, ExtraHeroLerper, ExtraHunterLerper;
    public Portraits(Hero hero)
        {
            // A scale of 10 times the screen reduction ratio's Y, shared by both portraits.
            float DefaultScale = 10 * Game1.ScreenRationReductionMultiplier.Y;

            MonsterHunterPortrait = new GameObject();
            MonsterHunterPortrait.scale = DefaultScale;
            MonsterHunterPortrait.DrawRect = CharacterRectangles.GetWeeklyHunterRect();
            MonsterHunterPortrait.SetDrawOriginToCentre();
            // A bottom-centre origin makes vLocation the point where the portrait's base stands.
            MonsterHunterPortrait.DrawOrigin.Y = MonsterHunterPortrait.DrawRect.Height;
            MonsterHunterPortrait.vLocation = new Vector2(450, 650);

            HeroPortrait = new GameObject();
            HeroPortrait.scale = DefaultScale;
            // The hero portrait takes the given hero's sprite rectangle at construction.
            HeroPortrait.DrawRect = hero.DrawRect;
            HeroPortrait.SetDrawOriginToCentre();
            HeroPortrait.DrawOrigin.Y = HeroPortrait.DrawRect.Height;
            HeroPortrait.vLocation = new Vector2(250, 650);
            fulllerper = new LerpHandler_Float();
            fulllerper.SetLerp(true, 0, -1024, 3f);

            ExtraHeroLerper = new LerpHandler_Float();
            ExtraHunterLerper = new LerpHandler_Float();
        }
        public void UpdatePortraits(float DeltaTime)
        {
 	
            fulllerper.UpdateLerpHandler(DeltaTime);
            ExtraHunterLerper.UpdateLerpHandler(DeltaTime);
            ExtraHeroLerper.UpdateLerpHandler(DeltaTime);
            
        }
        /// <summary>
        /// Gives the hero and the hunter different extra lerp settings, so the two portraits shift
        /// by different amounts.
        /// </summary>
        public void ConnectionMade()
        {

            ExtraHeroLerper.SetLerp(false, 20, 0, 2);
            ExtraHunterLerper.SetLerp(false, 90, 0, 2);
        }
        public void Exit()
        {
            fulllerper.SetLerp(false, -1204, 0, 3);
        }
        public void GoHunt()
        {
            ExtraHeroLerper.SetLerp(false, -1024, 0, 3);
            ExtraHunterLerper.SetLerp(false, -200, 0, 2);
        }
        public void GoHuntStage1()
        {
            ExtraHeroLerper.SetLerp(false, -5, 0, 2);
            ExtraHunterLerper.SetLerp(false, 40, 0, 2);
        }
        public void DrawPortraits(Microsoft.Xna.Framework.Graphics.SpriteBatch pointspritebatchtoplayer, Microsoft.Xna.Framework.Graphics.Texture2D SpriteSheet)
        {
            // A negative X scale mirrors the hunter, and its Y scale is multiplied by the upward
            // screen ratio. The hero is drawn with one uniform scale.
            MonsterHunterPortrait.Draw(pointspritebatchtoplayer, SpriteSheet, MonsterHunterPortrait.vLocation + new Vector2(fulllerper.Value + ExtraHunterLerper.Value, 0), new Vector2(-1 * MonsterHunterPortrait.scale, MonsterHunterPortrait.scale * Game1.ScreenRatioUpwardsMultiplier.Y), 0, true, MonsterHunterPortrait.DrawRect, MonsterHunterPortrait.fAlpha, MonsterHunterPortrait.GetColour());
            HeroPortrait.Draw(pointspritebatchtoplayer, SpriteSheet, HeroPortrait.vLocation + new Vector2(fulllerper.Value + ExtraHeroLerper.Value, 0), HeroPortrait.scale, 0, true);
        }
        
    }
}
