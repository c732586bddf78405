namespace PrilaTro.PVP_Criticals
{
    /// <summary>
    /// The roll or attack a PVP critical asks for. Gen_ kinds are the general ones, Rare_ kinds the rare ones.
    /// </summary>
    public enum CriticalType
    {
        Gen_RollAnyDIceWithThisValue,
        Gen_AttackWithMoreThanThis,
        Gen_RollOneAndMissTurn,
        Gen_RollThisManyOfThisValue,
        Gen_AttackWithLessThanThis,
        Gen_RollDouble,
        Gen_AttackWithExactlyThisDamage,
        Rare_RollTriple,
        Rare_RollQuad
    }
}
