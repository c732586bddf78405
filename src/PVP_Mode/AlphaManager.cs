/*
 * Drives a full-screen fade overlay. The constructor starts a fade toward 0.5 alpha, and BeginExit
 * sends it back toward zero. After an exit, UpdateAlphaManager returns true once alpha is exactly
 * zero.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.PVP_Mode {
class AlphaManager : GameObject {
	private bool Exiting;
	public AlphaManager() {
		Exiting = false;
		SetAlpha (false, 0.3f, 0, 0.5f);
	}
	public bool UpdateAlphaManager(float DeltaTime) {
		bool Done = false;

		UpdateColours (DeltaTime);

		if (Exiting) {
			if (fAlpha == 0) {
				Done = true;
			}
		}

		return Done;
	}
	public void BeginExit() {
		Exiting = true;
		if (fTargetAlpha != 0) {
			SetAlpha(false, 0.3f, 0.5f, 0);
		}
	}
	public void DrawAlphaManager(Texture2D SpriteSheet, SpriteBatch pointspritebatch, float Multiplier = 1) {
	
		ScreenFade.ForceDrawFade (pointspritebatch, SpriteSheet, fAlpha * Multiplier);

	}
}
}
