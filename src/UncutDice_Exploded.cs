/*
 * Prepares one shard per entry in ShardTypes and spreads their directions evenly around a circle.
 * ShardTypes must be filled before BeginDiceExplode is called.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro
{
    class UncutDice_Exploded 
    {
        DiceShardType[] ShardTypes;

        DiceShard[] explodedshards;
        Vector2[] CircleZoomArray;

        public UncutDice_Exploded()
        {
            
        }

        public void BeginDiceExplode()
        {
            explodedshards = new DiceShard[ ShardTypes.Length];
            for(int x = 0; x < explodedshards.Length; x ++)
            {
                explodedshards[x] = new DiceShard();
                explodedshards[x].SetDiceShardType(ShardTypes[x]);

            }
            // The circle is divided into count + 1 slices, so one slice stays empty. For example,
            // with 4 shards the angles are 0°, 72°, 144° and 216°.
            float CircleSlice = 1f / (explodedshards.Length + 1);
            CircleZoomArray = new Vector2[explodedshards.Length];

            for (int x = 0; x < explodedshards.Length; x ++)
            {
                CircleZoomArray[x] = MathStuff.GetRadianToVector(CircleSlice * (2f * (float)(System.Math.PI)) * x);
            }
        }

        public void UpdateDiceExplode()
        {
        }

        public void DrawDiceExplode()
        {
        }
    }
}
