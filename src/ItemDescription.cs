/*
 * Shows one item's name in a tutorial-style popup box. SetUpNewItemDescription must be called
 * first to build the box and mark it active; after that, UpdateItemDesciption and
 * DrawItemDescription pass each frame on to that box.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
    class ItemDescription
    {
        bool Active;

        TutorialBox tutorialbox = new TutorialBox();

        public ItemDescription()
        {
        }

        public void SetUpNewItemDescription(int ITEMID, SpriteFont GameFont, bool PlayerInventoryItem)
        {
            Active = true;
            // A fresh box is built on every call, so opening a new description discards the
            // previous box's state.
            tutorialbox = new TutorialBox();
            Vector2 ItemDescriptionLocation = new Vector2(50, 200);
            if (PlayerInventoryItem)
            {
                // Player inventory items put the box on the right side at X 800; other items keep
                // it at X 50, both at Y 200.
                ItemDescriptionLocation.X = 800;
            }
            tutorialbox.SetUpTutorial(ItemArray.itemsArray[ITEMID].Name, GameFont, ActiveTutorialMode.None, true, ItemDescriptionLocation, "HHHHHHHHHHHHHHH", 3, false);
        }

        public void UpdateItemDesciption(float DeltaTime)
        {
            if (Active)
            {
                tutorialbox.UpdateTutorialBox(DeltaTime);
            }
        }

        public void DrawItemDescription(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Vector2 Offset)
        {
            if (Active)
            {
                tutorialbox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet, Offset);
            }
        }
    }
}
