using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    /// <summary>
    /// A row of the unlocked heroes' portraits in the hunting grounds lobby; tapping one picks
    /// that hero for the next battle. The picked hero stands larger and in full colour.
    /// </summary>
    class CharacterQuickSelect
    {
        List<int> HeroIDs;
        List<GameObject> Portraits;
        const float Spacing = 90;
        static Vector2 FirstPortrait = new Vector2(80, 140);

        public CharacterQuickSelect()
        {
            HeroIDs = new List<int>();
            Portraits = new List<GameObject>();
        }

        public void SetUpQuickSelect(Player localplayer, int SelectedLocalPlayerID)
        {
            HeroIDs.Clear();
            Portraits.Clear();
            for (int i = 0; i < localplayer.heroes.Length && i < Game1.TotalNumberOfHeroes; i++)
            {
                if (localplayer.heroes[i].IsUnlocked)
                {
                    GameObject portrait = new GameObject();
                    portrait.DrawRect = localplayer.heroes[i].DrawRect;
                    portrait.SetDrawOriginToCentre();
                    portrait.vLocation = FirstPortrait + new Vector2(Spacing * HeroIDs.Count, 0);
                    HeroIDs.Add(i);
                    Portraits.Add(portrait);
                }
            }
        }

        /// <summary>
        /// True when a tap picks a hero other than the one already picked; selectedHeroID then
        /// holds the new hero.
        /// </summary>
        public bool UpdateCharacterSelect(float DeltaTime, Vector2[] MultiTouchTapArray, ref int selectedHeroID)
        {
            for (int i = 0; i < Portraits.Count; i++)
            {
                Portraits[i].UpdateColours(DeltaTime);
                if (MultiTouchTapArray[0].X >= 0 && HeroIDs[i] != selectedHeroID &&
                    MathStuff.CheckPointCollision(true, Portraits[i].vLocation, 4, Portraits[i].DrawRect.Width, Portraits[i].DrawRect.Height, MultiTouchTapArray[0]))
                {
                    selectedHeroID = HeroIDs[i];
                    return true;
                }
            }
            return false;
        }

        public void DrawCharacterQuickSelect(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont, Player localplayer, int SelectedHeroID, Vector2 Offset)
        {
            for (int i = 0; i < Portraits.Count; i++)
            {
                bool Picked = HeroIDs[i] == SelectedHeroID;
                Portraits[i].Draw(pointspritebatch, SpriteSheet, Portraits[i].vLocation + Offset, Picked ? 4f : 3f, 0, true,
                    Portraits[i].DrawRect, Picked ? 1f : 0.5f, Color.White);
            }
        }
    }
}
