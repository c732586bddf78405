/*
 * Runs the forced cloud-save panel inside the reminder screen when the player is signed in to
 * either of the two sign-in services. The constructor decides ForceSave and, only when it is true,
 * builds the save icon, the OK button and a randomly chosen message box. Callers must therefore
 * check ForceSave before updating or drawing, since those objects stay null otherwise. Each frame,
 * UpdateCloudSaveForceSave starts the upload once after a short delay, polls CloudSave's result
 * flags, swaps in a failure message if needed, and after completion lets the OK button close the
 * screen.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.CloudSaveReminder
{
    class CloudSaveAndroid_ForceSave
    {

        public bool ForceSave;
        PrilaTro.ShopInterirors.ShopTextBox textbox;
        UniqueRandomizer randomizer;
        bool CloudSaveHasBeenStarted;
        bool UploadComplete;
        BackOKButton okbutton;
        float screentimer;
        bool WasComplete;
        SaveIcon saveicon;

        public CloudSaveAndroid_ForceSave(SpriteFont GameFont, Player localplayer)
        {
            ForceSave = false;

            // must have sign in succeed here, otherwise prompt will just appear ninety-nine percent of the time
            if (SignInController.mInstance.mIsSignInToGameCentre || SignInController.mInstance.mIsSignInToSollenex)
            {
                UploadComplete = false;
                ForceSave = true;
            }

            if (ForceSave)
            {

                saveicon = new SaveIcon();

                WasComplete = false;
                okbutton = new BackOKButton(localplayer);
                okbutton.BackOKButtonForOK(localplayer);
                CloudSaveHasBeenStarted = false;

                if (randomizer == null)
                {
                    randomizer = new UniqueRandomizer(0, 5);
                }

                // Case 0, and any value outside 0–5, keeps the AutoCloudSave1 text assigned below.
                int RandomTransitionalText = randomizer.GetValue();

                string thecurrettext = TransitionalText.AutoCloudSave1;

                switch (RandomTransitionalText)
                {

                    case 0:
                        // autocloud save 1
                        break;

                    case 1:
                        thecurrettext = TransitionalText.AutoCloudSave2;
                        break;


                    case 2:
                        thecurrettext = TransitionalText.AutoCloudSave3;
                        break;


                    case 3:
                        thecurrettext = TransitionalText.AutoCloudSave4;
                        break;


                    case 4:
                        thecurrettext = TransitionalText.AutoCloudSave5;
                        break;




                    case 5:
                        thecurrettext = TransitionalText.AutoCloudSave6;
                        break;

                }


                // Built once here; the update replaces it with the failure text if the upload
                // fails.
                textbox = new ShopInterirors.ShopTextBox(GameFont, thecurrettext, false);



            }



        }


        public bool UpdateCloudSaveForceSave(Vector2[] MultiTouchTapArray, Player localplayer, float DeltaTime, SpriteFont GameFont)
        {

            bool ExitScreen = false;

            screentimer += DeltaTime;
            // The panel is updated and drawn for at least half a second before the upload starts.
            // CloudSaveHasBeenStarted ensures the upload, the prefs wipe and the local save run
            // only once.
            if (!CloudSaveHasBeenStarted && screentimer > 0.5f)
            {
                CloudSaveHasBeenStarted = true;
                // CloudSave.Upload serialises the save into a static string before the prefs below
                // are wiped.
                CloudSave.Upload();

                // deleting all prefs  MUST BE DONE HERE
                UnityEngine.PlayerPrefs.DeleteAll();


                DebugLabel.Log("trying to local save...");
                // The local save to slot 0 is written only after the prefs wipe.
                SaveLoad.SaveScores(Game1.g_self.localplayer, 0);
                DebugLabel.Log("local saved.");


                Game1.g_consumeAllUserItemNow = "consume";
            }

            if (CloudSaveHasBeenStarted)
            {
                // Polled every frame. UploadComplete latches, so the icon and message change only
                // on the first frame a result is seen.
                if (CloudSave.IsUploadingSuccessful)
                {
                    if (!UploadComplete)
                    {
                        saveicon.SetToComplete(true);
                    }
                    UploadComplete = true;
                }
                else if (CloudSave.HasUploadingFailed)
                {
                    if (!UploadComplete)
                    {
                        saveicon.SetToComplete(false);

                        textbox = new ShopInterirors.ShopTextBox(GameFont, TransitionalText.AutoCloudSaveFail, false);
                        textbox.tutbox.paragraph.ff_frame.SetForError(); // set colour to red so it is obvious it has failed

                    }
                    UploadComplete = true;
                }
            }

            saveicon.UpdateSveIcon(DeltaTime);


            // WasComplete makes CloudSave.Reset run only once. Reset clears the result flags, but
            // UploadComplete stays true, so the OK button stays active.
            if (UploadComplete && !WasComplete)
            {
                CloudSave.Reset();
                WasComplete = true;
            }

            if (UploadComplete)
            {
                // The OK button is updated only once a result exists, so the screen cannot be left
                // while the upload is still pending.
                ExitScreen = okbutton.UpdateBackOKButton(MultiTouchTapArray, DeltaTime);
            }

            textbox.UpdateShopTextBox(DeltaTime, MultiTouchTapArray, localplayer);




            return ExitScreen;
        }


        public void DrawForceCloudSaveScreen(SpriteBatch pointspritebatchtoplayer, SpriteFont GameFont, Vector2 Offset, Texture2D HUDSheet, Texture2D SpriteSheet)
        {
            textbox.DrawShopTextBox(pointspritebatchtoplayer, GameFont, Offset + new Vector2(0f, 40f), HUDSheet);

            // Drawn under the same condition under which it is updated.
            if (UploadComplete)
            {
                okbutton.DrawBackOKButton(pointspritebatchtoplayer, SpriteSheet, GameFont, Offset);
            }

            saveicon.DraweSaveIcon(pointspritebatchtoplayer, SpriteSheet, Offset, GameFont);

            
        }





    }
}
