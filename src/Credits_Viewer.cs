/*
 * Builds and runs a scrolling credits screen. Setup creates the back button, then calls
 * CreditList, which fills five credit items whose vertical positions are chained from each
 * previous item's measured height. CreditList also creates the FaceBookButton hit box and a
 * ScrollingBar clamped to the total height. Each frame, Update advances the scrolling bar and the
 * back button's lerper, tests taps on the hit box and picks a scroll speed from where that hit box
 * sits on screen. Draw renders every credit item shifted by the same scrolling offset and puts the
 * back button on the top-layer batch. Setup must run before Update or Draw, because the list, the
 * scrolling bar, the back button and FaceBookButton are only created there.
 */
using System.Collections.Generic;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

/// <summary>
/// For viewing the credits
/// </summary>

namespace PrilaTro
{
    /// <summary>
    /// Besides the button and scrolling bar, the only state Update keeps between frames is the two
    /// flags mIsBounce and mIsLerping; height_offset and index are working values used only while
    /// CreditList builds the roll.
    /// </summary>
    class Credits_Viewer
    {
        // Gap to each headers.
        const float GAP_BETWEEN_EACH_HEADER = 120f;
        /// <summary>
        /// Added together with TEXT_FACEBOOK_OFFSET, this gives 250 + 45 = 295. That is the
        /// distance below the last item's base Y where both the drawn icon and the FaceBookButton
        /// hit box sit, so the two constants must stay in step for taps to land on the icon.
        /// </summary>
        const float GAP_FACEBOOK_OFFSET = 250f;
        /// <summary>
        /// Subtracted from the reference screen height, both for the scrolling bar's starting
        /// offset and for the upper end of its clamp.
        /// </summary>
        const float GAP_MENUBAR_OFFSET = 120f;
        /// <summary>
        /// Pushes only the last header 60 units below its computed slot; the icon and the hit box
        /// are placed without it.
        /// </summary>
        const float FINAL_TOP_GAP_OFFSET = 60f;
        /// <summary>
        /// Second half of the 295 offset for the final icon; see GAP_FACEBOOK_OFFSET.
        /// </summary>
        const float TEXT_FACEBOOK_OFFSET = 45f;

        // Base position of the text.
        const float TEXT_POS = 500f;

        // Scale of header, sub-headers and text.
        const float HEADER_SCALE = 6f;
        /// <summary>
        /// Only the items that call SetSubHeaderScale use this value; the second and last items
        /// never set it.
        /// </summary>
        const float SUB_HEADER_SCALE = 4.5f;
        /// <summary>
        /// Body text scale, set on every item.
        /// </summary>
        const float TEXT_SCALE = 3f;

        // Base position of the image.
        const float IMAGE_POS = 800f;

        // Scale of the picture.
        const float IMAGE_SCALE = 5f;

        // Back button.
        UIButton mBack;
        /// <summary>
        /// Passed to the back button's lerper when Setup configures it to slide in from the left.
        /// </summary>
        float mLerpBackButtonSpeed = 1.7f;

        // Scrolling bar.
        ScrollingBar mScrollingBar;
        /// <summary>
        /// Set as the scrolling bar's bounce speed in CreditList. Update also uses it tripled (150)
        /// as a scrolling speed whenever the hit box falls to 435 or below.
        /// </summary>
        const float BOUNCE_SPEED = 50f;
        /// <summary>
        /// Applied negated (-50) as the starting speed in CreditList and again by Update whenever
        /// the hit box is at or past 475 with no bounce pending.
        /// </summary>
        const float SCROLL_SPEED = 50f;

        // List of credit items.
        List<Credit_Item> mListOfCreditItems;
        /// <summary>
        /// Set when the hit box drops to or below the lower threshold; cleared, with StopBounce,
        /// the first frame it reaches the upper range again.
        /// </summary>
        bool mIsBounce;
        /// <summary>
        /// True from the frame the back action fires until the button has moved past a screen edge,
        /// at which point Update returns false once.
        /// </summary>
        bool mIsLerping;

        /// <summary>
        /// Never drawn itself: the icon the player sees is an ImageObject in the last credit item,
        /// so this object only supplies the tap area and the reference Y used to pick scroll
        /// speeds.
        /// </summary>
        GameObject FaceBookButton;

        /// <summary>
        /// As name suggest
        /// keep track the height of cached credit items
        /// index for cached credit items
        /// </summary>
        float height_offset;
        /// <summary>
        /// Index of the most recently added credit item, so the next item can add that item's
        /// height to height_offset.
        /// </summary>
        int index;

        /// <summary>
        /// Called to setup the credits roll, it will setup the background,
        /// the scrolling system.
        /// </summary>
        public void Setup()
        {
            // Reset so that a screen entered again does not exit at once because of a lerp left
            // over from the previous visit.
            mIsLerping = false;

            // Activate the specific screen heading.
            Game1.ScreenHeading.CycleNewScreenHeading(ScreenHeadingMode.credits);

            // Add the back button
            mBack = new UIButton(new Vector2(100, 550), new Vector2(100, 4));
            // The button slides in from the left; Update later checks its X against 0 and the
            // screen width to know when the exit slide has finished.
            mBack.SetupLerper(UIObject.LERP_TYPE.LEFT, mLerpBackButtonSpeed);
            // The title comes from AllGameText rather than a literal.
            mBack.SetTitle(AllGameText.Button_Back);

            // Add the list of items.
            mListOfCreditItems = new List<Credit_Item>();

            /// Stored height offset and index
            height_offset = 0f;
            // CreditList depends on index starting at 0 with an empty list, because its first
            // height step reads mListOfCreditItems[index].
            index = 0;

            /// Fill the credit items and the scrolling system.
            CreditList();

            #region button location
            // Scale 10 matches the scale given to the drawn icon in CreditList, so the collision
            // box in Update covers the same area as the picture.
            FaceBookButton.scale = 10;
            // CreditList left the hit box at the last item's base Y, so this adds the same 295 the
            // icon image received. Before this line FaceBookButton does not exist, which is why it
            // must follow CreditList.
            FaceBookButton.vLocation.Y += GAP_FACEBOOK_OFFSET + TEXT_FACEBOOK_OFFSET;

            #endregion
        }

        /// <summary>
        /// It will handle the scrolling and back button.
        /// </summary>
        /// <param name="_deltaTime"></param>
        /// <param name="_multiTouchTapArray"></param>
        /// <param name="_multiTouchTouchArray"></param>
        /// <param name="localplayer"></param>
        /// <returns></returns>
        public bool Update(float _deltaTime,
                           Vector2[] _multiTouchTapArray,
                           Vector2[] _multiTouchTouchArray,
                           Player localplayer)
        {


            /// Let the scrolling bar resolve its bounce.
            mScrollingBar.Update(_deltaTime, _multiTouchTouchArray[0]);

            /// Update the back button's lerper.
            mBack.UpdateLerper(_deltaTime);

            #region lerp off screen then exit.
            // Check if we are still lerping.
            if (mIsLerping && (mBack.GetPos().X < 0 || mBack.GetPos().X >= Game1.ReferenceScreenRes.X))
            {
                // Cleared before returning, so a later re-entry starts without a pending exit.
                mIsLerping = false;
                // The only false return: it tells the caller that the back slide has carried the
                // button off screen.
                return false;
            }
            #endregion

            #region Scrolling.
            // Check if there is a touch array.
            float currentY = FaceBookButton.vLocation.Y + mScrollingBar.GetScrollingOffsetByY().Y;
            // currentY is the hit box's on-screen Y, its layout Y plus the scroll offset. Every
            // speed decision below depends on it. Only a tap with a non-negative X is tested
            // against the hit box.
            if (_multiTouchTapArray[0].X >= 0 && _multiTouchTapArray[0].X >= 0)
            {
                bool buttonpress = false;
                // The collision uses the scroll-shifted location, so the tap area moves with the
                // drawn icon.
                buttonpress = MathStuff.CheckPointCollision(true,
                                                            FaceBookButton.vLocation + mScrollingBar.GetScrollingOffsetByY(),
                                                            FaceBookButton.scale,
                                                            FaceBookButton.DrawRect.Width,
                                                            FaceBookButton.DrawRect.Height,
                                                            _multiTouchTapArray[0]);
                if (buttonpress)
                {
                    // Opens an external link through AppStoreLinker. This does not stop the rest
                    // of the frame from running.
                    AppStoreLinker.OpenAppStore(ExternalLinks.AldezoFacebook);
                }
            }

            // If the credits roll is currently normal, ensure it is switched off or lerped off.
            if (currentY > 435 && currentY < 475)
            {
                // Checked first, so the band strictly between 435 and 475 wins over the two
                // branches below. For example, currentY 450 stops scrolling, while 440 lands here
                // too and never reaches the "<= 440" test.
                mScrollingBar.SetScrollingSpeed(0f);
            }
            // If the credits roll is at the top, we bounce it.
            else if (currentY <= 440)
            {
                // Because of the band above, this branch only runs for currentY at or below 435;
                // e.g. 430 sets the flag and speed 150.
                mIsBounce = true;
                // Tripled bounce speed, 50 × 3 = 150.
                mScrollingBar.SetScrollingSpeed(BOUNCE_SPEED * 3f);
            }
            // If the credits reoll is at the bottom, we stop it and return back.
            else if (currentY >= 470)
            {
                // If we were bouncing, turn back.
                if (mIsBounce)
                {
                    // Runs at currentY of 475 or more, after a bounce: the bounce is stopped and
                    // the flag cleared, and the frame ends early with true, skipping the
                    // back-button handling for that frame.
                    mScrollingBar.StopBounce();
                    mIsBounce = false;
                    return true;
                }

                // Else, we must have not gotten to the top, so we move downwards.
                else
                {
                    // With no bounce pending, a hit box at or past 475 gets the same -SCROLL_SPEED
                    // that CreditList set at the start, so it keeps moving until it enters the
                    // 435–475 stop band.
                    mScrollingBar.SetScrollingSpeed(-SCROLL_SPEED);
                }
            }
            #endregion

            #region Back Button

            // Taps on the back button are read every frame, including frames where an exit slide
            // has already started.
            bool bBack = mBack.IsButtonClicked(_deltaTime, _multiTouchTapArray);

            // The hardware or platform back input counts as a press only while the button's X is
            // still non-negative, that is, before it has slid off the left edge.
            if (localplayer.playerinput.BackbuttonPressed)
            {
                if (mBack != null)
                {
                    if (mBack.GetPos().X >= 0)
                    {
                        bBack = true;
                    }
                }
            }

            // go back to previous screen.
            if (bBack)
            {
                // Plays the cancel sound, starts the slide off to the left, and sets mIsLerping.
                // The screen only ends once the checks at the top of Update see the button past an
                // edge.
                Game1.PlaySpecificSoundEffect(SoundEffectType.MenuBtn_MicroCancel);
                mBack.LerpOffScreen(UIObject.LERP_TYPE.LEFT);

                mIsLerping = true;
            }


            #endregion

            // Returned during normal scrolling and while the exit slide is still in progress.
            return true;
        }

        /// <summary>
        /// To call for man hour: 9
        /// </summary>
        /// <param name="_pointSpriteBatch"></param>
        /// <param name="_pointSpriteBatchToplayer"></param>
        /// <param name="_spriteSheet"></param>
        /// <param name="_HUDSheet"></param>
        /// <param name="_gameFont"></param>
        public void Draw(SpriteBatch _pointSpriteBatch,
                         SpriteBatch _pointSpriteBatchToplayer,
                         Texture2D _spriteSheet,
                         Texture2D _HUDSheet,
                         SpriteFont _gameFont)
        {
            // Every item is drawn with the same scrolling offset, so their relative positions
            // fixed in CreditList are kept. The back button below is drawn without the offset and
            // stays put.
            for (int i = 0; i < mListOfCreditItems.Count; i++)
            {
                // Draw goes through mListOfCreditItems, which Setup creates, so calling Draw
                // before Setup fails on a null list.
                mListOfCreditItems[i].Draw(_pointSpriteBatch, _spriteSheet, _gameFont, mScrollingBar.GetScrollingOffsetByY());
            }

            // Draw the Back button
            mBack.DrawButton(_pointSpriteBatchToplayer, _spriteSheet, _gameFont);
        }

        /// <summary>
        /// Lays out the five credit items top to bottom. Each item's Y is the previous Y plus that
        /// item's GetTotalHeightOfTitles() plus GAP_BETWEEN_EACH_HEADER. It then builds the hit box
        /// and a ScrollingBar clamped to the total height.
        /// </summary>
        private void CreditList()
        {
            Credit_Item newItem = new Credit_Item();
            ImageObject image;
            HeaderAndArrayText line;

            // Resets the running Y, but not index or the list; both of those are reset by Setup
            // before this call.
            height_offset = 0;

            image = new ImageObject();
            // Images sit at x 800 while text headers sit at x 500, so the first two items put
            // their picture to the right of the text.
            image.SetPos(new Vector2(IMAGE_POS, height_offset));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(CharacterRectangles.MonsterHunter);
            newItem.AddImageObject(image);

            line = new HeaderAndArrayText();
            // The background offset and size are set per item; the second item uses slightly
            // different values to fit its header, and the last three set none.
            line.SetHeaderBackgroundColor(Color.CornflowerBlue, new Vector2(-178f, -5f), new Vector2(350, 53));
            line.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            line.SetHeaderScale(HEADER_SCALE);
            line.SetSubHeaderScale(SUB_HEADER_SCALE);
            line.SetTextScale(TEXT_SCALE);

            line.SetHeader("ALDEZO");
            line.AddSubHeader("Developers:");
            line.AddText("Developers:", "Alan Porter");
            line.AddText("Developers:", "Rita Moss");
            line.AddText("Developers:", "Omar Hale");
            line.AddText("Developers:", "Ned Porter");
            line.AddText("Developers:", "Goh Kai Min");
            // The empty strings sit between groups of names under the same sub-header key; the
            // text lines after them are ordinary entries rather than separate sub-headers.
            line.AddText("Developers:", string.Empty);
            line.AddText("Developers:", "Previous Developers:");
            line.AddText("Developers:", "Lena Voss");
            line.AddText("Developers:", "Petra Lim");
            line.AddText("Developers:", "Zhou Anming");
            line.AddText("Developers:", string.Empty);
            line.AddText("Developers:", "title image:");
            line.AddText("Developers:", "Hana Ito");

            /// Add the header and array text together and add to list of credit items.
            newItem.AddHeaderSubHeaderText(line);
            // Item 0 is added before its height is read, because the next step reads
            // mListOfCreditItems[index] to place item 1.
            mListOfCreditItems.Add(newItem);

            newItem = new Credit_Item();

            line = new HeaderAndArrayText();

            /// Added the height of previous item since we are adding a new
            /// instance. 
            /// Increment index by 1 so that we have access to previous item.
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;

            line.SetHeaderBackgroundColor(Color.Red, new Vector2(-155f, -5f), new Vector2(300, 50));
            line.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            line.SetHeaderScale(HEADER_SCALE);
            // This item sets no sub-header scale and uses string.Empty as its sub-header key
            // without calling AddSubHeader.
            line.SetTextScale(TEXT_SCALE);

            image = new ImageObject();
            image.SetPos(new Vector2(IMAGE_POS, height_offset));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(CharacterRectangles.KongAnts);
            newItem.AddImageObject(image);


            line.SetHeader("SOLLENEX");
            line.AddText(string.Empty, "Victor Lane");
            line.AddText(string.Empty, "Oscar Dunmore");
            line.AddText(string.Empty, "Nikos Varela");
            line.AddText(string.Empty, string.Empty);
            line.AddText(string.Empty, "Gavin Royce");
            line.AddText(string.Empty, "Fiona Hart");
            line.AddText(string.Empty, "Tessa Quill");
            line.AddText(string.Empty, "marcus Bell");
            line.AddText(string.Empty, "Leo Grant");
            line.AddText(string.Empty, "Wade Holt");
            line.AddText(string.Empty, "Dusty Marlowe");
            line.AddText(string.Empty, "Ray Colby");



            /// Add the header and array text together and add to list of credit items.
            newItem.AddHeaderSubHeaderText(line);
            mListOfCreditItems.Add(newItem);

            // cache
            newItem = new Credit_Item();
            line = new HeaderAndArrayText();
            // Same chaining step as above, now adding item 1's measured height to place item 2.
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;

            line.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            line.SetHeaderScale(HEADER_SCALE);
            line.SetSubHeaderScale(SUB_HEADER_SCALE);
            line.SetTextScale(TEXT_SCALE);


            image = new ImageObject();
            // IMAGE_POS - 600 = 200, so this picture sits left of the text at 500 and the next one
            // at 800 sits to its right.
            image.SetPos(new Vector2(IMAGE_POS - 600, height_offset));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(CharacterRectangles.MinerGuy);
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(IMAGE_POS, height_offset));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(CharacterRectangles.DiceOlogistShopGuy);
            newItem.AddImageObject(image);

            line.SetHeader("SPECIAL THANKS");

            line.AddSubHeader("SME Centre:");
            line.AddSubHeader("Digipen:");
            line.AddSubHeader("Development Space:");
            line.AddSubHeader("Monogame:");
            line.AddSubHeader("Also:");
            line.AddSubHeader("Save Version:");

            // Each AddText repeats its sub-header string exactly as its key, so a renamed
            // sub-header must be renamed in its AddText calls too.
            line.AddText("SME Centre:", "Irene Woo");
            line.AddText("Digipen:", "Internship program");
            line.AddText("Development Space:", "Game Solution Centre Singapore");
            line.AddText("Monogame:", "cross platform engine, write once play anywhere!");
            line.AddText("Also:", "Frank Delisle");
            line.AddText("Also:", "Groovetone");
            line.AddText("Also:", "Simon Haddad");
            // Concatenating with string.Empty turns Game1.VersionNumber into a string for AddText.
            line.AddText("Save Version:", string.Empty + Game1.VersionNumber);

            /// Add the header and array text together and add to list of credit items.
            newItem.AddHeaderSubHeaderText(line);
            mListOfCreditItems.Add(newItem);


            newItem = new Credit_Item();
            line = new HeaderAndArrayText();
            // Places item 3 below item 2, as in the earlier steps.
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;

            line.SetHeaderPos(new Vector2(TEXT_POS, height_offset));
            line.SetHeaderScale(HEADER_SCALE);
            line.SetSubHeaderScale(SUB_HEADER_SCALE);
            line.SetTextScale(TEXT_SCALE);



            image = new ImageObject();
            // TEXT_POS - 300 = 200 puts this column of pictures left of the text. This item has 17
            // left-column images at hand-picked offsets from 150 to 4400, the same count as its
            // sub-headers, plus one at x 800. These offsets are not derived from measured text
            // heights, so editing the entries below can leave the pictures misaligned unless the
            // offsets are adjusted.
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 150));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(18, 502, 17, 24));
            newItem.AddImageObject(image);

            image = new ImageObject();
            // The single right-hand image of this item, level with the first left-column one at
            // +150.
            image.SetPos(new Vector2(IMAGE_POS, height_offset + 150));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(16, 440, 15, 17));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 370));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(16, 352, 15, 17));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 675));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(22, 527, 21, 23));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 1000));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(112, 443, 12, 9));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 1270));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(257, 469, 28, 15));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 1500));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(16, 306, 15, 12));
            newItem.AddImageObject(image);


            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 1800));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(384, 423, 24, 38));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 2075));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(376, 265, 24, 26));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 2355));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(16, 370, 15, 15));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 2600));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(455, 290, 19, 25));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 2900));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(18, 683, 17, 13));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 3150));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(69, 660, 14, 20));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 3450));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(117, 652, 17, 19));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 3700));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(125, 672, 11, 20));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 3950));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(74, 681, 19, 18));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 4170));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(321, 487, 10, 14));
            newItem.AddImageObject(image);

            image = new ImageObject();
            image.SetPos(new Vector2(TEXT_POS - 300, height_offset + 4400));
            image.SetScale(IMAGE_SCALE);
            image.SetRect(new Rectangle(52, 634, 16, 25));
            newItem.AddImageObject(image);


            // Header for the item whose sub-headers pair with the image column above.
            line.SetHeader("Monster Contributors");

            // Sub-headers are added in the same order as the left-column images are placed.
            line.AddSubHeader("Aldezo/Skulltulon");
            line.AddText("Aldezo/Skulltulon", "Kyle Brook");
            line.AddText("Aldezo/Skulltulon", string.Empty);
            line.AddText("Aldezo/Skulltulon", "A skull on a spring with snake");
            line.AddText("Aldezo/Skulltulon", "tongues in mouth and eyesockets");

            line.AddSubHeader("Hayter");
            line.AddText("Hayter", "Neil Foster");
            line.AddText("Hayter", string.Empty);
            line.AddText("Hayter", "A scaly little monster with a");
            line.AddText("Hayter", "long snake-like tongue");

            line.AddSubHeader("Boc Boc");
            line.AddText("Boc Boc", "Edward Hughes");
            line.AddText("Boc Boc", string.Empty);
            line.AddText("Boc Boc", "A spindly, tropically coloured");
            line.AddText("Boc Boc", "emu-esque bird with");
            line.AddText("Boc Boc", "unfortunately under-developed");
            line.AddText("Boc Boc", "wings. Incapable of flight, but");
            line.AddText("Boc Boc", "can run fast and has a ferocious");
            line.AddText("Boc Boc", "peck. Its questionable diet");
            line.AddText("Boc Boc", "gives it a secondary attack");
            line.AddText("Boc Boc", "of rotten eggs");

            line.AddSubHeader("Kloppy Kat");
            line.AddText("Kloppy Kat", "Rob Turner");
            line.AddText("Kloppy Kat", string.Empty);
            line.AddText("Kloppy Kat", "A cat-like critter with hooves.");
            line.AddText("Kloppy Kat", "Its fur can adapt and change");
            line.AddText("Kloppy Kat", "colour, except it's colour");
            line.AddText("Kloppy Kat", "blind so it ends up being a");
            line.AddText("Kloppy Kat", "mixture of red and green");

            line.AddSubHeader("Hoggly");
            line.AddText("Hoggly", "Henry Wallace");
            line.AddText("Hoggly", string.Empty);
            line.AddText("Hoggly", "An aggressive boar/pig");
            line.AddText("Hoggly", "monster with oversized tusks");

            line.AddSubHeader("DizzyBee");
            line.AddText("DizzyBee", "Rahul Mehta");
            line.AddText("DizzyBee", string.Empty);
            line.AddText("DizzyBee", "Angry about the fact that he");
            line.AddText("DizzyBee", "hasn't been in a video-game since");
            line.AddText("DizzyBee", "2009, Dizzybee has come back angry,");
            line.AddText("DizzyBee", "and full of vengeful hatred");
            line.AddText("DizzyBee", "for all hero kind...");

            line.AddSubHeader("CodeCross");
            line.AddText("CodeCross", "ByteForge");
            line.AddText("CodeCross", string.Empty);
            line.AddText("CodeCross", "A slave to the system,");
            line.AddText("CodeCross", "a robot. Physical damage");
            line.AddText("CodeCross", "dealer, a gambler");

            line.AddSubHeader("Sporrora");
            line.AddText("Sporrora", "Owen Castell");
            line.AddText("Sporrora", string.Empty);
            line.AddText("Sporrora", "Purple Eyes, Mainly Green Body");
            line.AddText("Sporrora", "with Some Red Spots, Long slim");
            line.AddText("Sporrora", "arms and Legs with slender body");
            line.AddText("Sporrora", "and a square head. Don't forget");
            line.AddText("Sporrora", "a Creepy Smile");

            line.AddSubHeader("Cutehulhu");
            line.AddText("Cutehulhu", "Adrian Pell");
            line.AddText("Cutehulhu", string.Empty);
            line.AddText("Cutehulhu", "Cutehulhu, Something Cthulhu");
            line.AddText("Cutehulhu", "related, but cute...and pink!");

            line.AddSubHeader("Soulder");
            line.AddText("Soulder", "MrPixelHat");
            line.AddText("Soulder", string.Empty);
            line.AddText("Soulder", "It is a neutral element, and");
            line.AddText("Soulder", "belongs in the same family as");
            line.AddText("Soulder", "anguloid. This rock formation has");
            line.AddText("Soulder", "magical abilities, but it's");
            line.AddText("Soulder", "source is unknown..");

            line.AddSubHeader("Tres Ojos");
            line.AddText("Tres Ojos", "MrPixelHat");
            line.AddText("Tres Ojos", string.Empty);
            line.AddText("Tres Ojos", "This monster emerged from the");
            line.AddText("Tres Ojos", "dark towers sewers, but it only");
            line.AddText("Tres Ojos", "wishes to make friends after years");
            line.AddText("Tres Ojos", "of solitude.");

            line.AddSubHeader("Semaphore");
            line.AddText("Semaphore", "MrPixelHat");
            line.AddText("Semaphore", string.Empty);
            line.AddText("Semaphore", "This monster travels through");
            line.AddText("Semaphore", "dimensions, it enjoys living");
            line.AddText("Semaphore", "in solidarity.");

            line.AddSubHeader("Rad Roach");
            line.AddText("Rad Roach", "MrPixelHat");
            line.AddText("Rad Roach", string.Empty);
            line.AddText("Rad Roach", "When this roach's DNA was modified");
            line.AddText("Rad Roach", "with a potent energy drink it grew");
            line.AddText("Rad Roach", "times its size and now this");
            line.AddText("Rad Roach", "walking oxymoron fears no other");
            line.AddText("Rad Roach", "monster bigger or smaller than him!");

            line.AddSubHeader("Family Cat");
            line.AddText("Family Cat", "Diego Navarro");
            line.AddText("Family Cat", string.Empty);
            line.AddText("Family Cat", "I would love to immortalize my");
            line.AddText("Family Cat", "family cat in your game, I took");
            line.AddText("Family Cat", "time to 'draw' her pixel-art like.");

            line.AddSubHeader("Clawster");
            line.AddText("Clawster", "MrPixelHat");
            line.AddText("Clawster", string.Empty);
            line.AddText("Clawster", "It would be a water element.");
            line.AddText("Clawster", "I can't think of a description though");
            line.AddText("Clawster", "haha.");

            line.AddSubHeader("PyroShame");
            line.AddText("PyroShame", "Connor Breen");
            line.AddText("PyroShame", string.Empty);
            line.AddText("PyroShame", "None of the pyro and none of");
            line.AddText("PyroShame", "the shame...");

            line.AddSubHeader("Shojer");
            line.AddText("Shojer", "Eli Munro");
            line.AddText("Shojer", "Drawn by Eli with crayons!");
            line.AddText("Shojer", "and re-imagined by the");
            line.AddText("Shojer", "aldezo art team.");



            /// Add the header and array text together and add to list of credit items.
            newItem.AddHeaderSubHeaderText(line);
            mListOfCreditItems.Add(newItem);


            newItem = new Credit_Item();
            image = new ImageObject();
            line = new HeaderAndArrayText();
            // Places the last item below item 3; index then points at this final item for the
            // total-height calculation.
            height_offset += mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER;
            index++;

            // Only the header gets FINAL_TOP_GAP_OFFSET; the icon below and the hit box are
            // measured from the unshifted height_offset.
            line.SetHeaderPos(new Vector2(TEXT_POS, height_offset + FINAL_TOP_GAP_OFFSET));
            line.SetHeaderScale(HEADER_SCALE);
            line.SetTextScale(TEXT_SCALE);

            // Y = height_offset + 295, with scale 10. Setup brings FaceBookButton to the same Y
            // and scale, so the drawn icon and the tap area coincide.
            image.SetPos(new Vector2(TEXT_POS, height_offset + GAP_FACEBOOK_OFFSET + TEXT_FACEBOOK_OFFSET));
            image.SetScale(10);
            // The same source rectangle is given to FaceBookButton.DrawRect, whose width and
            // height feed the collision test.
            image.SetRect(new Rectangle(398, 38, 9, 9));
            newItem.AddImageObject(image);



            line.SetHeader("Contribute A monster to The game!");
            line.AddText(string.Empty, AllGameText.Credits_LikeFacebook);
            line.AddText(string.Empty, "Selected ideas will be put into the game");

            /// Add credits to Credit Viewer
            newItem.AddHeaderSubHeaderText(line);
            mListOfCreditItems.Add(newItem);


            /// Button objects
            FaceBookButton = new GameObject();
            // The source rectangle's 9 × 9 size, times the scale Setup sets, gives the hit box
            // dimensions used in Update.
            FaceBookButton.DrawRect = new Rectangle(398, 38, 9, 9);
            FaceBookButton.SetDrawOriginToCentre();
            // Only the base Y is stored here; Setup adds the 295 offset afterwards.
            FaceBookButton.vLocation = new Vector2(TEXT_POS, height_offset);

            // Scrolling system. 
            // This is a cached version, so it starts from top to bottom
            // whereas the initial prototype was finding location from bottom to top
            // that means scrolling offset does not apply to menubar offset
            // vertical offset apply for height_offset
            height_offset += (TEXT_POS + FaceBookButton.DrawRect.Height * 5 * 2 + mListOfCreditItems[index].GetTotalHeightOfTitles() + GAP_BETWEEN_EACH_HEADER) * Game1.ScreenRatioUpwardsMultiplier.Y;

            // display offset has to align with the scrolling clamp so that it will match up.
            mScrollingBar = new ScrollingBar(new Vector2(0f, Game1.ReferenceScreenRes.Y - GAP_MENUBAR_OFFSET));
            // The lower clamp Y is the reference height minus the total roll height, so a taller
            // roll allows more scrolling. The upper clamp is the start position plus 1, so the
            // offset cannot move past where it began by more than one unit.
            mScrollingBar.SetClamp(new Vector2(0f, (Game1.ReferenceScreenRes.Y - height_offset)),
             new Vector2(Game1.ReferenceScreenRes.X, Game1.ReferenceScreenRes.Y - GAP_MENUBAR_OFFSET + 1f));

            // These defaults are what the roll runs with on its first frame, before Update starts
            // choosing speeds from the hit box position.
            mScrollingBar.SetBounceSpeed(BOUNCE_SPEED);
            mScrollingBar.SetScrollingSpeed(-SCROLL_SPEED);
        }
    }
    
}
