/*
 * Game object type whose revive setup method takes the smart object of the player or monster being
 * revived.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Content;

namespace PrilaTro
{
    class PheonixUp_RebirthEffect : GameObject
    {
        public void SetUpNewRevive(SmartObject PlayerOfMonsterBeingRevived)
        {
        }
    }
}
