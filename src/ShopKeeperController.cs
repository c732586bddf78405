using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
#if WINDOWS_PHONE
using PrilaTro.PhoneHelpers;
#endif



namespace PrilaTro
{
    class ShopKeeperController
    {
        TutorialBox TextBox;

        GameObject ShopKeeper;
        SmartObject PlayerCharacter;
        Vector2 PlayerLocation;

        bool TextBoxIsActive;

        float PauseTimer;

        float PlayerCharacterOffset;
        static internal float TargetPlayerCharacterOffset = 0;

        GameObject masseuse;

        static internal bool PlayerCharacterIsFacingLeft = false;

        static UniqueRandomizer uniquerandomizer;
        static int SHopKeeperMessageCount = 0;

        static Vector2 DefaultPosForTextBox = new Vector2(60, 40);

        bool SimpleDescriptionActive;

        static internal bool FirstMessageAfterSetUp;

        ShopButtonType CurrentPurchaseType;

        public ShopKeeperController(Hero hero)
        {

            SimpleDescriptionActive = false;

            PlayerCharacterIsFacingLeft = false;

            TargetPlayerCharacterOffset = 0;
            PlayerCharacterOffset = 0;

            TextBoxIsActive = true;

            PlayerCharacter = hero;

            if (uniquerandomizer == null)
            {
                uniquerandomizer = new UniqueRandomizer(0, 24);
            }


            if (ShopKeeper == null)
            {
                ShopKeeper = new GameObject();
                ShopKeeper.DrawRect = CharacterRectangles.ShopKeeper;

                ShopKeeper.SetDrawOriginToCentre();
                ShopKeeper.DrawOrigin.Y = ShopKeeper.DrawRect.Height;

                ShopKeeper.vLocation = new Vector2(-106, -16);

                PlayerLocation = new Vector2(-130, -16);

                ShopKeeper.scale = Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale;

                PlayerCharacter.scale = ShopKeeper.scale;

                PlayerCharacter.SetDrawOriginToCentre();
                PlayerCharacter.DrawOrigin.Y = PlayerCharacter.DrawRect.Height;
            }

            if (masseuse == null)
            {
                masseuse = new GameObject();
                masseuse.scale = Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale;

                masseuse.DrawRect = CharacterRectangles.masseuse;

                masseuse.SetDrawOriginToCentre();
                masseuse.DrawOrigin.Y = masseuse.DrawRect.Height;

                masseuse.vLocation = new Vector2(0, -16);

            }


        }

        public void SetUpShopKeeperGuy(SpriteFont GameFont)
        {

            TextBox = new TutorialBox();

            PauseTimer = 0;

            string ShopKeeperIntroText = string.Empty;

            Vector2 CustomPosForTextBox = DefaultPosForTextBox;

            if (ShopController.ShopHasShopKeeper == true)
            {
                ShopKeeperIntroText = GetShopKeeperTextForIntro();
                PauseTimer = 1.5f;

                if (StaminaSpaController.StaminaTutrialActive == true)
                {
                    ShopKeeperIntroText = AllGameText.ShopKeeperIntro_Spa;
                }

            }
            else
            {

                int StoryLevelCorrector = 1;
                CustomPosForTextBox = new Vector2(60, 530);
                if (Game1.ActiveLevel == 2 + StoryLevelCorrector)
                {
                    ShopKeeperIntroText = AllGameText.Story01;
                }
                else if (Game1.ActiveLevel == 3 + StoryLevelCorrector)
                {
                    ShopKeeperIntroText = AllGameText.Story02;
                }
                else if (Game1.ActiveLevel == 4 + StoryLevelCorrector)
                {
                    ShopKeeperIntroText = AllGameText.Story03;
                }
                else if (Game1.ActiveLevel == 5 + StoryLevelCorrector)
                {
                    ShopKeeperIntroText = AllGameText.Story04;
                }
                else
                {
                    TextBoxIsActive = false;
                }

                PauseTimer = 0.3f;
            }

            //this gets rid of the pause when we start a nea story area
            if (FirstMessageAfterSetUp == true)
            {
                FirstMessageAfterSetUp = false;
                PauseTimer = 0.4f;
            }

            SHopKeeperMessageCount++;

            if (TextBoxIsActive == true)
            {
                CreateTextBox(ShopKeeperIntroText, GameFont, CustomPosForTextBox, 0);
            }

        }

        /// <summary>
        /// 0=Shopkeeper
        /// 1=Shopinfo
        /// 2=Masseuse
        /// </summary>
        public void CreateTextBox(string TextToDisplay, SpriteFont GameFont, Vector2 PosForTextBox,int ShopKeeper_ShopKeeperInfo_Masseuse)
        {
            SimpleDescriptionActive = false;

            TextBox.SetUpTutorial(TextToDisplay, GameFont, ActiveTutorialMode.None, true, PosForTextBox, "HHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHHH", 3, false);

            if (ShopController.ShopHasShopKeeper == true && ShopKeeper_ShopKeeperInfo_Masseuse==0)
            {
                TextBox.paragraph.ff_frame.SetForSpeech();
            }
            else if (ShopKeeper_ShopKeeperInfo_Masseuse == 1)
            {
                TextBox.paragraph.ff_frame.SetForShopKeeperInfo();
            }
            else if (ShopKeeper_ShopKeeperInfo_Masseuse == 2)
            {
                TextBox.paragraph.ff_frame.SetForMasseuese();
            }
            
        }

        public void ActivateSimpelDescription(SpriteFont GameFont)
        {
            if (SimpleDescriptionActive == false)
            {
                

                string TempDesc = " ";

                if (CurrentPurchaseType == ShopButtonType.XPBoostSmall)
                {
                    TempDesc = AllGameText.ShopSimpleescriptionXPBoostSmall;
                }
                else if (CurrentPurchaseType == ShopButtonType.XPBoostMedium)
                {
                    TempDesc = AllGameText.ShopSimpleescriptionXPBoostMedium;
                }
                else if (CurrentPurchaseType == ShopButtonType.XPBoostLarge)
                {
                    TempDesc = AllGameText.ShopSimpleescriptionXPBoostLarge;
                }
                else if (CurrentPurchaseType == ShopButtonType.XPFocus)
                {
                    TempDesc = AllGameText.ShopSimpleDescriptionXPFocus;
                }
                else if (CurrentPurchaseType == ShopButtonType.XPShield)
                {
                    TempDesc = AllGameText.ShopSimpleDescriptionXPShield;
                }
                else if (CurrentPurchaseType == ShopButtonType.MonsterCatcher)
                {
                    TempDesc = AllGameText.ShopSimpleDescriptionMOnsterCatcher;
                }
                else if (CurrentPurchaseType == ShopButtonType.PheonixUp)
                {
                    TempDesc = AllGameText.ShopSimpleDescriptionPhoenixUp;
                }
                else if (CurrentPurchaseType == ShopButtonType.PheonixUp_Upgrade)
                {
                    TempDesc = AllGameText.ShopSimpleDescriptionPhoenixUpLevel;
                }
                else if (CurrentPurchaseType == ShopButtonType.MonsterCatcherUpgrade)
                {
                    TempDesc = AllGameText.ShopSimpleDescriptionMOnsterCatcherLevel;
                }

                CreateTextBox(TempDesc, GameFont, DefaultPosForTextBox,1);

                SimpleDescriptionActive = true;
                TextBox.paragraph.ff_frame.SetForStandardColour();

                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_Navigate);
            }

            
        }

        public void PurchaseSelected(ShopButtonType buttontype, SpriteFont GameFont, bool Masseuse)
        {
            CurrentPurchaseType = buttontype;
            string TextToUse = "NULL";

            PauseTimer = 0.7f;

            int MessageCode = 1;

            if (Masseuse == true)
            {
                MessageCode = 2;

                int SpaMessageNumber = Game1.Rnd.Next(0, 8);

                switch (SpaMessageNumber)
                {
                    case 0:
                        TextToUse = AllGameText.SpaDesc001;
                        break;

                    case 1:
                        TextToUse = AllGameText.SpaDesc002;
                        break;
                    case 2:
                        TextToUse = AllGameText.SpaDesc003;
                        break;
                    case 3:
                        TextToUse = AllGameText.SpaDesc004;
                        break;
                    case 4:
                        TextToUse = AllGameText.SpaDesc005;
                        break;
                    case 5:
                        TextToUse = AllGameText.SpaDesc006;
                        break;
                    default:
                        TextToUse = AllGameText.SpaDesc007;
                        break;
                }

                if (StaminaSpaController.StaminaTutrialActive == true)
                {
                    TextToUse = AllGameText.SpaDescIntro;
                }
                
            }
            else if (buttontype == ShopButtonType.XPBoostSmall)
            {
                int Rand = Game1.Rnd.Next(0, 4);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostSmall1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostSmall2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostSmall2;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostSmall3;
                }
            }
            else if (buttontype == ShopButtonType.XPBoostMedium)
            {
                int Rand = Game1.Rnd.Next(0, 4);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostMedium1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostMedium2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostMedium3;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostMedium4;
                }
            }
            else if (buttontype == ShopButtonType.XPBoostLarge)
            {
                int Rand = Game1.Rnd.Next(0, 4);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostStrongest1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostStrongest2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostStrongest3;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPBoostStrongest4;
                }
            }
            else if (buttontype == ShopButtonType.XPFocus)
            {
                int Rand = Game1.Rnd.Next(0, 4);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPFocus1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPFocus2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPFocus3;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPFocus4;
                }
            }
            else if (buttontype == ShopButtonType.XPShield)
            {
                int Rand = Game1.Rnd.Next(0, 4);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPShield1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPShield2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPShield3;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_XPShield4;
                }
            }

            else if (buttontype == ShopButtonType.MonsterCatcher)
            {
                int Rand = Game1.Rnd.Next(0, 4);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher3;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher4;
                }
            }
            else if (buttontype == ShopButtonType.PheonixUp)
            {
                int Rand = Game1.Rnd.Next(0, 8);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp3;
                }
                else if (Rand == 3)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp4;
                }
                else if (Rand == 4)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp5;
                }
                else if (Rand == 5)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp6;
                }
                else if (Rand == 6)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp6;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp8;
                }
            }
            else if (buttontype == ShopButtonType.PheonixUp_Upgrade)
            {
                int Rand = Game1.Rnd.Next(0, 5);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp_Upgrade1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp_Upgrade2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp_Upgrade3;
                }
                else if (Rand == 3)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp_Upgrade4;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_phoenixUp_Upgrade5;
                }
            }

            else if (buttontype == ShopButtonType.MonsterCatcherUpgrade)
            {
                int Rand = Game1.Rnd.Next(0, 5);

                if (Rand == 0)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher_Upgrade1;
                }
                else if (Rand == 1)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher_Upgrade2;
                }
                else if (Rand == 2)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher_Upgrade3;
                }
                else if (Rand == 3)
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher_Upgrade4;
                }
                else
                {
                    TextToUse = AllGameText.ShopKeeperDescription_MonsterCatcher_Upgrade5;
                }
            }



            CreateTextBox(TextToUse, GameFont, DefaultPosForTextBox,MessageCode);
        }

        public string GetShopKeeperTextForIntro()
        {
            string ReturnString = string.Empty;
            if (SHopKeeperMessageCount == 0)
            {
                int FirstMessageRandomizer = Game1.Rnd.Next(0, 2);

                if (FirstMessageRandomizer == 0)
                {
                    ReturnString = AllGameText.ShopKeeperIntro_01;
                }
                else
                {
                    ReturnString = AllGameText.ShopKeeperIntro_02;
                }
            }
            else
            {
                int UniqueRandom = uniquerandomizer.GetValue();
                switch (UniqueRandom)
                {
                    case 0:
                        ReturnString = AllGameText.ShopKeeperMessage_01;
                        break;
                    case 1:
                        ReturnString = AllGameText.ShopKeeperMessage_02;
                        break;
                    case 2:
                        ReturnString = AllGameText.ShopKeeperMessage_03;
                        break;
                    case 3:
                        ReturnString = AllGameText.ShopKeeperMessage_04;
                        break;

                    case 4:
                        ReturnString = AllGameText.ShopKeeperMessage_05;
                        break;
                    case 5:
                        ReturnString = AllGameText.ShopKeeperMessage_06;
                        break;
                    case 6:
                        ReturnString = AllGameText.ShopKeeperMessage_07;
                        break;
                    case 7:
                        ReturnString = AllGameText.ShopKeeperMessage_08;
                        break;

                    case 8:
                        ReturnString = AllGameText.ShopKeeperMessage_09;
                        break;
                    case 9:
                        ReturnString = AllGameText.ShopKeeperMessage_10;
                        break;
                    case 10:
                        ReturnString = AllGameText.ShopKeeperMessage_11;
                        break;
                    case 11:
                        ReturnString = AllGameText.ShopKeeperMessage_12;
                        break;

                    case 12:
                        ReturnString = AllGameText.ShopKeeperMessage_13;
                        break;
                    case 13:
                        ReturnString = AllGameText.ShopKeeperMessage_14;
                        break;
                    case 14:
                        ReturnString = AllGameText.ShopKeeperMessage_15;
                        break;
                    case 15:
                        ReturnString = AllGameText.ShopKeeperMessage_16;
                        break;

                    case 16:
                        ReturnString = AllGameText.ShopKeeperMessage_17;
                        break;
                    case 17:
                        ReturnString = AllGameText.ShopKeeperMessage_18;
                        break;
                    case 18:
                        ReturnString = AllGameText.ShopKeeperMessage_19;
                        break;
                    case 19:
                        ReturnString = AllGameText.ShopKeeperMessage_20;
                        break;

                    case 20:
                        ReturnString = AllGameText.ShopKeeperMessage_21;
                        break;
                    case 21:
                        ReturnString = AllGameText.ShopKeeperMessage_22;
                        break;
                    case 22:
                        ReturnString = AllGameText.ShopKeeperMessage_23;
                        break;
                    case 23:
                        ReturnString = AllGameText.ShopKeeperMessage_24;
                        break;
                    default:
                        ReturnString = AllGameText.ShopKeeperMessage_25;
                        break;
                }
            }
            return ReturnString;
        }

        public void UpdateShopKeeperGuy(float DeltaTime, Vector2 TrainPosition, Vector2[] MultiTouchTapArray, Player localplayer)
        {
            PauseTimer -= DeltaTime;

            if (TextBoxIsActive == true && PauseTimer < 0)
            {
                TextBox.CheckForTapToSkipText(MultiTouchTapArray, false, localplayer);
                TextBox.UpdateTutorialBox(DeltaTime);
            }

            var PlayerLocationpostransform = PlayerLocation * PlayerCharacter.scale * new Vector2(1, Game1.ScreenRatioUpwardsMultiplier.Y) + TrainPosition + new Vector2(PlayerCharacterOffset,0);

            PlayerCharacter.vLocation = PlayerLocationpostransform;

            float MoveSign=0;

            PlayerCharacter.IsOpponnet = PlayerCharacterIsFacingLeft;

            if (PlayerCharacterOffset != TargetPlayerCharacterOffset)
            {
                PlayerCharacter.animationstate = AnimationState.Walking;

                PlayerCharacter.UpdateAnimation(DeltaTime);

                float PlayerCharMoveSpeed = 200;

                if (PlayerCharacterOffset > TargetPlayerCharacterOffset)
                {
                    PlayerCharacterOffset -= PlayerCharMoveSpeed * DeltaTime;

                    MoveSign = -100;

                    if (PlayerCharacterOffset < TargetPlayerCharacterOffset)
                    {
                        PlayerCharacterOffset = TargetPlayerCharacterOffset;

                        PlayerCharacter.SetStandingDrawRectangle();

                        PlayerCharacter.animationstate = AnimationState.Standing;
                    }
                }
                else
                {
                    MoveSign = +100;

                    PlayerCharacterOffset += PlayerCharMoveSpeed * DeltaTime;

                    if (PlayerCharacterOffset > TargetPlayerCharacterOffset)
                    {
                        PlayerCharacterOffset = TargetPlayerCharacterOffset;

                        PlayerCharacter.SetStandingDrawRectangle();

                        PlayerCharacter.animationstate = AnimationState.Standing;
                    }
                }       
            }
            else
            {
                if (PlayerCharacter.animationstate == AnimationState.Walking)
                {
                    PlayerCharacter.animationstate = AnimationState.Standing;
                    PlayerCharacter.SetStandingDrawRectangle();
                   
                }
            }
           
        }

        public void DrawShopKeeperGuy(SpriteBatch pointspritebatch, Texture2D SpriteSheet,Texture2D HUDSheet, SpriteFont GameFont, Vector2 Trainposition, Vector2 TarinScrollOffset)
        {
            if (StaminaSpaController.StaminaSpaTrainCarActive==true)
            {
                masseuse.vLocation.X = -250;
                masseuse.Draw(pointspritebatch, SpriteSheet, masseuse.vLocation * masseuse.scale * new Vector2(1, Game1.ScreenRatioUpwardsMultiplier.Y) + Trainposition + TarinScrollOffset, new Vector2(-masseuse.scale, masseuse.scale), 0, true, masseuse.DrawRect, masseuse.fAlpha, masseuse.GetColour());
            }

            PlayerCharacter.SimpleDrawCharacter(pointspritebatch, SpriteSheet, false, TarinScrollOffset);
            if (ShopController.ShopHasShopKeeper==true)
            {
                ShopKeeper.Draw(pointspritebatch, SpriteSheet, ShopKeeper.vLocation * ShopKeeper.scale * new Vector2(1, Game1.ScreenRatioUpwardsMultiplier.Y) + Trainposition + TarinScrollOffset, new Vector2(-ShopKeeper.scale, ShopKeeper.scale), 0, true, ShopKeeper.DrawRect, ShopKeeper.fAlpha, ShopKeeper.GetColour());
            }
            
        }

        public void DrawShopGuyTextBox(SpriteFont GameFont, SpriteBatch pointspritebatch, Texture2D HUDSheet)
        {


            if (TextBoxIsActive == true)
            {
                TextBox.DrawTutorialBox(GameFont, pointspritebatch, HUDSheet);
            }
            
        }

    }
}
