/*
 * Holds three lines of reveal-screen text and slides them vertically with a float lerp. A monster
 * reveal names the world map zone where the monster can be found; a hero reveal names the hero as
 * ready for battle.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro.Pokemans_revealScreen
{
    class LocationText
    {

        string StringTodraw1;
        string StringtoDraw2;
        string StringToDraw3;

        LerpHandler_Float lerper;

        /// <summary>
        /// For monsters, MonsterIndex goes straight to GetzoneandLevel, and the controller passes a
        /// level index here rather than a monster ID. Only the zone is kept; the level and the
        /// rare-drop flag are discarded.
        /// </summary>
        public LocationText(int MonsterIndex, bool IsMonster = true)
        {
            lerper = new LerpHandler_Float();
            lerper.SetLerp(true, 0, 500, 3);


            if (IsMonster)
            {
                int level;
                WorldMapZone wminfo;
                bool droprare;



                GetMonsterLocations.GetzoneandLevel(MonsterIndex, out wminfo, out level, out droprare);


                StringTodraw1 = AllGameText.LocationText_Search;
                StringtoDraw2 = WorldMap.GetWorldMapZoneToString(wminfo);
                StringToDraw3 = AllGameText.LocationText_FindMonster;
            }
            else
            {
                StringTodraw1 = AllGameText.LocationText_The + HeroData.herodataarray[MonsterIndex].Heroname;
                StringtoDraw2 = AllGameText.LocationText_IsReady;
                StringToDraw3 = AllGameText.LocationText_ForBattle;

            }





        }


        public void BegineLerpOff()
        {
            // Restarts the lerp with new arguments. Because Value is added to every line's Y, this
            // moves all three lines together.
            lerper.SetLerp(false, 5000, 0, 3);

        }

        public void UpdateNewMonstersText(float DeltaTime)
        {

            lerper.UpdateLerpHandler(DeltaTime);

        }

        public void DrawNewMonsterLocationText(SpriteBatch pointspritebatch, SpriteFont GameFont)
        {

            // The lines sit 50 units apart, at Y 630, 680 and 730, each shifted by the current
            // lerp value.
            TextFunctions.DrawJustifiedText(StringTodraw1, 5, new Vector2(512, 630 + lerper.Value), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(StringtoDraw2, 5, new Vector2(512, 680 + lerper.Value), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true);
            TextFunctions.DrawJustifiedText(StringToDraw3, 5, new Vector2(512, 730 + lerper.Value), new Color(1, 1, 0), 1, GameFont, pointspritebatch, true, true);

        }



    }
}
