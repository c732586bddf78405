/*
 * Shows a reminder screen with a message box and a large character sprite, both chosen by whether
 * the architect's office exists, and reports a tap to leave. The constructor picks the text and
 * sprite. The update watches for taps and starts the character's slide, and the draw method places
 * the character with the slide offset.
 */
using System;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;

namespace PrilaTro.Quests.QuestResults
{
    class UnlockTheArchitectScreen
    {
        Boolean ArchitectIsBuilt;
        GameObject Character;
        LerpHandler_Float lerper;
        Boolean Exiting;
        float Timer;
        TutorialBox tutbox;
        public UnlockTheArchitectScreen(Boolean _ArchitectIsBuilt, SpriteFont GameFont)
        {
            Exiting = false;
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 1024, 3);
   

            ArchitectIsBuilt = _ArchitectIsBuilt;
            Character = new GameObject();

            

            string MessageToDisplay = TransitionalText.ArchitectIsBuiltQuestScreen;


            // Three cases: when built, the architect sprite shows with the built text. When not
            // built and the office construction level is 0, the found text is used; any other
            // level uses the not-built text. Both of the last two use the quest character.
            if (ArchitectIsBuilt)
            {
                Character.DrawRect = CharacterRectangles.Architect;
            }
            else
            {
                if (Player.BuildingConstructionLevel[(int)PrilaTro.Overworld.BuildingRevealManager.GetPieceTypeToInt(PrilaTro.Overworld.MapPieceTypes.MapPieceType.Structure_HomeVillage_ArchitectsOffice)] == 0)
                {
                    MessageToDisplay = TransitionalText.ArchitectIsNotBuiltButFoundQuestScreen; 
                    Character.DrawRect = CharacterRectangles.QuestFreedomFighter;
                 
                }
                else
                {
                    Character.DrawRect = CharacterRectangles.QuestFreedomFighter;
                    MessageToDisplay = TransitionalText.ArchitectIsNotBuiltQuestScreen;
                }
            }
            Character.scale = 12;
            Character.vLocation = new Vector2(900, 700);
            Timer = 0;

            Character.SetDrawOriginToCentre();
            // The origin moves to the sprite's bottom centre, so vLocation (900, 700) is where the
            // character's base stands.
            Character.DrawOrigin.Y = Character.DrawRect.Height;

            tutbox = new TutorialBox();
            tutbox.SetUpTutorial(MessageToDisplay, GameFont, ActiveTutorialMode.None, true, new Vector2(200, 200), "ZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZZ", 3, false);


            tutbox.paragraph.ff_frame.SetForQuest(0);




        }
        public bool UpdateUnlockArchitectSCreen(float DeltaTime, Vector2[] MultiTouchTapArray)
        {
            bool Returncondition = false;

            Timer += DeltaTime;


            // Taps count only after more than 0.3 of accumulated time. An X of 0 or more marks a
            // live tap, so slots with negative X are ignored, and one live tap is enough.
            if (!Exiting && Timer > 0.3f)
            {
                for (int d = 0; d < MultiTouchTapArray.Length; d++)
                {
                    if (MultiTouchTapArray[d].X >= 0)
                    {
                        Returncondition = true;
                    }
                }
            }

            // A tap starts the slide toward 0, and the method returns true on that frame.
            if (Returncondition)
            {
                lerper.SetLerp(false, 1024, 0, 3);
            }
            lerper.UpdateLerpHandler(DeltaTime);


            tutbox.UpdateTutorialBox(DeltaTime);
            return Returncondition;
        }
        public void DrawArchitectsScreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Texture2D HUDSheet)
        {
            tutbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            // The slide offset is added to Y, moving the character vertically.
            Character.Draw(pointspritebatch, SpriteSheet, Character.vLocation + new Vector2(0, lerper.Value), Character.scale, 0, true);
        }


    }
}
