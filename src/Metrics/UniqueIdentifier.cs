using System;

namespace PrilaTro.Metrics
{
    /// <summary>
    /// Makes the ids that tie analytics events together: one a player, a battle, a run of fights
    /// or a shop visit. Each call gives a new id.
    /// </summary>
    class UniqueIdentifier
    {
        internal static string GenerateUniqueIdentifier()
        {
            return Guid.NewGuid().ToString("N");
        }
    }
}
