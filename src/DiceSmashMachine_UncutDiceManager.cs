/*
 * Keeps a fixed pool of uncut dice, sized from DiceMachineClass.MaxDiceThatCanBeSmashed when the
 * pool is built. Adding starts the first inactive slot falling. Removing starts the first active
 * slot that is not yet being sucked up. Update and draw go to every slot each frame. If every slot
 * is active, adding does nothing, and if no slot qualifies, removing does nothing.
 */
using Microsoft.Xna;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Input.Touch;

namespace PrilaTro
{
        class DiceSmashMachine_UncutDiceManager
    {
            UncutDice_WithSucker[] SuckerDice;

            public DiceSmashMachine_UncutDiceManager()
            {
                SuckerDice = new UncutDice_WithSucker[ DiceMachineClass.MaxDiceThatCanBeSmashed];
                for (int i = 0; i < SuckerDice.Length; i++)
                {
                    SuckerDice[i] = new UncutDice_WithSucker();
                }
            }

            /// <summary>
            /// The flag lets only the first inactive slot start, even though the loop visits every
            /// slot. For example, with slots 0 and 1 active, slot 2 starts.
            /// </summary>
            public void CreateNewFallingDice(Vector2 DiceMachineLocation, float DiceMachineScale)
            {
                bool ActivatedEmptyDice = false;
                for (int i = 0; i < SuckerDice.Length; i++)
                {
                    if (ActivatedEmptyDice == false && SuckerDice[i].Active == false)
                    {
                        ActivatedEmptyDice = true;
                        SuckerDice[i].DropNewSuckerDice(DiceMachineLocation, DiceMachineScale);
                        SuckerDice[i].Active = true;
                    }
                }
            }

            /// <summary>
            /// No slot is made inactive here. A slot that is already sucking is skipped, so
            /// repeated removes each start a different die.
            /// </summary>
            public void RemoveFallingDice()
            {
                bool DiceSuckerFound = false;

                for (int i = 0; i < SuckerDice.Length; i++)
                {
                    if (DiceSuckerFound == false && SuckerDice[i].Active == true && SuckerDice[i].Suck == false)
                    {
                        SuckerDice[i].SuckUp();
                        DiceSuckerFound = true;
                    }
                }
            }

            public void UpdateSuckerDice(float DeltaTime, Vector2 DiceMachineLocaion, float DiceMachineScale)
            {
                // Inactive slots receive the update as well.
                foreach (UncutDice_WithSucker ds in SuckerDice)
                {
                    ds.UpdateSuckerDice(DeltaTime, DiceMachineLocaion, DiceMachineScale);
                }
            }

            public void DrawSuckerDice(SpriteBatch pointspritebatch, Vector2 DiceMachinePosition, Texture2D SpriteSheet, float DiceMachineScale, Texture2D DungeonTiles)
            {
                for (int i = 0; i < SuckerDice.Length; i++)
                {
                    SuckerDice[i].DrawSuckerDice(pointspritebatch, DiceMachinePosition, SpriteSheet, DiceMachineScale, DungeonTiles);

                }
            }
    }
}
