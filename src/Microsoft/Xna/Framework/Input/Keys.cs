namespace Microsoft.Xna.Framework.Input
{
    /// <summary>
    /// Keyboard keys with XNA's values (letters are their upper-case character codes, D0 to D9
    /// the digit character codes).
    /// </summary>
    public enum Keys
    {
        D1 = 49,
        D2 = 50,
        D3 = 51,
        B = 66,
        C = 67,
        D = 68,
        E = 69,
        F = 70,
        G = 71,
        I = 73,
        L = 76,
        M = 77,
        P = 80,
        Q = 81,
        S = 83,
        U = 85,
        V = 86,
        W = 87,
        X = 88,
        Z = 90,
    }
}
