namespace PrilaTro.CloudSaveReminder
{
    class CloudSaveReminder
    {
        internal static bool ForceShortCutToCloudSaveScreen;

        public CloudSaveReminder()
        {

        }


        internal static bool CloudSaveReminderReadyToDeploy = false;
        internal static void UpdateCloudSaveReminderCheck(Game1 Game1Instance)
        {

            // The reminder waits until no tutorial or overlay is active and the game is outside
            // results, outro, hunting grounds, wheel, monster reveal and play states. The ready
            // flag is used once and cleared when the overlay starts.
            if (CloudSaveReminderReadyToDeploy 
                && Game1.tutorialmode == ActiveTutorialMode.None // no tutorials
                && Game1.overlaymode == OverlayMode.None // no overlays
                && Game1.gamestate != GameState.Results // not game end
                && Game1.gamestate != GameState.ResultsSetUp // not game end
                && Game1.gamestate != GameState.OutroSetup // not game end
                && Game1.gamestate != GameState.Outro // not game end
                && Game1.gamestate != GameState.HuntingGroundsSetUp // not hunting grounds
                && Game1.gamestate != GameState.HuntingGrounds // not hunting grounds
                && Game1.gamestate != GameState.WheelOfFortuneSetUp // not wheel
                && Game1.gamestate != GameState.MonsterRevealedSetUp // not monster revealed
                && Game1.gamestate != GameState.MonsterRevealed // not monster revealed
                && Game1.gamestate != GameState.WheelOfFortune // not wheel
                && Game1.gamestate != GameState.GameSetUp // not at game start
                && Game1.gamestate != GameState.Game // not at game start
                )
            {
                CloudSaveReminderReadyToDeploy = false;
                Game1.overlaymode = OverlayMode.CloudSaveReminderSetUp;
            }
        }

    }
}
