using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
	/// <summary>
	/// An Awesome Ray that you can use in level editor or game
	/// </summary>
	internal static class AwesomeRay
	{
		/// <summary>
		/// One shared ray object; SetUpAwesomeRay must run before it is drawn.
		/// </summary>
		public static GameObject Ray = new GameObject();
		
		public static void SetUpAwesomeRay()
		{
			Ray.DrawtoRectangle = true;
			Ray.DrawRect = new Rectangle(328, 
			                                     64, 
			                                     384, 
			                                     72);
			Ray.SetDrawOriginToCentre();
			// The origin sits on the left edge at mid-height, so scaling stretches the ray out
			// from one end. Scale starts at 0, so nothing shows until it is grown.
			Ray.DrawOrigin.X=0;
			Ray.DrawOrigin.Y = 0.5f*Ray.DrawRect.Height;
			
			Ray.SetAlpha(false, 0.5f, 0, 0);
				
				Ray.scale = 0;
			
		}
		
	}
	
	
}
