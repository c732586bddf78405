/*
 * Runs the screen for buying a monster hunt: a grid of the monsters in each box, a box selector,
 * the cost text, the purchase control, a back button and a mini status bar. The constructor builds
 * every part and then calls SetUpNewMonsterBox. That call must happen before the first update or
 * draw, because it is what creates HuntTextBox. Each update passes input to the parts and rebuilds
 * the page when the selector changes or when ForceSetUpNewElements is set. Going back is reported
 * by the return value, and starting a hunt through BeginHunt. In the weekly monster overlay the
 * selector is hidden and the cost comes from price tier 2.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

using PrilaTro.MonsterHunter;

namespace PrilaTro.MonsterHunter
{ 
    //this is the buy monsterscreen which coordinates all the above classes
    //and will consist of the following components

    //currency manager/get bottom dice image
    //desritpion text
    //2 in 1 monster image
    //date/currently not used
    //up down/left right buttons
    //back
    //confirm

    class HuntingScreenBuyViewManager
    {
        //initialisation info
        //user keeps going into this screen
        //can cycle between monsters to see,
        //1 x manager class
        //component 1
        MonsterHunterSubScreenTextBoxManager HuntTextBox;

        //component 2
        ConfirmCancelHuntButton BackToMainScreenButton;

        //is just used for displaying the dice data
        MenuStatusBar_MiniStatusBar minstatusbar;
        /// <summary>
        /// Seconds waited before the mini status bar starts updating. It stops growing once it
        /// reaches 0.4.
        /// </summary>
        float DelaForMiniStatusBar;


        //component 3
        MonsterBoxDisplayHandler MonsterBoxDisplayHandler;

        //component 4
        TweakButton tweakbutton;

        //component 5
        public int MonsterBoxPage;

        //component 6
        public PurchaseInfo purchaseinfo;

        //attributes
        internal static bool ForceSetUpNewElements;

        /// <summary>
        /// The cost in uncut dice of the page shown at construction. SetUpNewMonsterBox does not
        /// update this field; it passes its own NewCost on instead.
        /// </summary>
        public  int Cost;
        //methods

        public HuntingScreenBuyViewManager(SpriteFont GameFont, Player localplayer)    
        {
            // Fills the shared box table on first use. Every later read of boxcontntsarray in this
            // class depends on it.
            MonsterBoxDataArrayHolder.SetUpArray();

            SetUpNewElements(GameFont, localplayer);

            BackToMainScreenButton = new ConfirmCancelHuntButton(localplayer);

            tweakbutton = new TweakButton(new Vector2(311f, 60f), new Vector2(420f, 4f));

            // The selector covers box indexes 0 to NumberOfBoxes-1 in steps of 1.
            tweakbutton.mMaxLimit = MonsterHunterBoxContentsArray.NumberOfBoxes - 1;
            tweakbutton.mMinLimit = 0f;
            tweakbutton.mStepValue = 1f;
            // Starts on MonsterBoxPage, which is still 0 here because nothing has set the field
            // yet.
            tweakbutton.mCurrentValue = MonsterBoxPage;

            tweakbutton.SetTitle(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].boxname);
            tweakbutton.SetCyclicflag(true);
            
            MonsterBoxDisplayHandler = new MonsterBoxDisplayHandler(MonsterBoxPage, localplayer);

            purchaseinfo = new PurchaseInfo();

            Cost = GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir);

            purchaseinfo.SetNewPurchase(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir, localplayer, Cost);

            SetUpNewMonsterBox(localplayer, GameFont);
        }
        /// <summary>
        /// Replaces the box display and the mini status bar and restarts the delay, so the new bar
        /// waits another 0.4 seconds before it updates.
        /// </summary>
        public void SetUpNewElements(SpriteFont GameFont, Player localplayer)
        {
            MonsterBoxDisplayHandler = new MonsterBoxDisplayHandler(MonsterBoxPage, localplayer);


            minstatusbar = new MenuStatusBar_MiniStatusBar();
            minstatusbar.SetUpNewMiniStatusBar(true, false, false);

            DelaForMiniStatusBar = 0f;
        }
        public void ExitBackToMain()
        {
            minstatusbar.LerpOffScreen();
        }

        /// <summary>
        /// Each frame runs the text box, the back button, the delayed status bar, the box grid, the
        /// selector and then the purchase control, in that order. GoBack is the return value.
        /// BeginHunt comes from the purchase control and stays false until that control reports a
        /// purchase.
        /// </summary>
        public bool UpdateHuntingBuyManager(float DeltaTime, SpriteFont GameFont,
            Vector2[] MultiTouchTapArray, float XOffset,
            Vector2[] MultTouchTouchLocations,
            Player localplayer,
            out bool BeginHunt)
        {
            BeginHunt = false;

            HuntTextBox.UpdateMonsterTextBox(DeltaTime, MultiTouchTapArray,localplayer);

            bool GoBack = false;
            // The button forces GoBack to false while the screen is slid more than 10 units
            // sideways, so a tap during a slide does not leave the screen.
            BackToMainScreenButton.UpdatePurchaseCancelButtons(MultiTouchTapArray, DeltaTime,XOffset, out GoBack, localplayer);

            if (DelaForMiniStatusBar < 0.4f)
            {
                DelaForMiniStatusBar += DeltaTime;
            }
            else
            { 
            minstatusbar.UpdateMenuStatusBar(DeltaTime);
            }

            MonsterBoxDisplayHandler.UpdateMonsterBoxDisplayHandler(DeltaTime);

            TweakButton.BUTTON_TYPE result = (TweakButton.BUTTON_TYPE)tweakbutton.UpdateOption(DeltaTime, MultTouchTouchLocations, 
                new Vector2(XOffset, 0f));

            // A selector press or the static flag rebuilds the page. The flag is cleared after one
            // rebuild, so setting it causes exactly one refresh.
            if (result != TweakButton.BUTTON_TYPE.NONE||ForceSetUpNewElements)
            {
                SetUpNewMonsterBox(localplayer, GameFont);
                if (ForceSetUpNewElements)
                {ForceSetUpNewElements = false;}
            }


            BeginHunt = purchaseinfo.UpdatePurchaseInfo(DeltaTime, MultiTouchTapArray, localplayer, GameFont);
           
            return GoBack;
        }
        public void BeginMonterreval()
        {
            minstatusbar.LerpOffScreen();

        }

        /// <summary>
        /// Takes the selector's value as the page, rebuilds the grid and works out the cost from
        /// that box's price tier. In the weekly overlay the title is left unchanged and tier 2 is
        /// used for both the cost and the text box's tier. purchaseinfo still receives the box's
        /// own tier, together with that cost.
        /// </summary>
        private void SetUpNewMonsterBox(Player localplayer, SpriteFont GameFont)
        {
            MonsterBoxPage = (int)tweakbutton.GetCurrentValue();

            if (Game1.overlaymode != OverlayMode.WeeklyMonster)
            {
                tweakbutton.SetTitle(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].boxname);
            }

            MonsterBoxDisplayHandler.SetUpNewPage(MonsterBoxPage, localplayer);

            int NewCost = GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir);

            if (Game1.overlaymode == OverlayMode.WeeklyMonster)
            {
                NewCost = GameBalancing_MonsterHunterPriceTeirs.GetUncutDiceCostFromMonsterHunterProiceTeir(2);
            }

            // Created on the first call only and reused after that; later pages just reset its
            // purchase data.
            if (HuntTextBox == null)
            {
                HuntTextBox = new MonsterHunterSubScreenTextBoxManager(false, GameFont, true);
            }

            int BoxCost= MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir;
            if (Game1.overlaymode == OverlayMode.WeeklyMonster)
            {
                  BoxCost = 2;
             }

            HuntTextBox.SetFornewPurchase(NewCost, localplayer, GameFont,BoxCost);


            purchaseinfo.SetNewPurchase(MonsterBoxDataArrayHolder.boxcontntsarray[MonsterBoxPage].CostTeir, localplayer, NewCost);
        }
        public void DrawHuntingBuyManager(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, 
            SpriteFont GameFont,
            float XOffset,
            Texture2D HUDSheet,
            Player localplayer)
        {
            HuntTextBox.DrawMonsterTextBox(GameFont, pointspritebatchtoplayer, HUDSheet,XOffset);

            BackToMainScreenButton.DrawPurchaseCancelButtons(pointspritebatchtoplayer, SpriteSheet, GameFont, XOffset);
            minstatusbar.DrawMiniStatusBar(pointspritebatchtoplayer, HUDSheet, SpriteSheet, GameFont, localplayer);
            MonsterBoxDisplayHandler.DrawMonsterBoxDisplayHandler(pointspritebatchtoplayer, SpriteSheet, XOffset);

            // The selector is drawn only outside the weekly overlay, the same condition under
            // which its title is kept up to date.
            if (Game1.overlaymode != OverlayMode.WeeklyMonster)
            {
                tweakbutton.DrawTweakButton(pointspritebatchtoplayer, SpriteSheet, GameFont, new Vector2(XOffset, 0f));
            }

            purchaseinfo.DrawPurchaseInfo(pointspritebatchtoplayer, XOffset, SpriteSheet, GameFont);

        }
    }
}
