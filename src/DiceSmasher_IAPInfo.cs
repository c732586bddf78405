/*
 * Chooses a shop message and hands it to a ShopInfo, which does all the updating and drawing.
 * MessageCounter and the UniqueRandomizer are static, so all instances share them. The first setup
 * in a run shows one of two intro texts, and every later setup draws a value from the randomizer.
 * SetUpDiceMinerIAPInfo must run before the update or draw methods, because it creates the
 * ShopInfo.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using PrilaTro;

namespace PrilaTro
{
	internal class DiceSmasher_IAPInfo
	{
		ShopInfo shopinfo;
		static int MessageCounter;
		
		public DiceSmasher_IAPInfo ()
		{
		}
		
		/// <summary>
		/// Values 0 to 7 choose messages one to eight, and any other value falls through to message
		/// nine.
		/// </summary>
		static UniqueRandomizer uniquerandomizer = new UniqueRandomizer(0,9);
		public void SetUpDiceMinerIAPInfo(SpriteFont GameFont)
		{
			shopinfo = new ShopInfo();
			string IAPInfoText = "Null";
			if(MessageCounter == 0)
			{
				// The upper bound of Random.Next is exclusive, so this returns 0 or 1 and each
				// intro text has the same chance.
				int randomIntro = Game1.Rnd.Next(0,2);
				if(randomIntro == 0)
				{
					IAPInfoText = AllGameText.DiceProspector_IAP_IntroA;
				}else
					IAPInfoText = AllGameText.DiceProspector_IAP_IntroB;
			}
			else{
				int newValue = uniquerandomizer.GetValue();
				if(newValue == 0)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageOne;
				else if(newValue == 1)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageTwo;
				else if(newValue == 2)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageThree;
				else if(newValue == 3)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageFour;
				else if(newValue == 4)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageFive;
				else if(newValue == 5)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageSix;
				else if(newValue == 6)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageSeven;
				else if(newValue == 7)
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageEight;
				else 
					IAPInfoText = AllGameText.DiceProspector_IAP_MessageNine;
			}
			// The counter goes up on every setup, so only the very first setup can show an intro.
			MessageCounter++;
			shopinfo.SetUpShopIndfo(GameFont, IAPInfoText);
		}

		public void UpdateMinerIAPInfo(float DeltaTime)
		{
			shopinfo.UpdateInfo(DeltaTime);
		}
			
		public void DrawMinerIAPInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet, Vector2 Offset)
		{
			shopinfo.DrawInfo(GameFont, pointspritebatch, HUDSheet, Offset);
		}

	}
}
