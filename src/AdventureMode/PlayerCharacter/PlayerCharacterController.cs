/*
 * Holds a GameCharacter field that nothing here assigns; its update, taking the local player and
 * elapsed time, and its draw method are empty.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.AdventureMode.PlayerCharacter
{
    internal class PlayerCharacterController
    {
        GameCharacter gamecharacter;

        public void UpdatePlayerCharacterController(Player localplayer, float DeltaTime)
        {
        }
        public void DrawPlayerCharacterCOntroller()
        {
        }
        
    }
}
