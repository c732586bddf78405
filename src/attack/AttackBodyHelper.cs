/*
 * Makes a placeholder AttackBody with its model attack origin and target start point both at zero;
 * all other members keep AttackBody's defaults.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro.attack
{
    static class AttackBodyHelper
    {
        public static AttackBody MakeDummyBody()
        {
            return new AttackBody
            {
                ModelAttackOrigin = new Vector2(0),
                ModelTargetStartPoint = new Vector2(0),
            };
        }

    }
}
