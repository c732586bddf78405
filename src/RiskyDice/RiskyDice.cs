/*
 * Animates one die token: it falls from the top edge onto a given spot and bounces there, and when
 * a one is rolled it is flung sideways and upward until it drops below the screen.
 * RiskyDiceController creates each die and calls CreateDrop once before any update or draw. The
 * die reads the controller's shared count to decide its tint.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro.RiskyDice
{
    class RiskyDice : GameObject 
    {
        VerticalBounceController bouncer;

        public RiskyDice()
        { 
            DrawRect = new Rectangle(743, 50, 10, 11);
            SetDrawOriginToCentre();
            // Putting the origin on the sprite's bottom edge makes vLocation the point where the
            // die rests.
            DrawOrigin.Y = DrawRect.Height; //dice bottom half padding 
            scale = 2;

        }

        public void CreateDrop(Vector2 TargetLocation)
        {
            bouncer = new VerticalBounceController();
            // The bouncer starts at -TargetLocation.Y, so the drawn point vLocation + Position
            // begins at screen Y 0 and falls toward the target with a downward speed of 220.
            bouncer.SetUp_DropItem(2, 3, 1, new Vector2(0, -TargetLocation.Y ), new Vector2(0, 220), 0.2f, 0, 0);
            vLocation = TargetLocation;


            // The count still holds this die's index here, because the controller increments it
            // after CreateDrop; indices 4, 9, 14 and so on (the 5th, 10th and 15th die) are tinted
            // yellow.
            if ((RiskyDiceController.NumberOFRiskyDice + 1 )% 5 == 0 && RiskyDiceController.NumberOFRiskyDice != 0 )
            {
                SetAllColours(1f, 1f, 0.3f);
            }

            bActive = true;
        }

        public void RolledOne()
        {
            // A floor far below lets the die fall past its resting spot instead of bouncing on it
            // again.
            bouncer.SetFlootHeight(2000);

            Vector2 sideBounceVelocity = new Vector2(Game1.Rnd.Next(150,350), Game1.Rnd.Next(-150,-80));
            bouncer.SetUp_DropItem(1, 1, 1, bouncer.Position, sideBounceVelocity, 0, 0,0);
        }

        public void UpdateDrop(float DeltaTime)
        {
            if (bActive)
            {bouncer.UpdateBouncer(DeltaTime);
                UpdateColours(DeltaTime);
                // Once its screen Y passes 800 the die is retired and is no longer updated or
                // drawn.
                if (vLocation.Y + bouncer.Position.Y > 800) { bActive = false; }
            }
        }

        public void DrawRiskyDice(SpriteBatch pointspritebatch, Texture2D SpriteSheet)
        {
            if(bActive)
            Draw(pointspritebatch, SpriteSheet, vLocation + bouncer.Position ,scale,0,true);
        }
    }
}
