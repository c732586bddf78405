/*
 * Adds an animated uncut dice to map pieces of the home village mine type. For every other piece
 * type the component holds nothing, and its update and draw do nothing.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld.MapPieceTypes;


namespace PrilaTro.Overworld.MapPieceTypes.Building
{
    internal class BuildingComponent : GameObject
    {
        private UncutDice uncutdice;

        public BuildingComponent(MapPiece mappiece)
        {
            
            if (mappiece.piecetype == MapPieceType.Structure_HomeVillage_Mine)
            {
                uncutdice = new UncutDice();
                uncutdice.SetUpUncutDice();
                uncutdice.scale = 1;
                // Offset of the dice from the piece position, added in DrawBuildingComponent. The
                // vertical part follows the screen ratio.
                vLocation = new Vector2(25, 63 * Game1.ScreenRatioUpwardsMultiplier.Y);
            }
        }


        /// <summary>
        /// Checks the same single piece type as the constructor, so it tells whether constructing a
        /// component would give it a dice.
        /// </summary>
        internal static bool DoesThisBuildinghaveAComponent(MapPieceType piecetype)
        {
            bool DoesThisBuildinghaveAComponent = false;

            if (piecetype == MapPieceType.Structure_HomeVillage_Mine)
            {
                DoesThisBuildinghaveAComponent = true;
            }


            return DoesThisBuildinghaveAComponent;
        }

        public void UpdateBuildingComponent(float DeltaTime, MapPiece piece)
        {
            if (uncutdice != null)
            {
                uncutdice.UpdateUncutDice(DeltaTime);
            }
        }

        public void DrawBuildingComponent(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 PieceLocationPlusOffetInWorldSpace)
        {
            if (uncutdice != null)
            {
                uncutdice.WorldDrawAsLootDrop(PieceLocationPlusOffetInWorldSpace + vLocation,pointspritebatch, SpriteSheet,1,1, true);
            }
        }

    }
}
