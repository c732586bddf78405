/*
 * Draws a sliding panel with the stored building-material count beside an animated material icon,
 * and decrements that count when a build finishes. The frame, title, count and icon all hang off
 * one offset: the fixed Position plus the horizontal lerp value.
 */
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework;

namespace PrilaTro.Overworld
{
    class BuildingMaterialsDisplay
    {
        BuildingMaterial buildingmaterial;
        LerpHandler_Float lerper;
        FF_Frame ffFrame;
        Vector2 Position;
        public BuildingMaterialsDisplay()
        {
            ffFrame = new FF_Frame(Vector2.Zero, new Vector2(400, 200), 2);
            lerper = new LerpHandler_Float();
            // The panel moves horizontally between 0 and the reference screen width. Deactivate
            // re-arms it with those two values swapped and 2 in place of 3.
            lerper.SetLerp(true, 0, Game1.ReferenceScreenRes.X, 3f);
            buildingmaterial = new BuildingMaterial();
            Position = new Vector2(500, 500);
        }
        public void UpdateBuildingMaterialsDisplay(float DeltaTime)
        {
            lerper.UpdateLerpHandler(DeltaTime);
            buildingmaterial.UpdateBuildingMaterial(DeltaTime);
        }
        public void BuildComplete(Player localplayer)
        {
            // The count is a static on Player, so every display shows the change; a save follows
            // only when auto-save is on.
            Player.NumberOfBuildingPiecesStored--;
            if (Game1.g_autoSave)
            {
                SaveLoad.SaveScores(localplayer,JustSavingScores.ToTestOnlineSave_EndLevel);
            }
        }
        public void Deactivate()
        {
            lerper.SetLerp(false, Game1.ReferenceScreenRes.X, 0, 2f);
        }
        public void DrawBuildingDisplay(SpriteBatch pointspritebatch, Texture2D HUDSheet, SpriteFont GameFont, Texture2D SpriteSheet)
        {
            
            Vector2 Offset = new Vector2(lerper.Value, 0) + Position;
            ffFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1, Offset);
            TextFunctions.DrawJustifiedText(TransitionalText.StoredBuildingMaterials, 3, Offset + new Vector2(200, 20), Color.White, 1, GameFont, pointspritebatch, true, true);
            // Reads the static count at draw time, and the text offsets are measured from the
            // corner of the 400 by 200 frame.
            TextFunctions.DrawJustifiedText("x " + Player.NumberOfBuildingPiecesStored, 8, Offset + new Vector2(280, 140), Color.White, 1, GameFont, pointspritebatch, true, false);
            buildingmaterial.DrawBuildingMaterial(pointspritebatch, SpriteSheet, Offset + new Vector2(100, 130));
        }

    }
}
