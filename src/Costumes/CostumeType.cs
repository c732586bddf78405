namespace PrilaTro.Costumes
{
    /// <summary>
    /// Costume the player can buy.
    /// </summary>
    public enum CostumeType
    {
        Tobe,
        Jour,
        AntKong,
        Elf,
        Tyrant,
        AndroidOrApple
    }
}
