/*
 * Cycles a line of player statistics through pages 0 to 3, fading each page out and the next one
 * in. SetUpStatsViewer picks a starting page and resets the timer, so it must run first.
 * UpdateStatsViewer holds a page for StatsPageHoldTime seconds, starts a fade out, and moves to
 * the next page once fAlpha reaches 0. DrawStatsPage then renders the current page's rows at the
 * current fAlpha.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
class StatsCycler : GameObject
{
    float StatsTimer;
    int StatsMode;
    bool Fadingfornextpage;
    float StatsPageHoldTime = 3f;
    /// <summary>
    /// The wrap test in UpdateStatsViewer uses "greater than StatPages", so cycling reaches page 3
    /// as well, matching the four branches in DrawStatsPage.
    /// </summary>
    int StatPages = 3;

    float blendTime = 0.3f;


    public StatsCycler()
    {

    }


    public void SetUpStatsViewer()
    {
        StatsMode = Game1.Rnd.Next(0, StatPages);
        StatsTimer = 0;
        Fadingfornextpage = false;
    }
    
    
    /// <summary>
    /// Does nothing while the optional Lerp_OffsetManager is still mid-lerp, so the pages freeze
    /// while the screen pans. The hold timer runs only while no fade is in progress, and the page
    /// changes only when fAlpha reads exactly 0.
    /// </summary>
    public void UpdateStatsViewer(float DeltaTime,Lerp_OffsetManager panon =null)
    {
        bool progress = true;

        if(panon != null)
        {
            if (!panon.IsLerpComplete())
            {
                progress = false;
            }
        }

        if (progress)
        {
            UpdateColours(DeltaTime);
            if (Fadingfornextpage)
            {

                if (fAlpha == 0)
                {
                    Fadingfornextpage = false;
                    // Starts the fade back in, and the next page's hold time counts from zero.
                    SetAlpha(true, blendTime, 0, 1f);
                    StatsTimer = 0;
                    // Example: from page 3, StatsMode becomes 4, which exceeds StatPages and wraps
                    // to 0.
                    StatsMode++;
                    if (StatsMode > StatPages)
                    {
                        StatsMode = 0;
                    }
                }

            }
            else
            {

                StatsTimer += DeltaTime;
                if (StatsTimer > StatsPageHoldTime)
                {
                    if (!Fadingfornextpage)
                    {
                        Fadingfornextpage = true;
                        SetAlpha(true, blendTime, 0, 0);
                    }
                }
            }
        }
        
    }
    
    /// <summary>
    /// Rows start at half the reference width and Y 650, then step 30 pixels down. Each page draws
    /// three rows except page 3, which draws two. Values come from static Player fields, except
    /// page 1, which reads localplayer.
    /// </summary>
    public void DrawStatsPage(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Vector2 Offset, Player localplayer)
    {
        Vector2 startpos = new Vector2(Game1.ReferenceScreenRes.X * (0.5f), 650) + Offset;

        Vector2 shiftperrow = new Vector2(0, 30);
        int text = 0;
        if (StatsMode == 0)
        {
            TextFunctions.DrawJustifiedText(AllGameText.Stats_LevelsPlayed + Player.LevelsPlayed, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch,false,true);
            text++;
            TextFunctions.DrawJustifiedText(AllGameText.Stats_MonstersSeen + Player.MonstersSeen, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);

            text++;
            TextFunctions.DrawJustifiedText(AllGameText.Stats_TotalMonstersCaptured + Player.MonstersCaught_AllTimeCount, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
        }
        else if (StatsMode == 1)
        {
            TextFunctions.DrawJustifiedText(AllGameText.Stats_DiceRolled + localplayer.Stat_TotalDiceRolled, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
            TextFunctions.DrawJustifiedText(AllGameText.Stats_TotalDeaths + localplayer.Stat_TimesDied, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
            TextFunctions.DrawJustifiedText(AllGameText.Stats_TotalEnemiesDefeated + localplayer.Stat_TotalEnemiesKilled, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
        }
        else if (StatsMode == 2)
        {
            TextFunctions.DrawJustifiedText(AllGameText.Stats_TotalUniqueDaysLogin + Player.Stat_UniqueDaysLoggedIn, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
            TextFunctions.DrawJustifiedText(AllGameText.Stats_TotalMultiplayerMatchesWon + Player.Stat_AllTime_MultiplayerGamesWon, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
            TextFunctions.DrawJustifiedText(AllGameText.Stats_TotalMultiplayerMatchesLost + Player.Stat_AllTime_MultiplayerGamesLost, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;


        }
        else if (StatsMode == 3)
        {
            TextFunctions.DrawJustifiedText(AllGameText.Stats_HighestAttackValueRolled + Player.Stat_HighestAttackValue, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
            TextFunctions.DrawJustifiedText(AllGameText.Stats_UniqueMinsters + Player.UniqueMonstersCaught, 3f, startpos + (shiftperrow * text), Game1.SecondaryTextClr, fAlpha, GameFont, pointspritebatch, false, true);
            text++;
        }


    }

    
}
}
