namespace PrilaTro
{
    /// <summary>
    /// What one cue of a story scene does. The cue sheet names a text box that waits for a tap
    /// TextBoxWaitForTap; the scene manager reads it as Text.
    /// </summary>
    public enum StoryEventType
    {
        Text,
        TextBoxWaitForTap = Text,
        TextBoxWithCoinsForTap,
        CaptureDiceMiniGameWithTextBox,
        CaptureDiceMiniGameNoTextBox,
        TowerShop
    }
}
