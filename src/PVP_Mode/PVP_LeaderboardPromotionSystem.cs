using UnityEngine;

namespace PrilaTro.PVP_Mode {
  /// <summary>
  /// Promotion or demotion depends on board size; thresholds exist for boards over 100 and over
  /// 200.
  /// </summary>
  class PVP_LeaderboardPromotionSystem {
    public PVP_LeaderboardPromotionSystem() {
    }

    internal static void CheckForPromotionOrDemotion(int TotalPeopleInLeaderBoard, int PositionInLeaderBoard) {

      if (TotalPeopleInLeaderBoard > 200) {
        //If we are in the top X%


      } else if (TotalPeopleInLeaderBoard > 100) {
        //If we are in the top X%

      }
    }
  }
}
