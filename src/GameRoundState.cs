/*
 * Lists the phases a battle round can be in. Many phases have a matching SetUp member. The
 * declared order does not follow a round's progress: GamePlayOverFromDeath comes first, for
 * example.
 */
namespace PrilaTro
{
    /// <summary>
    /// Phase of a battle round in the game loop.
    /// </summary>
    public enum GameRoundState
    {
        /// <summary>
        /// The members have no explicit values, so they are numbered from 0 in declaration order.
        /// This one is 0, which is also the default of any unset GameRoundState field. Inserting or
        /// reordering members renumbers every member after that point.
        /// </summary>
        GamePlayOverFromDeath,
        TreasureRoom,
        StoryRoom,
        ActivateShuffle_Purchase,
        ActivateInGamePremiumPurchase,
        PVP_DiceStakes,
        PlayerAttack,
        AIAttacking,
        DungeonIntro,
        MonsterCaptured,
        SoldeTix,
        PVP_EarnedTrophies,
        AISkippingTurn,
        Specials,
        StoryRoomSetUp,
        PVP_DiceStakesSetUp,
        PlayerTurnSetUp,
        SoldeTixSetUp,
        TreasureRoomSetUp,
        PhoenixUp,
        BetweenRoundsPostAI,
        PlayerDiceRolling,
        PlayerAttackSetUp,
        AIAttackingSetUp,
        AIDiceRolling,
        AIRoundOverSetUp,
        PlayerRoundOverFromRollingOne,
        MonsterCapturedSetUp,
        AITurnSetUp,
        PVP_ChestViewSetUp,
        AIDiceRollingSetUp,
        PlayerDeadFromPoison,
        PlayerRoundOverUpdateUntilReady,
        ActivateInGamePremiumPurchaseSetUp,
        PlayerDeadFromPoisonSetUp,
        ActivateShuffle_PurchaseSetUp
    }
}
