/*
 * Shows a static panel for the number of dice chosen to smash: how many shards a smash gives and
 * the chance of a common, rare or ultra-rare shard. SetUpScreen fills all the shared static state
 * and must run before any update or draw. SetUpScreen, AddDiceToFrame, RemoveDiceFromFrame and
 * updateValues each call GetPercentageChanceFromSmashV2 again with
 * DiceMachineClass.NumberOfDiceToSmash. Percentages are stored in NumberLerp objects in tenths of
 * a percent so they animate smoothly, and updateValues turns them back into text. A grid of shard
 * sprites fades in or out two at a time as dice are added or removed. frameLerper slides the panel
 * vertically, and stringLerper slides the prompt text shown when no dice are chosen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using System;

namespace PrilaTro
{
internal class DiceSmasherProbabilityDisplay
{
	/// <summary>
	/// These two prompt lines are drawn at a Y position driven only by stringLerper, so they move
	/// independently of the panel.
	/// </summary>
	private static string NoDice1 = AllGameText.DiceSmasher_AddDice;
	private static string NoDice2 = AllGameText.DiceSmasher_Smash;
	private static string dicePercentageHeader = "Chance of Obtaining";
	
	static FF_Frame totalPotentialShardsFrame;
	/// <summary>
	/// Holds 20 slots. setUpDiceShardsInFrame fills rows * 10 of them, and the update and draw
	/// loops visit every slot. The total possible shard count must therefore round up to exactly
	/// two rows (11 to 20 shards).
	/// </summary>
	static DiceShard [] diceShardsInFrame;
	/// <summary>
	/// Index 0 is common, 1 is rare and 2 is ultra rare; the type, number and lerp arrays use the
	/// same indices.
	/// </summary>
	static DiceShard [] diceShardPercentage;
	static string [] diceShardPercentageType;
	static string [] diceShardPercentageNumber;
	static int rows;
	static int maxShardsPerRow;
	static float scaleToUse;
	static LerpHandler_Float frameLerper;
	static LerpHandler_Float stringLerper;
	/// <summary>
	/// Values are in tenths of a percent: 855 means 85.5%.
	/// </summary>
	static NumberLerp[] numberLerpers;
	static string frameHeader;
	/// <summary>
	/// These are the width and height of one grid cell in the frame, set in setUpDiceShardsInFrame.
	/// </summary>
	static float XBuffer;
	static float YBuffer;
	
	static int numShardsReceived;
	static int ultraRarePercentage;
	static float rarePercentage;
	
	static int rareMinimum;
	static int ultraMinimum;
	
	static int factorial;
	
	/// <summary>
	/// Five shards stacked on the rare slot; crossFadeCommonDice fades them one into the next in a
	/// loop.
	/// </summary>
	static DiceShard [] diceCrossFade;
	#region setUp
	
	
	public static void SetUpScreen()
	{
		GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived, out ultraRarePercentage, out rarePercentage, DiceMachineClass.NumberOfDiceToSmash, out rareMinimum, out ultraMinimum, out factorial);
		totalPotentialShardsFrame = new FF_Frame(new Vector2(40,40),new Vector2(560,200), 1f);
		diceShardsInFrame = new DiceShard[20];
		diceShardPercentage = new DiceShard[3];
		diceCrossFade = new DiceShard[5];
		diceShardPercentageType = new string[] {"Common", "Rare","Ultra"};
		diceShardPercentageNumber = new string[3];
		
		frameLerper = new LerpHandler_Float();
		numberLerpers = new NumberLerp[3];
		
		stringLerper = new LerpHandler_Float();
		
		frameLerper.SetLerp(false, 500f, 0f, 2f);
		stringLerper.SetLerp(false, -500f, 0,2f);
		
		// The order matters: setUpDiceShardPercentageStuff uses the scaleToUse set by the grid
		// setup, and setUpCrossFadeDice places its shards relative to diceShardPercentage[0].
		setUpDiceShardsInFrame();
		
		setUpDiceShardPercentageStuff();
		setUpCrossFadeDice();
	}
	
	public static void setUpDiceShardsInFrame()
	{
		//Each row will be 10 long, add 10 and then once the remainder becomes 1 add 1 to rows
		maxShardsPerRow = 10;
		// This is ceiling division. With 20 total shards, 20 / 10 gives 2 rows and no remainder.
		// With 15, 15 / 10 gives 1, and the remainder 5 adds a row, giving 2.
		rows = GameBalancing.totalPossibleNumberOfShardsObtainedFromSmashing / maxShardsPerRow;
		if(GameBalancing.totalPossibleNumberOfShardsObtainedFromSmashing % maxShardsPerRow != 0 ) rows++;
		
		// For the 560 x 200 frame with 2 rows, each cell is 56 wide and 100 tall.
		XBuffer = totalPotentialShardsFrame.WidthAndHeight.X/maxShardsPerRow;
		YBuffer = totalPotentialShardsFrame.WidthAndHeight.Y/rows;
		
		scaleToUse = 2.5f;
		// Each shard's X is centred in its cell: 28, 84, and so on up to 532. Row 0 sits at Y =
		// YBuffer and later rows at Y = YBuffer * (i+1) - YBuffer / 2. With YBuffer 100, that puts
		// row 0 at 100 and row 1 at 150.
		for(int i = 0; i < rows; i++)
		{
			for(int j = 0; j < maxShardsPerRow; j++)
			{
				diceShardsInFrame[j+maxShardsPerRow*i] = new DiceShard();
				diceShardsInFrame[j+maxShardsPerRow*i].scale = scaleToUse;
				diceShardsInFrame[j+maxShardsPerRow*i].SetAllColours(0,0,0);
				if(i == 0)
				    diceShardsInFrame[j+maxShardsPerRow*i].vLocation = totalPotentialShardsFrame.vLocation + new Vector2(XBuffer * (j+1) - XBuffer/2f, YBuffer *(i+1));
				else
					diceShardsInFrame[j+maxShardsPerRow*i].vLocation = totalPotentialShardsFrame.vLocation + new Vector2(XBuffer * (j+1) - XBuffer/2f, YBuffer *(i+1) - YBuffer/2f);
                // Alpha runs from 0 to 0, so grid shards start invisible until AddDiceToFrame
                // fades some in.
                diceShardsInFrame[j+maxShardsPerRow*i].SetAlpha(false,.1f, 0f, 0f);
			}
		}
	}
	
	#region setUpPercentageShards
	public static void setUpDiceShardPercentageStuff()
	{
		for(int i = 0; i < diceShardPercentage.Length; i++)
		{
			diceShardPercentage[i] = new DiceShard();
			diceShardPercentage[i].scale = scaleToUse;
			numberLerpers[i] = new NumberLerp();
		}
		// With no dice, every lerp starts at 0. Otherwise common starts at 100 and rare and ultra
		// at 0, until updateNumberLerps sets the real targets.
		if(DiceMachineClass.NumberOfDiceToSmash == 0)
		{
			foreach(NumberLerp numberLerper in numberLerpers)
			{
				//this corresponds to zero
				numberLerper.SetBasicNumberAndTarget(0,0f);
			}
		}else{
			numberLerpers[0].SetBasicNumberAndTarget(100, 0.2f);
			numberLerpers[1].SetBasicNumberAndTarget(0, 0.2f);
			numberLerpers[2].SetBasicNumberAndTarget(0, 0.2f);
		}
		
		// The three percentage shards sit 160 px apart at X 160, 320 and 480. The draw calls shift
		// them up by 390.
		diceShardPercentage[0].vLocation = new Vector2(160, 00);
		diceShardPercentage[0].SetDiceShardType(DiceShardType.normal);
		
		diceShardPercentage[1].vLocation = diceShardPercentage[0].vLocation + new Vector2(160, 0);
		diceShardPercentage[1].SetDiceShardType(DiceShardType.rare);
		
		diceShardPercentage[2].vLocation = diceShardPercentage[1].vLocation + new Vector2(160, 0);
		diceShardPercentage[2].SetDiceShardType(DiceShardType.Ultra_Rare);
		
	}
	#endregion
	public static void setUpCrossFadeDice()
	{
		for(int i = 0; i < diceCrossFade.Length; i++)
		{
			diceCrossFade[i] = new DiceShard();
			diceCrossFade[i].scale = scaleToUse;
			// Every cross-fade shard is placed at diceShardPercentage[0] + (160, 0), which is the
			// rare slot. That is why the draw loop skips diceShardPercentage[1].
			diceCrossFade[i].vLocation = diceShardPercentage[0].vLocation + new Vector2(160, 0);
		}
		
		// Only shard 0 starts fully opaque and the rest start transparent. This is the starting
		// state the first branch of crossFadeCommonDice waits for.
		diceCrossFade[0].SetDiceShardType(DiceShardType.rare);
		diceCrossFade[0].SetAlpha(false, .1f, 1f, 1f);
		
		diceCrossFade[1].SetDiceShardType(DiceShardType.water);
		diceCrossFade[1].SetAlpha(false, .1f, 0f, 0f);
		
		diceCrossFade[2].SetDiceShardType(DiceShardType.Forest);
		diceCrossFade[2].SetAlpha(false, .1f, 0f, 0f);
		
		diceCrossFade[3].SetDiceShardType(DiceShardType.fire);
		diceCrossFade[3].SetAlpha(false, .1f, 0f, 0f);
		
		diceCrossFade[4].SetDiceShardType(DiceShardType.Health);
		diceCrossFade[4].SetAlpha(false, .1f, 0f, 0f);
	}
	
	#endregion
	#region update
	
	public static void AddDiceToFrame()
	{
		GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived, out ultraRarePercentage, out rarePercentage, DiceMachineClass.NumberOfDiceToSmash, out rareMinimum, out ultraMinimum, out factorial);
		// This fades in the two grid slots just below the new shard count. For example, a count of
		// 6 fades in slots 4 and 5. The count must be at least 2 for the indices to stay in range.
		for(int i = numShardsReceived-2; i < numShardsReceived; i++)
		{
			diceShardsInFrame[i].SetAlpha(false,.5f, 0f, .7f);
		}
		
		updateNumberLerps();
	}
	public static void RemoveDiceFromFrame()
	{
		// The fade-out uses the count from before the recalculation below, so it hides the two
		// slots that AddDiceToFrame last lit. Reversing these steps would fade the wrong slots.
		for(int i = numShardsReceived-2; i < numShardsReceived; i++)
		{
			diceShardsInFrame[i].SetAlpha(false,.5f, 1f, 0f);
		}

		GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived, out ultraRarePercentage, out rarePercentage, DiceMachineClass.NumberOfDiceToSmash, out rareMinimum, out ultraMinimum, out factorial);

		updateNumberLerps();
	}
	public static void updateNumberLerps()
	{
		// Percentages are scaled to tenths, and casting to int truncates. With rare 12.5 and ultra
		// 2, common gets (100 - 14.5) * 10 = 855, rare gets 125 and ultra gets 20.
		numberLerpers[0].SetNewValue((int)((100-(rarePercentage + ultraRarePercentage))*10));
		numberLerpers[1].SetNewValue((int)(rarePercentage*10));
		numberLerpers[2].SetNewValue(ultraRarePercentage*10);
		updateValues ();
	}
	public static bool isDecimal(float num)
	{
		// For a whole number, num * 2 is even, so the remainder is 0 and the method returns false.
		// Any fraction leaves a non-zero remainder: 3 gives 6 % 2 = 0 (false), and 2.5 gives 5 % 2
		// = 1 (true).
		if((num * (2))%2 == 0)
		{
			return false;//it's not a decimal
		}

		return true;//it's a decimal
	}
	
	
	public static void fadeOutEverythingExceptText()
	{
		foreach(DiceShard diceShard in diceShardsInFrame)
		{
			diceShard.SetAlpha(false, .5f, 0f, 0f);
		}
		frameLerper.SetLerp(false, -500, 500, 2f);
		
	}
	public static void fadeInFrame()
	{
		frameLerper.SetLerp(false, 500, 0f, 2f);
	}
	

	
	/// <summary>
	/// This is a five-step loop: 0, 1, 2, 3, 4, then back to 0. A branch fires only when shard k is
	/// exactly fully opaque and the shard before it is exactly transparent. It then fades the next
	/// shard in over blendTime and fades k out over half that time. The checks use exact float
	/// equality, so each step waits until both alphas have settled on their end values.
	/// </summary>
	private static void crossFadeCommonDice(float DeltaTime, float blendTime)
	{
		if(diceCrossFade[0].fAlpha == 1f && diceCrossFade[4].fAlpha == 0)
		{
			diceCrossFade[1].SetAlpha(false, blendTime, 0f, 1f);
			diceCrossFade[0].SetAlpha(false, blendTime *.5f, 1f, 0f);
		}else if(diceCrossFade[1].fAlpha == 1f && diceCrossFade[0].fAlpha == 0)
		{
			diceCrossFade[2].SetAlpha(false, blendTime, 0f, 1f);
			diceCrossFade[1].SetAlpha(false, blendTime *.5f, 1f, 0f);
		}else if(diceCrossFade[2].fAlpha == 1f && diceCrossFade[1].fAlpha == 0)
		{
			diceCrossFade[3].SetAlpha(false, blendTime, 0f, 1f);
			diceCrossFade[2].SetAlpha(false, blendTime *.5f, 1f, 0f);
		}else if(diceCrossFade[3].fAlpha == 1f && diceCrossFade[2].fAlpha == 0)
		{
			diceCrossFade[4].SetAlpha(false, blendTime, 0f, 1f);
			diceCrossFade[3].SetAlpha(false, blendTime *.5f, 1f, 0f);
		}else if(diceCrossFade[4].fAlpha == 1f && diceCrossFade[3].fAlpha == 0)
		{
			diceCrossFade[0].SetAlpha(false, blendTime, 0f, 1f);
			diceCrossFade[4].SetAlpha(false, blendTime *.5f, 1f, 0f);
		}
	}
	
	public static void updateValues()
	{

		GameBalancing_DiceSmasher_PercentageChanceOfSuccess.GetPercentageChanceFromSmashV2(out numShardsReceived, out ultraRarePercentage, out rarePercentage, DiceMachineClass.NumberOfDiceToSmash, out rareMinimum, out ultraMinimum, out factorial);
		// This divides the animated tenths back by 10 and rounds to one decimal place, so 855 is
		// shown as 85.5%.
		diceShardPercentageNumber[0] = string.Empty + Math.Round(numberLerpers[0].CurrentTransitioningValue/10f,1) + "%";
		if(rarePercentage < 10 && !isDecimal(rarePercentage) || rarePercentage == 0)
		{
			diceShardPercentageNumber[1] = string.Empty + Math.Round(numberLerpers[1].CurrentTransitioningValue/10f,1) + "%";
		}else{
			diceShardPercentageNumber[1] = string.Empty + Math.Round(numberLerpers[1].CurrentTransitioningValue/10f,1) + "%";
		}
		if(ultraRarePercentage < 10 && !isDecimal(ultraRarePercentage))
		{
			diceShardPercentageNumber[2] = string.Empty + Math.Round(numberLerpers[2].CurrentTransitioningValue/10f,1) + "%";
		}else{
			diceShardPercentageNumber[2] = string.Empty + Math.Round(numberLerpers[2].CurrentTransitioningValue/10f,1) + "%";
		}
		// The header text changes with the shard count from the latest balancing call.
		frameHeader = "Smash for " + numShardsReceived + " shards";
	}
	
	
	#region lerps
	public static void updateLerpStuff(float DeltaTime)
	{
		foreach(NumberLerp numberLerper in numberLerpers)
		{
			numberLerper.UpdateNumberLerp(DeltaTime);
		}
		frameLerper.UpdateLerpHandler(DeltaTime);
		stringLerper.UpdateLerpHandler(DeltaTime);
	}
	#endregion
	#region updateDiceShardsAndColours
	/// <summary>
	/// Every one of the 20 grid slots is visited here, so every slot must have been filled during
	/// setup.
	/// </summary>
	public static void updateDiceShardsAndColours(float DeltaTime)
	{
		for(int i = 0; i < diceShardsInFrame.Length; i++)
		{
			diceShardsInFrame[i].UpdateDiceShard(DeltaTime);
			diceShardsInFrame[i].UpdateColours(DeltaTime);
		}
		
		for(int i = 0; i < diceShardPercentage.Length; i++)
		{
			diceShardPercentage[i].UpdateDiceShard(DeltaTime);
		}
	}
	#endregion
	
	public static void UpdateDiceSmasherProbability(float DeltaTime)
	{

		
		// Each frame runs in this order: refresh the text, advance the lerps, then animate the
		// shards.
		updateValues();
		updateLerpStuff(DeltaTime);
		updateDiceShardsAndColours(DeltaTime);
		
		// The lerp targets are chosen every frame from the current dice count. With zero dice, the
		// grid fades out and the prompt text is brought in. Otherwise the prompt slides away and
		// the frame returns.
		if(DiceMachineClass.NumberOfDiceToSmash == 0)
		{
			fadeOutEverythingExceptText();
			
			stringLerper.SetLerp(false, 250, 0, 2f);
		}else{
			stringLerper.SetLerp(false, -500, 500, 2f);
			fadeInFrame();
		}
		crossFadeCommonDice(DeltaTime,2f);
		
		foreach(DiceShard dice in diceCrossFade)
		{
			dice.UpdateColours(DeltaTime);
			dice.UpdateDiceShard(DeltaTime);
		}
	}
	#endregion
	#region draw
	public static void DrawDiceSmasherProbability(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Texture2D HUDSheet, SpriteFont GameFont, Vector2 Offset)
	{
		// The frame, its header and the grid are drawn 350 px up, and the percentage row and
		// cross-fade shards 390 px up. All of them shift by frameLerper.Value, so they move
		// together.
		totalPotentialShardsFrame.DrawFF_Frame(pointspritebatch, HUDSheet, 1f, Offset - new Vector2(0f, 350) + new Vector2(0f,frameLerper.Value));
		TextFunctions.DrawTextWithDropShadow(frameHeader, 4f, totalPotentialShardsFrame.vLocation + Offset+ new Vector2(0f,frameLerper.Value) - new Vector2(0f, 350) + new Vector2(114, YBuffer/2-20), Color.White,1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
		
		TextFunctions.DrawTextWithDropShadow(dicePercentageHeader, 4f, totalPotentialShardsFrame.vLocation + Offset+ new Vector2(0f,frameLerper.Value) - new Vector2(0f, 350) + new Vector2(120, -170), Color.White,1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
		
		for(int i = 0; i < diceShardsInFrame.Length; i++)
		{
			diceShardsInFrame[i].DrawDiceShard(pointspritebatch, SpriteSheet, false, Offset + new Vector2(0f,frameLerper.Value) - new Vector2(0f, 350));
		}
		
		for(int i = 0; i < diceCrossFade.Length; i++)
		{
			diceCrossFade[i].DrawDiceShard(pointspritebatch, SpriteSheet, false, Offset - new Vector2(0f, 390) + new Vector2(0f,frameLerper.Value));
		}
		
		for(int i = 0; i < diceShardPercentage.Length; i++)
		{
			// The rare slot's own shard is not drawn because the cross-fade shards occupy that
			// spot; its label and percentage are still drawn.
			if(i == 0 || i == 2)
			{
				diceShardPercentage[i].DrawDiceShard(pointspritebatch, SpriteSheet, false, Offset - new Vector2(0f, 390) + new Vector2(0f,frameLerper.Value));
			}
			// Labels are roughly centred by shifting left 14 px per half the character count,
			// using integer division. "Common" (6 characters) shifts 42 px, while "Rare" and
			// "Ultra" both shift 28 px.
			TextFunctions.DrawTextWithDropShadow(diceShardPercentageType[i], 3f, diceShardPercentage[i].vLocation + Offset - new Vector2(0f, 390) + new Vector2(0f, frameLerper.Value)+ new Vector2(-(diceShardPercentageType[i].Length/2*14), 34), Color.White,1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
			TextFunctions.DrawJustifiedText(diceShardPercentageNumber[i], 3f, diceShardPercentage[i].vLocation + Offset - new Vector2(0f, 390) + new Vector2(0f, frameLerper.Value)+ new Vector2(6, -40), Color.White,1f, GameFont, pointspritebatch, true,true);
		}
		
		TextFunctions.DrawTextWithDropShadow(NoDice1, 5f, Offset + new Vector2(86, stringLerper.Value), Color.White,1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
		TextFunctions.DrawTextWithDropShadow(NoDice2, 5f, Offset + new Vector2(100, 40 + stringLerper.Value), Color.White,1f, GameFont, pointspritebatch, Game1.ReferenceScreenRes, true, false);
	}
	#endregion
	
}
}
