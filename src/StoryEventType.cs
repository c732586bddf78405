namespace PrilaTro
{
    /// <summary>
    /// What one cue of a story scene does.
    /// </summary>
    public enum StoryEventType
    {
        Text,
        TextBoxWaitForTap,
        TextBoxWithCoinsForTap,
        CaptureDiceMiniGameWithTextBox,
        CaptureDiceMiniGameNoTextBox,
        TowerShop
    }
}
