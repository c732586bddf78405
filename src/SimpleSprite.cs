/*
 * Keeps a static registry of sprite-sheet textures by name and two shared sprite batches, and
 * gives GameObject subclasses a default Draw. InitSpriteBatches and AddSpriteSheet must run before
 * any Draw, because Draw uses the point batch and the sheet stored under "SpriteSheet". Init and
 * Update are empty hooks for subclasses.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	public class SimpleSprite : GameObject
	{
		protected static SpriteBatch mPointSpriteBatch;
		protected static SpriteBatch mPointBlendBatch;

		protected static System.Collections.Generic.Dictionary<string, Microsoft.Xna.Framework.Graphics.Texture2D> mSpriteSheets = null;

		public static SpriteBatch PointSpriteBatch { get { return mPointSpriteBatch; } }
		public static SpriteBatch PointBlendBatch { get { return mPointBlendBatch; } }

		/// <summary>
		/// Throws if the name was never added, or if no sheet has been added yet and the dictionary
		/// is still null.
		/// </summary>
		public static Texture2D GetTexture(string name)
		{
			return mSpriteSheets[name];
		}

		public static void InitSpriteBatches(SpriteBatch pointSpriteBatch, SpriteBatch pointBlendBatch)
		{
			mPointSpriteBatch = pointSpriteBatch;
			mPointBlendBatch = pointBlendBatch;
		}

		/// <summary>
		/// Creates the dictionary on the first add. Adding an existing name replaces its texture
		/// instead of throwing.
		/// </summary>
		public static void AddSpriteSheet(string spriteName, Texture2D sprite)
		{
			if (mSpriteSheets == null)
			{
				mSpriteSheets = new System.Collections.Generic.Dictionary<string, Microsoft.Xna.Framework.Graphics.Texture2D>();
			}

			if (!mSpriteSheets.ContainsKey(spriteName))
			{
				mSpriteSheets.Add(spriteName, sprite);
			}
			else
			{
				mSpriteSheets[spriteName] = sprite;
			}
		}

		public virtual void Init()
		{

		}

		public virtual void Draw(Vector2 translate, float relativescale)
		{
			// Uses no rotation and full alpha.
			Draw(translate, relativescale, 0.0f, 1.0f);
		}

		public virtual void Draw(Vector2 translate, float relativescale, float rotation, float alpha)
		{
			WorldOffsetDraw(mPointSpriteBatch, mSpriteSheets["SpriteSheet"], translate, new Vector2(relativescale), rotation, true, DrawRect, alpha, GetColour());
		}

		public virtual void Update(float DeltaTime)
		{

		}
	}
}
