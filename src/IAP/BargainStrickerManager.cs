/*
 * Builds one badge per price-table row after the first and makes neighbouring badges fade in and
 * out in turn. Every two seconds of accumulated update time, SetAlphas flips FirstIsAlight and
 * fades even-indexed badges one way and odd-indexed ones the other. Each badge also runs its own
 * text cycle on every update.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;


namespace PrilaTro.IAP
{
    class BargainStrickerManager
    {
        BargainSticker[] bargainstickers;
        float Timer;
        bool FirstIsAlight;
        public BargainStrickerManager(Table_Entry[] uncutdicetable)
        {
            // The first table entry gets no badge, so the table must hold at least one entry;
            // badge i sits at x 670 on the height of row i + 1 and gets label index i.
            bargainstickers = new BargainSticker[uncutdicetable.Length-1];

            for (int DiceTypeIndex = 0; DiceTypeIndex < bargainstickers.Length ; DiceTypeIndex++)
            {
                bargainstickers[DiceTypeIndex] = new BargainSticker(new Vector2(670, uncutdicetable[DiceTypeIndex+1].VerticalLocation), DiceTypeIndex);
            }
            FirstIsAlight = true;
            // FirstIsAlight starts true and SetAlphas flips it before use, so this opening call
            // fades even badges out and odd badges in.
            SetAlphas();
        }
        public void UpdateBargainSticker(float DeltaTime)
        {
            Timer += DeltaTime;

            // Timer resets to 0 rather than subtracting 2, so any overshoot past 2 s is dropped.
            if (Timer > 2)
            {
                SetAlphas();
                Timer = 0;
            }

            for (int BargainSticker = 0; BargainSticker < bargainstickers.Length; BargainSticker++)
            {
                bargainstickers[BargainSticker].UpdateBargainSticker(DeltaTime);
            }
        }
        public void SetAlphas()
        {
            if (FirstIsAlight)
            {
                FirstIsAlight = false;
            }
            else
            {
                FirstIsAlight = true;

            }
            for (int AlphaSetterIndex = 0; AlphaSetterIndex < bargainstickers.Length; AlphaSetterIndex++)
            {
                if (AlphaSetterIndex % 2 == 0)
                {
                    bargainstickers[AlphaSetterIndex].DoFade(FirstIsAlight);
                }
                else
                {
                    bargainstickers[AlphaSetterIndex].DoFade(!FirstIsAlight);
                }
            }
        }
        public void DrawBargainStrickerManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, Vector2 OriginAndOffsetAndiceTabOrigin, SpriteFont GameFont)
        {
            for (int BargainSticker = 0; BargainSticker < bargainstickers.Length; BargainSticker++)
            {
                // The scale is forced to 3 on every draw, replacing the 4 that the badge
                // constructor sets.
                bargainstickers[BargainSticker].scale = 3f;
                bargainstickers[BargainSticker].DrawBargainSticker(pointspritebatchtoplayer, SpriteSheet, OriginAndOffsetAndiceTabOrigin, GameFont);
            }
        }
    }
}
