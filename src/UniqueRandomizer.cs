using System;
using System.Collections.Generic;

namespace PrilaTro
{
    /// <summary>
    /// Hands out every whole number from Min to Max (both included) once, in random order, before
    /// any number repeats; then it starts a new round.
    /// </summary>
    public class UniqueRandomizer
    {
        static Random rnd = new Random();

        int Min;
        int Max;
        List<int> ValuesLeft = new List<int>();

        public UniqueRandomizer(int _Min, int _Max)
        {
            Min = _Min;
            Max = _Max;
        }

        public int GetValue()
        {
            if (ValuesLeft.Count == 0)
            {
                for (int i = Min; i <= Max; i++)
                {
                    ValuesLeft.Add(i);
                }
            }

            int Index = rnd.Next(0, ValuesLeft.Count);
            int Value = ValuesLeft[Index];
            ValuesLeft.RemoveAt(Index);
            return Value;
        }
    }
}
