/*
 * A dice shard of a given type that starts at a given location. On each update it eases toward the
 * vLocation of the ring object it was handed, using its own LerpTimer. CreateSpinningShard must
 * run before update or draw.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;


namespace PrilaTro
{
    class DiceBuilder_SpinningDiceShard
    {
         RadialObject RadialObject_ShadowCopy;
         public DiceShard diceshard;
        float LerpTimer;
        public void CreateSpinningShard( RadialObject radialobject, DiceShardType shardtype, float ShardScale, Vector2 Location)
        {
            RadialObject_ShadowCopy = radialobject;
            diceshard = new DiceShard();
            diceshard.SetDiceShardType(shardtype);
            diceshard.scale = ShardScale;
            diceshard.vLocation = Location;
        }
        public void UpdateSpinningShard(float DeltaTime)
        {
            diceshard.UpdateDiceShard(DeltaTime);
            // Uses 0.8 of the frame time, which is slower than the 2.5 the reward screen uses for
            // redundant shards.
            MathStuff.LerpVector(DeltaTime * 0.8f, 0.5f, 0.5f, ref LerpTimer, RadialObject_ShadowCopy.vLocation, ref diceshard.vLocation);
        }
        public void DrawSpinningDiceShard(Texture2D SpriteSheet, SpriteBatch pointspritebatch, Vector2 Offset)
        {
            diceshard.DrawDiceShard(pointspritebatch, SpriteSheet, false, Offset);
        }

    }
}
