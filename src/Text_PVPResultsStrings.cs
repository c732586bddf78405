/*
 * Picks one of ten stealing-dice result messages at random, reading each from the static string
 * fields of AllGameText.
 */
namespace PrilaTro
{
    class Text_PVPResultsStrings
    {
        internal static string GetStringForStealingDice()
        {
            // This default gives s a definite value for the compiler, which cannot tell that the
            // switch covers every roll; it matches case 0.
            string s = AllGameText.PVPResults_TakenEnemy;
            // Next(0, 10) excludes the upper bound, so i is 0 through 9 and each case is equally
            // likely; a roll of 3 picks PVPResults_HijackedFoe.
            int i = Game1.Rnd.Next(0, 10);
            switch (i)
            {
                case 0:
                    s = AllGameText.PVPResults_TakenEnemy;
                    break;
                case 1:
                    s = AllGameText.PVPResults_EmbezzledOpponent;
                    break;
                case 2:
                    s = AllGameText.PVPResults_LiftedRival;
                    break;
                case 3:
                    s = AllGameText.PVPResults_HijackedFoe;
                    break;
                case 4:
                    s = AllGameText.PVPResults_NabbedChallenger;
                    break;
                case 5:
                    s = AllGameText.PVPResults_RobbedAdversary;
                    break;
                case 6:
                    s = AllGameText.PVPResults_SnatchedAntagonist;
                    break;
                case 7:
                    s = AllGameText.PVPResults_MisappopriatedCompetitor;
                    break;
                case 8:
                    s = AllGameText.PVPResults_DivertedArchEnemy;
                    break;
                case 9:
                    s = AllGameText.PVPResults_CollectedNamesis;
                    break;
           }
            return s;
        }
    }
}
