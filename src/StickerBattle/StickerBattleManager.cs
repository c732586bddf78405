/*
 * Declares an empty manager class in the sticker battle namespace.
 */
using Microsoft.Xna.Framework;



namespace PrilaTro.StickerBattle
{

    internal class StickerBattleManager
    {
    }
}
