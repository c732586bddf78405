using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// I usually really don't like extra statement files, but this one doesn't need quite as much checking. it's more of a simple statement.
    /// </summary>
    static class CustomizationUpgradeColour
    {
        /// <summary>
        /// One shared object so every upgrade highlight pulses in step.
        /// </summary>
        public static GameObject UpgradeColour = new GameObject();

        public static void UdateCustomizeHighlightColour(float DeltaTime)
        {
            // Alpha target is reset each call, so anything else writing it is overwritten every
            // frame.
            UpgradeColour.fTargetAlpha = 0.4f;
            UpgradeColour.ColourCycle(1.5f, 0.7f, 0.7f, 1f, 0.4f, 0.4f, 0.9f);
            UpgradeColour.UpdateColours(DeltaTime);
        }

    }
}
