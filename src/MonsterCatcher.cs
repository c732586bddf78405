/*
 * Declares one static integer field that starts at zero and is shared by every caller; instances
 * carry no state.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
  class MonsterCatcher
  {
    internal static int MonsterCatcherUpgadeLevelLevel = 0;

    public MonsterCatcher()
    {
    }
  }
}
