/*
 * Scatters three to nine big-tree sprites along the world floor at random horizontal positions and
 * draws them shifted by a caller-supplied offset. Each tree's origin is set to its bottom-left
 * corner, so the floor value is where its base sits.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.IAP
{
	class Trees
	{
		GameObject[] trees;

		public Trees ()
		{
			trees = new GameObject[Game1.Rnd.Next (3, 10)];
			for (int i=0; i<trees.Length; i++) {
				trees[i] = new GameObject ();
				trees [i].scale = IAPWorldGameManager.WorldScale;
				trees [i].DrawRect = Dungeon.GetFeatureRectangleBigTree (out trees [i].DrawOrigin);
				trees [i].DrawOrigin.Y = trees [i].DrawRect.Height;
				trees [i].SetAllColours (0.9f, 0.9f, 0.9f);
				trees [i].DrawOrigin.X = 0;
				// X is drawn from -20 up to just under the reference screen width minus the scaled
				// tree width, so the tree's right edge stays inside the screen.
				trees [i].vLocation = new Microsoft.Xna.Framework.Vector2 (Game1.Rnd.Next (-20, (int)(Game1.ReferenceScreenRes.X -(int)(trees [i].scale * trees [i].DrawRect.Width))), IAPWorldGameManager.WorldFloor);;
				
			}
		}

		public void DrawTrees( SpriteBatch pointspritebatch,  Texture2D DungeonTiles, Vector2 Offset){
			for (int i = 0; i < trees.Length; i++)
			{
				trees[i].Draw (pointspritebatch, DungeonTiles, trees[i].vLocation + Offset, trees[i].scale, 0, true);
				

			}

		}

	}
}
