using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Fixed data for one hero type: sprite rectangle, names, monster slots and starting dice.
    /// </summary>
    class HeroDataObject
    {
        public string Heroname;
        public HeroType Herotype;
        public Rectangle DrawRectangle;
        public int width;
        public int height;
        public int startinghealth;
        public float HPBonusForLevelUp;
        public Element_Or_AttackType element;
        public int maximimumMonsterSlots;
        public int MaximumNumberOfBackUpMonsterSlots;
        public int StartingNumberOfBackUpMonsterSLots;
        public Vector2 PrimaryWeakPoint;
        public Vector2 AttackOrigin;
        /// <summary>
        /// The dice in the first slots; the first LockedDice of them can never be swapped out.
        /// </summary>
        public DiceType[] StartingDice;
        public int LockedDice;
        /// <summary>
        /// The hero's backup dice, one per dice status slot.
        /// </summary>
        public DiceType[] Unlockabledice;

        public HeroDataObject(string name, HeroType herotype, Rectangle drawrectangle, int _startinghealth, float _HPBonusForLevelUp,
            Element_Or_AttackType _element, DiceType[] startingdice, int lockeddice, DiceType[] unlockabledice)
        {
            Heroname = name;
            Herotype = herotype;
            DrawRectangle = drawrectangle;
            width = drawrectangle.Width;
            height = drawrectangle.Height;
            startinghealth = _startinghealth;
            HPBonusForLevelUp = _HPBonusForLevelUp;
            element = _element;
            StartingDice = startingdice;
            LockedDice = lockeddice;
            Unlockabledice = unlockabledice;
            maximimumMonsterSlots = 4;
            MaximumNumberOfBackUpMonsterSlots = 16;
            StartingNumberOfBackUpMonsterSLots = 8;
            // Points on the sprite, in its own pixels: the shot leaves from chest height and
            // attacks aim at the middle.
            AttackOrigin = new Vector2(drawrectangle.Width * 0.75f, drawrectangle.Height * 0.4f);
            PrimaryWeakPoint = new Vector2(drawrectangle.Width * 0.5f, drawrectangle.Height * 0.5f);
        }
    }
}
