/*
 * Holds the overworld tile layers and characters and drives them each frame. The constructor fills
 * the base and top layer lists for the current location and places the shopkeepers. Update turns
 * the screen and drag offsets into a world-space offset and passes it to every layer. Draw renders
 * the base layers, then the top layers, then the characters, using the offset stored by the last
 * update, so update must run first.
 */
using System.Collections.Generic;
using PrilaTro.Overworld.WorldLayout;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro.Overworld;

namespace PrilaTro.Overworld
{
    class WorldLayoutManager
    {


        #region World Layer Refrence
        List<MapLayer> BaseLayers;
        List<MapLayer> TopLayers;
        #endregion

        MobileDragController mobiledragcontroller;
        /// <summary>
        /// This is the screen offset plus the drag offset, divided by the world scale. It is
        /// recomputed only in UpdateWorldLayoutManager and read by DrawLouyoutManager.
        /// </summary>
        Vector2 OffsetInWorldSpace;

        OverWorldCharacterManager charactermanager;

        public WorldLayoutManager(Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            charactermanager = new OverWorldCharacterManager();
            
            // BaseLayers and TopLayers are still null at this point. SetUpTiles assigns them
            // through ref, using the location that is current when this manager is built.
            OverworldManager_ArrayTileCreator.SetUpTiles(OverworldManager.currentOverworld, ref BaseLayers, ref TopLayers);
            mobiledragcontroller = new MobileDragController();

            OffsetInWorldSpace = Vector2.Zero;


            SetUpShopKeepersBasedOnAutoHintData(localplayer, ref SelectedLocalPlayerID, GameFont);
        }

        
        /// <summary>
        /// Only base layers have their buildings reset; top layers and characters keep their state.
        /// </summary>
        public void ResetBuildings(Player localplayer, int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            foreach (MapLayer maplayer in BaseLayers)
            {
                maplayer.ResetBuildings();
            }
           
            
        }


        public void SetUpShopKeepersBasedOnAutoHintData(Player localplayer, ref int SelectedLocalPlayerID, SpriteFont GameFont)
        {
            
            // SelectedLocalPlayerID is passed by ref, so the character manager can change the
            // caller's value.
            this.charactermanager.SetNewCharacters(localplayer, GameFont, ref SelectedLocalPlayerID);

        }
        public void UpdateWorldLayoutManager(Vector2 OffsetInScreenSpace, Vector2[] ReleaseTapArray, float DeltaTime, Player localplayer, SpriteFont GameFont, bool DragActive, Vector2 DragVectorThisFrame, int SelectedLocalPlayerID)
        {

            mobiledragcontroller.UpdateMobileDrag(DragActive, DragVectorThisFrame);
            // For example, a screen offset of (200, 0) plus a drag of (100, 0) with a world scale
            // Z of 2 gives a world offset of (150, 0).
            OffsetInWorldSpace = (OffsetInScreenSpace + MobileDragController.WorldMapOffsetDrag)/Game1.WorldOriginandScale.Z ;
            

            foreach (MapLayer maplayer in BaseLayers)
            {
                maplayer.UpdateMapLayer(ReleaseTapArray,DeltaTime,OffsetInWorldSpace, localplayer, GameFont , SelectedLocalPlayerID);
            }
            foreach (MapLayer maplayer in TopLayers)
            {
                maplayer.UpdateMapLayer(ReleaseTapArray, DeltaTime, OffsetInWorldSpace, localplayer, GameFont , SelectedLocalPlayerID );
            }
            

            charactermanager.UpdateCharactermanager(DeltaTime);
        }

        public void DrawLouyoutManager(SpriteBatch pointspritebatch, Texture2D OverWorldSheet, Vector2 OffsetInScreenSpace, SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            foreach (MapLayer maplayer in BaseLayers)
            {
                maplayer.DrawMapLayer(pointspritebatch, OverWorldSheet, OffsetInWorldSpace, pointspritebatchtoplayer, SpriteSheet);
            }


            // Top layers are submitted after every base layer, and the characters are submitted
            // after both.
            foreach (MapLayer maplayer in TopLayers)
            {
                maplayer.DrawMapLayer(pointspritebatch, OverWorldSheet, OffsetInWorldSpace, pointspritebatchtoplayer, SpriteSheet);
            }


            
            charactermanager.DrawCharactersForBuildings(pointspritebatch, SpriteSheet, OffsetInWorldSpace, OverWorldSheet, pointspritebatchtoplayer, GameFont);
            
        }
    }
}
