/*
 * Pairs a draw rectangle with a name, both set once in the constructor and kept private, with no
 * members here that read them back.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;
using PrilaTro;

namespace PrilaTro.PVP_UpgradeTree
{
    class PVP_UpgradeTreeDataObject
    {
        Rectangle DrawRect;
        string Name;
        public PVP_UpgradeTreeDataObject(Rectangle _DrawRect, string _Name)
        {
            DrawRect = _DrawRect;
            Name = _Name;
        }
    }
}
