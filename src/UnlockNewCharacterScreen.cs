/*
 * CheckNoewCharacterUnlocked sets NumberOfNewCharactersUnlocked to zero whatever player is passed
 * in. The set-up and draw methods perform no work.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class UnlockNewCharacterScreen
    {
        public int NumberOfNewCharactersUnlocked;
        public UnlockNewCharacterScreen()
        {

        }


        public void CheckNoewCharacterUnlocked(Player localplayer)
        {
            NumberOfNewCharactersUnlocked = 0;
        }

        public void SetUpNewChatacter()
        {
            

        }


        public void DrawCharacterUnlocked()
        {
            

        }

    }
}
