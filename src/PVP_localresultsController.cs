/*
 * Sets up and forwards to the trophy dice table shown on the local PVP results screen. SetUpSCreen
 * must run before update or draw, because it creates the table from Player.TrophyDiceCount.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using PrilaTro.PVP_Criticals;

namespace PrilaTro
{
    class PVP_localresultsController
    {
        int NumberOfDiceToDisplay;

        bool Active = false;
        Vector2 trophyDiceOffset;
        TrophyDiceTableController trophyDiceTableController;

        LerpHandler_Float posLerp;
        float offSCreenLocation;


        public PVP_localresultsController()
        {

        }

        public void SetUpSCreen()
        {
            trophyDiceTableController = new TrophyDiceTableController();
            offSCreenLocation = Game1.ReferenceScreenRes.X;
            trophyDiceOffset.X = 0;
            trophyDiceOffset.Y = 0;
            Active = false;

            // Each flag is cleared once read, so a later setup will not see it again. On a failed
            // level the new-item flag is left untouched.
            if (ResultsScreenController.LevelFailed)
            {
                Active = true;
                ResultsScreenController.LevelFailed = false;
            }
            else
            {
                NumberOfDiceToDisplay = Player.TrophyDiceCount;
                if (Player.Player_LocalPVPProgressCounterHasNewItemToAdd)
                {
                    Active = true;
                    Player.Player_LocalPVPProgressCounterHasNewItemToAdd = false;
                }
            }
            // The count is read after the flag handling, so both branches pass the same number to
            // the table.
            NumberOfDiceToDisplay = Player.TrophyDiceCount;
            trophyDiceTableController.SetupTrophyDiceTableController(true, NumberOfDiceToDisplay);

            if (Player.ConsecutivePVPWins > 0)
                Active = true;


        }

        public void UpdatePVPLocalResultsLadder(float DeltaTime)
        {
            trophyDiceTableController.UpdateTrophyDiceTableController(DeltaTime);

        }
        public void DrawPVPlocalresultsLadder(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset)
        {
            // trophyDiceOffset stays at zero after setup; the caller's Offset moves the table.
            trophyDiceTableController.DrawTrophyDiceTableController(pointspritebatch, SpriteSheet, trophyDiceOffset, Offset);

        }
    }
}
