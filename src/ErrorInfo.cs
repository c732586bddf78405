/*
 * Chooses the message shown on the error screen and hands it to a ShopInfo, which then updates and
 * draws it. The choice depends on two things: the static TimesHit counter, which is shared by
 * every instance and counts calls to SetUpNewErrorInfo, and the error text in
 * Game1.AmazonErrorString. The first call shows a random introduction, calls made after six
 * earlier ones show a random too-many-errors line, and the calls in between pick a line that
 * matches the error text. SetUpNewErrorInfo must run before UpdateErrorInfo or DrawErrorInfo,
 * since it creates the ShopInfo they use.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Input.Touch;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
namespace PrilaTro
{
    class ErrorInfo
    {
        ShopInfo shopinfo;


        /// <summary>
        /// Static, so the count carries over across error screens. Nothing in this class resets it;
        /// it is only incremented.
        /// </summary>
        static int TimesHit = 0;

        public ErrorInfo()
        { }


        public void SetUpNewErrorInfo(SpriteFont GameFont)
        {
            shopinfo = new ShopInfo();
			string infostring = string.Empty;
            if(TimesHit == 0)
            {

                // The upper bound of Next is exclusive, so this yields 0 to 3, one value per
                // introduction line.
                int randomvalue = Game1.Rnd.Next(0,4);
				if(randomvalue == 0)
				{
					infostring = AllGameText.FunPolice_Introduction1;
				
				}
				else if(randomvalue == 1)
				{
					infostring = AllGameText.FunPolice_Introduction2;
				}
                 else if(randomvalue == 2)
				{
					infostring = AllGameText.FunPolice_Introduction3;
				}
				else
				{
					infostring = AllGameText.FunPolice_Introduction4;
				}
            }
            else if(TimesHit >5)
            {
                int randomvalue = Game1.Rnd.Next(0,3);

                if (randomvalue == 0)
                {
                    infostring = AllGameText.FunPolice_TooManyErrors;
                }
                else if(randomvalue == 1)
                {
                    infostring = AllGameText.FunPolice_TooManyErrors2;
                }
                else
                {
                    infostring = AllGameText.FunPolice_TooManyErrors3;
                }
            }
            else
            {if(Game1.AmazonErrorString == "ProvisionedThroughputExceededException")
                {
                int TempRandomResult = Game1.Rnd.Next(0,2);

                    if(TempRandomResult == 0)
                    {
                        infostring = AllGameText.FunPolice_ProvisionedThroughputExceededExceptionOne;
                    }
                    else
                    {
                        infostring = AllGameText.FunPolice_ProvisionedThroughputExceededExceptionTwo;
                    }
                }
                else if(Game1.AmazonErrorString == "ResourceNotFoundException")
                {
                    infostring = AllGameText.FunPolice_NoTable;
                
					
                }
                else if(Game1.AmazonErrorString == "InternalServerError")
                {
					int TempRandomResult = Game1.Rnd.Next(0,3);
						
				
					if(TempRandomResult == 0)
					{
						infostring = AllGameText.FunPolice_InternalServer_1;
					}
					else if(TempRandomResult == 1)
					{
						infostring = AllGameText.FunPolice_InternalServer_2;
					}
					else
					{
						infostring = AllGameText.FunPolice_InternalServer_3;
					}
				
                }
                else if(Game1.AmazonErrorString == "ServiceUnavailableException")
                {
                    int ServiceUnAvailableRandom = Game1.Rnd.Next(0, 4);

                    if(ServiceUnAvailableRandom == 0)
                    {
                        infostring = AllGameText.FunPolice_ServiceUnavailableException1;
                    }
                    else if(ServiceUnAvailableRandom == 1)
                    {
                        infostring = AllGameText.FunPolice_ServiceUnavailableException2;
                    }
                    else if(ServiceUnAvailableRandom == 2)
                    {
                        infostring = AllGameText.FunPolice_ServiceUnavailableException3;
                    }
                    else
                    {
                        infostring = AllGameText.FunPolice_ServiceUnavailableException4;
                    }


                }
				else if(Game1.AmazonErrorString == "PlayerNotInDataBase")
				{
					infostring = AllGameText.FunPolice_PlayerNoLongerThere1;
				}
                else
                {
					int TempRandomResult = Game1.Rnd.Next(0,3);
						
				
					if(TempRandomResult == 0)
					{
						infostring = AllGameText.FunPolice_InternalFailure_1;
					}
					else if(TempRandomResult == 1)
					{
						infostring = AllGameText.FunPolice_InternalFailure_2;
					}
					else
					{
						infostring = AllGameText.FunPolice_InternalFailure_3;
					}
                    
                }

            }

            // Checked last, so in this load-failed overlay mode the lost-save message replaces
            // whatever was chosen above. TimesHit still advances.
            if(Game1.overlaymode == OverlayMode.Error_LoadFailed_DataRetrievedSetUp)
            {
                infostring = AllGameText.FunPolice_LostSave;

            }
            // Incremented after the choice is made, so the first call sees 0 and gets an
            // introduction.
            TimesHit++;
            shopinfo.SetUpShopIndfo(GameFont,infostring);
        }

        public void UpdateErrorInfo(float DeltaTime)
        {
            shopinfo.UpdateInfo(DeltaTime);
        }

        public void DrawErrorInfo(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDShet, Vector2 Offset)
        {
            shopinfo.DrawInfo(GameFont,pointspritebatch,HUDShet,Offset);
        }
    }
}
