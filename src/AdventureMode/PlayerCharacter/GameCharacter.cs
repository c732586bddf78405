/*
 * Character with an empty constructor and an empty update that takes left, right and elapsed-time
 * input.
 */
using Microsoft.Xna.Framework;

namespace PrilaTro.AdventureMode.PlayerCharacter
{
    internal class GameCharacter
    {
        public GameCharacter()
        {
        }

        public void UpdateGameCharacter(bool LeftHeld, bool RightHeld, float DeltaTime)
        {
        }
    }
}
