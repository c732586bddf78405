/*
 * Declares an internal class with no fields, methods or state of its own.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	internal class StorySceneManager_DiceRecipe
	{
	}
}
