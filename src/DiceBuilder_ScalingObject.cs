/*
 * Clones another object's position, sprite rectangle and colours into a centred sprite. The sprite
 * grows from zero scale while its alpha fades, and it stops updating once fully faded.
 * SetUpForNewScaleParty must run before updating, because it creates the lerper.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
   class DiceBuilder_ScalingObject:GameObject
        {

       LerpHandler_Float dicescaleLerper;
       public DiceBuilder_ScalingObject(GameObject unlockeddice)
       {
           vLocation = unlockeddice.vLocation;
           DrawRect = unlockeddice.DrawRect;
           SetAllColours(unlockeddice.fRed, unlockeddice.fGreen, unlockeddice.fBlue);
           SetDrawOriginToCentre();
       }
       public void SetUpForNewScaleParty(float SpawnGap)
       {
           scale = 0;
           float Duration = 0.5f;
           // Gaps up to 0.35 s keep a 0.5 s fade, and longer gaps stretch it; for example, a gap
           // of 0.4 gives 0.6 s.
           if (SpawnGap > 0.35f)
           {
               Duration = SpawnGap * 1.5f;
           }
           SetAlpha(false, Duration, 0.3f, 0f);
           dicescaleLerper = new LerpHandler_Float();
           dicescaleLerper.SetLerp(true, 40, 0, 1f); 
       }
       public void UpdateDiceBuilder_ScalingObject(float DeltaTime)
       {
           // At zero alpha the lerp stops advancing, and the scale stays where it was.
           if (fAlpha > 0)
           {
               UpdateColours(DeltaTime);
               dicescaleLerper.UpdateLerpHandler(DeltaTime);
               this.scale = dicescaleLerper.Value;
           }
       }
       public void DrawDiceBuilder_ScalingObject(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset)
       {

           Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0, true);
       }
    }
}
