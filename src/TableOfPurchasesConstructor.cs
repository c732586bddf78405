/*
 * Owns the shop TableDisplay. SetUpPurchaseTable replaces the public table with a freshly built
 * one using Game1.retrieveObserver, so table is null until that call.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class TableOfPurchasesConstructor
    {

        public TableDisplay table;

        public TableOfPurchasesConstructor()
        {
        }

        public void SetUpPurchaseTable(Player localplayer)
        {
            table = new TableDisplay();
            table.AddEntriesForIAP(localplayer, Game1.retrieveObserver);
        }

        /// <summary>
        /// Has an empty body and draws nothing.
        /// </summary>
        public void DrawTable(SpriteBatch pointspritebatch)
        {
        }
    }
}
