/*
 * Shows the quest-failed text, sliding it by a float lerp set from 0 toward -700, and reports done
 * once a second has passed. SetUpLevelFailedViewer must be called first, since it creates the lerp
 * that the other two methods use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro;

internal class ResultsScreenLevelFailed
{
	public ResultsScreenLevelFailed()
	{
	}

	public void SetUpLevelFailedViewer(Hero hero)
	{
	
		this.ScreenTimer = 0f;
		this.lerper = new LerpHandler_Float();
		this.lerper.SetLerp(true, 0f, -700f , 1f);
		this.Exiting = false;
	}
	
	/// <summary>
	/// Returns true on every call once the accumulated time passes 1 s; the lerp keeps advancing
	/// after that.
	/// </summary>
	public bool UpdateLevelFailedViewer(float DeltaTime)
	{
		
			this.ScreenTimer += DeltaTime;
			bool Complete = false;
			this.lerper.UpdateLerpHandler(DeltaTime);
		
			if (this.ScreenTimer > 1f  )
			{
				Complete = true;
			}
		
		return (Complete);
	}
	
	public void DrawLevelFailedViewer(SpriteBatch pointspritebatch , Texture2D SpriteSheet  ,SpriteFont GameFont)
	{
	
		TextFunctions.DrawJustifiedText(AllGameText.LevelFailed_QuestFailed, 7f,  new Vector2(PrilaTro.Game1.ReferenceScreenRes.X * 0.5f , 250 + this.lerper.Value ), Color.Orange , 1f , GameFont , pointspritebatch , true , true);
		// The Risky Tower hides the nothing-collected and zero-XP lines, and PVP hides the replay
		// line.
		if (!Game1.RiskyTowerActive)
		{
		TextFunctions.DrawJustifiedText(AllGameText.LevelFailed_NothingCollected ,3f,new Vector2(PrilaTro.Game1.ReferenceScreenRes.X * 0.5f , 290 + this.lerper.Value), Color.Orange , 1f , GameFont , pointspritebatch , true , true);
		TextFunctions.DrawJustifiedText(AllGameText.LevelFailed_ZeroXPBonus, 3f ,new Vector2(PrilaTro.Game1.ReferenceScreenRes.X * 0.5f , 320 + this.lerper.Value ), Color.Orange , 1f , GameFont , pointspritebatch , true , true);
		}
		if (!Game1.PVP_Active)
		{
		TextFunctions.DrawJustifiedText(AllGameText.LevelFailed_ReplayQuest ,4.5f,new Vector2(PrilaTro.Game1.ReferenceScreenRes.X * 0.5f , 370 + this.lerper.Value), Color.Orange , 1f , GameFont , pointspritebatch , true , true);
		}
	}
	
	private LerpHandler_Float lerper;
	
	private float ScreenTimer;
	
	private bool Exiting;
}
