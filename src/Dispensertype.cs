namespace PrilaTro
{
    /// <summary>
    /// Sticker gumball machine tier; the suffix is the tier number.
    /// </summary>
    public enum Dispensertype
    {
        Red_0 = 0,
        Bronze_1 = 1,
        Silver_2 = 2,
        Gold_3 = 3,
        Diamond_4 = 4
    }
}
