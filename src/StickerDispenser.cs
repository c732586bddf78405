/*
 * Places a capsule dispenser whose tier and sprite depend on the current room, and waits for the
 * player to tap it. A tap starts the sticker reveal, zooms the camera and fades out the prompt
 * text. After the prompt has faded, the draw step shows a sliding "new sticker found" block with
 * the monster's name. Each frame the caller passes in taps, time and whether the camera has zoomed
 * out. In return it gets whether this frame's tap opened the capsule and whether the reveal is
 * ready for zoom-out.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Audio;
using PrilaTro.RiskyTower;
using PrilaTro.AutoHint;
using PrilaTro.TipScreen;
using PrilaTro.TimedRewards.MonsterTraps;

namespace PrilaTro
{
    class StickerDispenser :AnimatedGameObject
    {
        float AlphaForText;
        LerpHandler_Float lerperformonstername;
        float MonsterNameAlpha;
        Dispensertype dispensertype;
        StickerItemForReveal stickeritem;
        bool PlayerHasOpenedBall;
        public StickerDispenser()
        {
            lerperformonstername = new LerpHandler_Float();
            // This lerp drives the horizontal slide of the monster-name block in
            // DrawStickerDispenser. It only advances once the reveal is far enough along.
            lerperformonstername.SetLerp(true,0,-900,3f);

            MonsterNameAlpha = 1;
            AlphaForText = 1;
            PlayerHasOpenedBall = false;
            // The room bands are checked in order, and each holds 10 rooms. For example, room 25
            // fails the first two checks and passes "< 32", which gives Silver_2. Room 42 and
            // above gives Diamond_4.
            if (Game1.CurrentRoom < 12)
            {
                dispensertype = Dispensertype.Red_0;
                DrawRect = new Rectangle(952, 859, 15, 23);
            }
            else if (Game1.CurrentRoom < 22)
            {
                 dispensertype = Dispensertype.Bronze_1;
                 DrawRect = new Rectangle(952, 883, 15, 23);
            }
            else if (Game1.CurrentRoom < 32)
            {
                 dispensertype = Dispensertype.Silver_2;
                DrawRect = new Rectangle(968, 879, 15, 27);
            }
            else if (Game1.CurrentRoom < 42)
            {
                 dispensertype = Dispensertype.Gold_3;
                 DrawRect = new Rectangle(984, 875, 15, 31);
            }
            else
            {
                 dispensertype = Dispensertype.Diamond_4;
                 DrawRect = new Rectangle(1000, 879, 15, 27);
            }
            SetDrawOriginToCentre();
            // Putting the origin at the bottom centre makes vLocation the base of the machine.
            // Sprites of different heights therefore all stand on the same point.
            DrawOrigin.Y = DrawRect.Height;
            scale = Game1.PixelScale;
            vLocation = new Vector2(512,0);
            // The reveal item is created now, but it only starts when ActivateSticker runs on a
            // tap.
            stickeritem = new StickerItemForReveal(dispensertype, vLocation);
        }

        public bool UpdateStickerDispenser(Vector2[] MultiTouchTapArray, float DeltaTime,out bool ReadyForZoomOut, bool CameraHasZoomedOut)
        {
            bool Tapped = false;
            ReadyForZoomOut = false;
            if (PlayerHasOpenedBall == false)
            {
                // Entries with a negative X are skipped. Once one tap hits, the rest are ignored.
                for (int i = 0; i < MultiTouchTapArray.Length; i++)
                {
                    if (MultiTouchTapArray[i].X >= 0 && Tapped == false)
                    {
                        // The hit box is centred half a sprite height above the base, which is the
                        // middle of the sprite. It is enlarged by 1.2 so taps near the edge still
                        // count.
                        Tapped = MathStuff.CheckPointCollision(true, vLocation- new Vector2(0, DrawRect.Height * 0.5f*scale)* 1.2f, scale*1.2f, DrawRect.Width, DrawRect.Height, Game1.TranslateInputToWorldOffsetandScale(MultiTouchTapArray[i]));
                    }
                }
            }
            else
            {//fade out text now we have open the box
                // The fade rate is 2 per second, so the prompt takes 0.5 seconds to clear from
                // full alpha.
                if (AlphaForText > 0)
                {
                    AlphaForText -= DeltaTime * 2;
                    if (AlphaForText < 0)
                    {
                        AlphaForText = 0;
                    }
                }
            }

            if (Tapped)
            {
                stickeritem.ActivateSticker(vLocation);
      
                PlayerHasOpenedBall = true;
                 // Sets the camera's target zoom. Tapped is only set before PlayerHasOpenedBall
                 // becomes true, so this runs on one frame only.
                 Game1.TargetWorldOriginandScale.Z = 0.7f;
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Select);
            }

            // The reveal updates every frame, including before the tap, and its result is passed
            // straight out to the caller.
            ReadyForZoomOut = stickeritem.UpdateStickerReveal(DeltaTime);

            // The name slide starts once the reveal state's numeric value passes 2, or once the
            // reveal reports it is ready for zoom-out.
            if ((int)stickeritem.revealstate >2|| ReadyForZoomOut)
            {
                lerperformonstername.UpdateLerpHandler(DeltaTime);
            }
            // The name fades at the same 2-per-second rate as the prompt, taking 0.5 seconds.
            if(CameraHasZoomedOut)
            {
                stickeritem.CheckForStickerFade(CameraHasZoomedOut);
                if (MonsterNameAlpha > 0)
                {
                    MonsterNameAlpha -= DeltaTime * 2;
                    if (MonsterNameAlpha < 0)
                    {
                        MonsterNameAlpha = 0;
                    }
                }
            }

            return Tapped;
        }

        public void DrawStickerDispenser(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, SpriteBatch pointspritebatchtoplayer)
        {
            WorldOffsetDraw(pointspritebatch, SpriteSheet);
            stickeritem.DrawStickerReveal(pointspritebatch, SpriteSheet);
            float OffsetMultipier = 1;

            bool reverseleftjsustification = true;
           
            // When the platform is on the right, the text offset flips sign so the prompt sits on
            // the other side of the machine. Left justification is also no longer reversed.
            if (RiskyTower.Tower.UsingPlatformOnTheRight)
            {
                reverseleftjsustification = false;
                OffsetMultipier = -1;
            }
            Vector2 textpos = Game1.TranslateLocationToWorldOffsetandScale(vLocation + new Vector2(-DrawRect.Width * 0.6f * scale * OffsetMultipier, -DrawRect.Height * 0.85f * scale));
            // The prompt and the found block never draw together. The found block waits until
            // AlphaForText has fully reached zero.
            if (AlphaForText > 0)
            {
                TextFunctions.DrawTextWithDropShadow(AllGameText.StickerDispenser_TapCapsuleMachine, 3f, textpos, Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * AlphaForText, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, reverseleftjsustification);
                TextFunctions.DrawTextWithDropShadow(AllGameText.StickerDispenser_PrizeSticker, 3f, textpos + new Vector2(0, 30), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * AlphaForText, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, reverseleftjsustification);
            }
            else if (PlayerHasOpenedBall)
            {
                // The count is read before any addition. The line below shows one more than the
                // count held now.
                int amounintankonstickercheck = localplayer.MonsterStickersCollected[stickeritem.StickerIDFound];
                // The same lerp value is added on the left (from 200) and subtracted on the right
                // (from 824), so the block slides the same distance on either side.
                float positionX = 200 + lerperformonstername.Value;
                if (RiskyTower.Tower.UsingPlatformOnTheRight)
                {
                    positionX = 824 - lerperformonstername.Value;
                }
                TextFunctions.DrawJustifiedText(AllGameText.StickerDispenser_New, 6f, new Vector2(positionX, 110), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(AllGameText.StickerDispenser_Sticker, 6f, new Vector2(positionX, 180), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText(AllGameText.StickerDispenser_Found, 6f, new Vector2(positionX, 250), Color.Goldenrod, CharacterSelect.MidFlashingForSelect.fRed * MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                TextFunctions.DrawJustifiedText("" + MonsterData.monstersdataobjects[stickeritem.StickerIDFound].Name, 4.5f, new Vector2(positionX, 340), Color.White, MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);

                // The "now held" line only appears when at least one copy is already counted. For
                // example, holding 2 shows "3" with the held text, and holding 0 shows no line.
                if (localplayer.MonsterStickersCollected[stickeritem.StickerIDFound] > 0)
                {
                    TextFunctions.DrawJustifiedText("" + (amounintankonstickercheck+1) +AllGameText.StickerDispenser_NowHeld, 3f, new Vector2(positionX, 420), Color.Goldenrod, MonsterNameAlpha, GameFont, pointspritebatchtoplayer, true, true);
                }
            }
        }
    }
}
