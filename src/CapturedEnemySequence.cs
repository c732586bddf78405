using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// The moment after a monster is captured: the camera holds on it while light rays turn behind
    /// it and its name shows above it, then the monster fades from the room. A monster that did not
    /// fit in the hero's back-up slots gets grey rays.
    /// </summary>
    class CapturedEnemySequence
    {
        const float SequenceTime = 2.5f;
        const float RaySpinSpeed = 0.8f;

        Monster CapturedMonster;
        bool InBackUpSlot;
        float Timer;
        GameObject Rays = new GameObject();
        public bool SequenceComplete;

        public void SetUpNewCaptureSequence(Monster monster, float ZoomToValue, bool MonsterCapturedInBackUpSlot, Player localplayer, int SelectedLocalPlayerID)
        {
            CapturedMonster = monster;
            InBackUpSlot = MonsterCapturedInBackUpSlot;
            Timer = 0;
            SequenceComplete = false;

            Rays.DrawRect = DiceShard.LightRays01;
            Rays.SetDrawOriginToCentre();
            Rays.scale = ZoomToValue * 2f;
            Rays.SetColoursToXNAColours(false, InBackUpSlot ? Color.Goldenrod : Color.Gray);
            Rays.SetAlpha(false, 0f, 0f, 0f);
            Rays.SetAlpha(true, 0.5f, 0f, 0.8f);

            if (CapturedMonster != null)
            {
                CapturedMonster.HasBeenCaught = true;
            }
        }

        /// <summary>
        /// True once the sequence has played out; the monster then fades away.
        /// </summary>
        public bool UpdateCapturedEnemySequence(float DeltaTime)
        {
            Timer += DeltaTime;
            Rays.Rotation += DeltaTime * RaySpinSpeed;
            Rays.UpdateColours(DeltaTime);

            if (!SequenceComplete && Timer >= SequenceTime)
            {
                SequenceComplete = true;
                Rays.SetAlpha(true, 0.3f, Rays.fAlpha, 0f);
                if (CapturedMonster != null)
                {
                    CapturedMonster.SetAlpha(true, 0.3f, CapturedMonster.fAlpha, 0f);
                }
            }
            return SequenceComplete;
        }

        public void DrawCapturedEnemySequence(SpriteBatch pointspritebatchtoplayer, SpriteBatch blendbatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (CapturedMonster == null)
            {
                return;
            }

            Vector2 centre = Game1.TranslateLocationToWorldOffsetandScale(CapturedMonster.vLocation - new Vector2(0, CapturedMonster.DrawRect.Height * CapturedMonster.scale * 0.5f));
            Rays.Draw(blendbatch, SpriteSheet, centre, Rays.scale, Rays.Rotation, true, Rays.DrawRect, Rays.fAlpha, Rays.GetColour());

            if (!SequenceComplete && !string.IsNullOrEmpty(CapturedMonster.CharacterName))
            {
                TextFunctions.DrawJustifiedText(CapturedMonster.CharacterName, 6f, new Vector2(Game1.ReferenceScreenRes.X * 0.5f, Game1.ReferenceScreenRes.Y * 0.2f), Color.Goldenrod, Rays.fAlpha, GameFont, pointspritebatchtoplayer, true, true);
            }
        }
    }
}
