/*
 * Draws one dice shard sprite with spinning light-ray sparkle layers, tinted by shard type, both
 * on screens and as a loot drop in the world. The constructor randomises the sprite region, spin
 * speeds, starting angles and pulse speed, so shards shown side by side look different.
 * UpdateDiceShard advances the angles and alpha animations each frame, and the DrawDiceShard
 * overloads build the layers from that state. The flags set by SetToRed_NotEnough and
 * SetToGreen_EnoughShards swap the sparkles for a coloured halo. SetDiceShardType gives the type
 * colours, and shard type also decides which extra back layers are drawn.
 */
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Audio;
using Microsoft.Xna.Framework.Content;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;
using Microsoft.Xna.Framework.Media;

namespace PrilaTro
{
    class DiceShard : GameObject
    {

        /// <summary>
        /// Sprite-sheet regions of the two ray layers; LightRays01 is drawn through LightRays01GO,
        /// while LightRays02 is drawn directly by the shard about rays2Origin.
        /// </summary>
        static internal Rectangle LightRays01 = new Rectangle(918, 40, 110, 110);
        static internal Rectangle LightRays02 = new Rectangle(923, 154, 95, 95);
       
        public DiceShardType ShardType;


        /// <summary>
        /// Helper holding ray layer 01's region, centred origin and type colour; SecondaryAlpha
        /// only supplies a pulsing fAlpha that multiplies the alpha of every sparkle layer.
        /// </summary>
        GameObject LightRays01GO = new GameObject();
        GameObject SecondaryAlpha = new GameObject();

        bool DrawWithSparkles;

        /// <summary>
        /// Current angles of the two ray layers, advanced by their speeds in UpdateDiceShard.
        /// </summary>
        float Rotation01;
        float Rotation02;

        float RotationSpeed1;
        float RotationSpeed2;

        static Vector2 rays1Origin;
        /// <summary>
        /// Static, so it is shared by every shard; each constructor recomputes it to the same
        /// value.
        /// </summary>
        static Vector2 rays2Origin;

        float CycleSpeed;

        /// <summary>
        /// Extra scale factor applied to every sparkle and halo layer but not to the shard sprite
        /// itself; 1 unless changed.
        /// </summary>
        public float SparkleScaleModifier;


        public DiceShard()
        {

            SparkleScaleModifier = 1;

            LightRays01GO.DrawRect = LightRays01;
            LightRays01GO.SetDrawOriginToCentre();

            // Half of the 95x95 LightRays02 region, (47.5, 47.5), so that layer spins about its
            // centre.
            rays2Origin = new Vector2(LightRays02.Width, LightRays02.Height);
            rays2Origin *= 0.5f;

            // Glow multiplier applied to the alpha of all sparkle layers; FadeGlow reconfigures it
            // and UpdateDiceShard advances it.
            GLowAlphaOverride = new LerpHandler_Float();
            GLowAlphaOverride.SetLerp(true, 1.0f, 1.0f, 1.0f);

            // Next(20, 40) gives 20..39, so the pulse speed is 0.20 to 0.39 and neighbouring
            // shards pulse out of step.
            CycleSpeed = Game1.Rnd.Next(20, 40);
            CycleSpeed *= 0.01f;



            // A random one of the six shard sprite regions, chosen before the origin is centred at
            // the end of the constructor.
            DrawtoRectangle = true;
            DrawRect = GetRandomShardRectangle();

            // Next(100, 150) yields 100..149, so each spin speed is 2.00 to 2.98 per unit of
            // DeltaTime; for example 125 gives 2.5.
            RotationSpeed1 = Game1.Rnd.Next(100, 150);
            RotationSpeed1 *= 0.02f;

            RotationSpeed2 = Game1.Rnd.Next(100, 150);
            RotationSpeed2 *= 0.02f;

            // Starting angles run from 0 to 99.8 (0..499 times 0.2), so shards do not start in the
            // same pose.
            Rotation01 = Game1.Rnd.Next(0, 500);
            Rotation01 *= 0.2f;

            Rotation02 = Game1.Rnd.Next(0, 500);
            Rotation02 *= 0.2f;

            // Exactly one of the two positive speeds is negated, so the two ray layers always turn
            // in opposite directions.
            int random = Game1.Rnd.Next(0, 2);

            if (random == 0)
            {
                RotationSpeed2 = -RotationSpeed2;
            }
            else
            {
                RotationSpeed1 = -RotationSpeed1;
            }

            SetDrawOriginToCentre();
            
        }


        /// <summary>
        /// Display flags for whether enough shards are owned; setting green clears red, but setting
        /// red leaves green as it is, and where both are set DrawRedOrGreen draws green.
        /// </summary>
        bool NotEnoughShards_Red_Error;
        public bool EnoughShardsGreenGood;
        public void SetToRed_NotEnough()
        {
            NotEnoughShards_Red_Error = true;
        }
        public void SetToGreen_EnoughShards()
        {
            EnoughShardsGreenGood = true;
            NotEnoughShards_Red_Error = false;
           
        }


        LerpHandler_Float GLowAlphaOverride;

        /// <summary>
        /// Call once per frame before drawing: adds speed times DeltaTime to both angles, steps
        /// SecondaryAlpha's pulse and the shard's own colour update, and advances the glow
        /// multiplier.
        /// </summary>
        public void UpdateDiceShard(float DeltaTime)
        {

           
            Rotation01 += RotationSpeed1 * DeltaTime;
            Rotation02 += RotationSpeed2 * DeltaTime;
            
            SecondaryAlpha.AlphaCycle(CycleSpeed, 1.0f, 0.5f);
            SecondaryAlpha.UpdateColours(DeltaTime);
            UpdateColours(DeltaTime);
            GLowAlphaOverride.UpdateLerpHandler(DeltaTime);
        }



        /// <summary>
        /// Maps a shard type to its display text; Health reads the defence text, Ultra_Rare the
        /// very-rare text, and any other value returns a fixed placeholder string.
        /// </summary>
        internal static string GetSahrdTypeString(DiceShardType shardtype)
        {
            string text = string.Empty;

            switch (shardtype)
            {
                case DiceShardType.normal:
                    text = AllGameText.ShardType_Normal;
                    break;

                case DiceShardType.rare:
                    text = AllGameText.ShardType_Rare;
                    break;

                case DiceShardType.fire:
                    text = AllGameText.ShardType_Fire;
                    break;

                case DiceShardType.Forest:
                    text = AllGameText.ShardType_Forest;
                    break;

                case DiceShardType.water:
                    text = AllGameText.ShardType_Water;
                    break;

                case DiceShardType.Health:
                    text = AllGameText.ShardType_Defence;
                    break;

                case DiceShardType.Ultra_Rare:
                    text = AllGameText.ShardType_VeryRare;
                    break;

                default:
                    text = "NULL OVER STRING";
                    break;

            }

            return text;
        }

        /// <summary>
        /// Stores the type and tints ray layer 01 and the shard sprite; normal shards get a dimmed
        /// 0.5 grey, and the default case retints only the shard, leaving the ray colour as it was.
        /// </summary>
        public void SetDiceShardType(DiceShardType diceshardtype)
        {

            ShardType = diceshardtype;

            switch (ShardType)
            {
                case DiceShardType.normal:

                    LightRays01GO.SetAllColours(0.8f, 0.8f, 0.8f);
                    

                    SetAllColours(0.5f, 0.5f, 0.5f);

                    break;

                case DiceShardType.rare:

                    LightRays01GO.SetAllColours(0.9f, 0.9f, 0.9f);
                   
                    SetAllColours(1.0f, 1.0f, 1.0f);

                    break;


                case DiceShardType.fire:

                    LightRays01GO.SetAllColours(1.0f, 0.6f, 0.6f);
                    SetAllColours(1.0f, 0.3f, 0.3f);

                    break;

                case DiceShardType.Forest:

                    LightRays01GO.SetAllColours(0.7f, 1.0f, 0.7f);
                    SetAllColours(0.4f, 1.0f, 0.4f);

                    break;


                case DiceShardType.water:

                    LightRays01GO.SetAllColours(0.8f, 0.8f, 1.0f);
                    SetAllColours(0.2f, 0.2f, 1.0f);

                    break;


                case DiceShardType.Health:

                    LightRays01GO.SetAllColours(0.6f, 1.0f, 1.0f);
                    SetAllColours(0.2f, 1.0f, 0.8f);

                    break;


                case DiceShardType.Ultra_Rare:

                    LightRays01GO.SetAllColours(1.0f, 1.0f, 1.0f);

                    SetAllColours(1.0f, 1.0f, 1.0f);
                    break;

                default:
                    SetAllColours(1.0f, 1.0f, 1.0f);
                    break;
            }
        }

        static internal Rectangle GetRandomShardRectangle()
        {
            Rectangle rect;

            // Next(0, 6) returns 0..5, so each of the six listed regions is picked with equal
            // chance.
            int random = Game1.Rnd.Next(0, 6);

            switch (random)
            {
                case 0:
                    rect = new Rectangle(240, 4, 15, 14);
                    break;

                case 1:
                    rect = new Rectangle(256, 6, 13, 9);
                    break;

                case 2:
                    rect = new Rectangle(271, 4, 12, 16);
                    break;

                case 3:
                    rect = new Rectangle(285, 6, 17, 14);
                    break;

                case 4:
                    rect = new Rectangle(304, 5, 11, 11);
                    break;

                case 5:
                    rect = new Rectangle(317, 4, 10, 12);
                    break;

                default:
                    rect = new Rectangle(1, 1, 1, 1);
                    break;
            }

            return rect;
        }


        /// <summary>
        /// Translates the world position to screen space and scales by the world zoom (Z of
        /// WorldOriginandScale) before Game1.Rescale, then draws unlocked and unselected at no
        /// offset; vLocation, fAlpha and scale stay overwritten on the object after the call.
        /// </summary>
        public void WorldDrawAsLootDrop(Vector2 OverrideWordLocation, SpriteBatch pointspritebatch, Texture2D SpriteSheet, float _scale, float OverrideAlpha)
        {

            vLocation = Game1.TranslateLocationToWorldOffsetandScale(OverrideWordLocation);
            fAlpha = OverrideAlpha;

            scale = (Game1.Rescale(_scale * Game1.WorldOriginandScale.Z));

            DrawDiceShard(pointspritebatch,SpriteSheet,false,Vector2.Zero);

        }

        /// <summary>
        /// Reconfigures the glow multiplier that scales all sparkle alphas; the change plays out as
        /// UpdateDiceShard advances it.
        /// </summary>
        public void FadeGlow()
        {
            GLowAlphaOverride.SetLerp(false, 0.1f, 1.0f, 1.0f);
        }


        public void DrawDiceShard(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool OverrideWithLocked, Vector2 Offset)
        {
            DrawDiceShard(pointspritebatch, SpriteSheet, OverrideWithLocked, Offset, false);
        }

        /// <summary>
        /// Layers are drawn in order, so each one sits over the last: an optional red or green
        /// halo, then sparkles, then the shard sprite.
        /// </summary>
        public void DrawDiceShard(SpriteBatch pointspritebatch, Texture2D SpriteSheet, bool OverrideWithLocked, Vector2 Offset,bool drawFlashingForSelected)
        {

            // Locked: a red halo only when not enough shards are owned, then the shard darkened to
            // 0.2 grey at 90% of fAlpha, with no sparkles.
            if (OverrideWithLocked == true)
            {
                if (NotEnoughShards_Red_Error == true)
                {
                    DrawRedOrGreen(pointspritebatch, SpriteSheet, Offset, false);
                }

                Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0.0f, true, DrawRect, 0.9f * fAlpha, new Color(0.2f, 0.2f, 0.2f));

            }
            else
            {

                // Selection enlarges the front copy of ray layer 01 by 1.5 times.
                float Altmodifier = 1f;

                if (drawFlashingForSelected == true)
                {
                    Altmodifier = 1.5f;
                }

                // Selection forces the halo on, and green, through the ForceGreen argument.
                if (NotEnoughShards_Red_Error == true || EnoughShardsGreenGood == true || drawFlashingForSelected == true)
                {
                    DrawRedOrGreen(pointspritebatch, SpriteSheet, Offset,drawFlashingForSelected);
                }


                // && binds tighter than ||, so sparkles draw when neither flag is set, or whenever
                // the shard is selected.
                if (NotEnoughShards_Red_Error == false && EnoughShardsGreenGood == false || drawFlashingForSelected == true)
                {
                    //---- BACK SPARKLE ---
                    if (ShardType == DiceShardType.Ultra_Rare)
                    {
                        LightRays01GO.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.6f * this.SparkleScaleModifier, -Rotation01, true, LightRays01GO.DrawRect, SecondaryAlpha.fAlpha * fAlpha * GLowAlphaOverride.Value, Color.Goldenrod, LightRays01GO.DrawOrigin);
                    }

                    // Rare and ultra-rare shards get a goldenrod back copy of layer 02 spinning
                    // against the front one, since its angle is negated; ultra-rare also gets the
                    // layer 01 back copy above.
                    if (ShardType == DiceShardType.rare || ShardType == DiceShardType.Ultra_Rare)
                    {
                        Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.6f * this.SparkleScaleModifier, -Rotation02, true, LightRays02, SecondaryAlpha.fAlpha * fAlpha * GLowAlphaOverride.Value, Color.Goldenrod, rays2Origin);
                    }

                    //--- SPARKLE - FRONT
                    LightRays01GO.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, Altmodifier * scale * 0.45f * this.SparkleScaleModifier, Rotation01, true, LightRays01GO.DrawRect, SecondaryAlpha.fAlpha * fAlpha * GLowAlphaOverride.Value, LightRays01GO.GetColour(), LightRays01GO.DrawOrigin);
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.45f*this.SparkleScaleModifier, Rotation02, true, LightRays02, SecondaryAlpha.fAlpha * fAlpha * GLowAlphaOverride.Value,Color.White, rays2Origin);

                }
                // Selected shards draw twice at 1.2 times scale: a steady half-alpha copy plus one
                // whose alpha follows the red channel of CharacterSelect.FastFlashingForSelect,
                // which makes it flash.
                if (drawFlashingForSelected == true)
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 1.2f, 0.0f, true, DrawRect, fAlpha * 0.5f, GetColour());
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 1.2f, 0.0f, true, DrawRect, fAlpha * CharacterSelect.FastFlashingForSelect.fRed, GetColour());
                }
                else
                {
                    Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale, 0.0f, true, DrawRect, fAlpha, GetColour());
                }
            }
        }

        /// <summary>
        /// Draws both ray layers in one flat colour at 0.45 scale as a halo: red at 70% of fAlpha,
        /// or green at 80% when the green flag or ForceGreen is set. The pulse and glow multipliers
        /// are not applied here.
        /// </summary>
        public void DrawRedOrGreen(SpriteBatch pointspritebatch, Texture2D SpriteSheet, Vector2 Offset,bool ForceGreen)
        {
            Color colourtodraw = Color.Red;
            float outlinemodifier = 0.7f;

            if (EnoughShardsGreenGood == true || ForceGreen == true)
            {
                colourtodraw = Color.Green;
                outlinemodifier = 0.8f;
            }

            LightRays01GO.Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.45f * this.SparkleScaleModifier, Rotation01, true, LightRays01GO.DrawRect, fAlpha * outlinemodifier, colourtodraw, LightRays01GO.DrawOrigin);
            Draw(pointspritebatch, SpriteSheet, vLocation + Offset, scale * 0.45f * this.SparkleScaleModifier, Rotation02, true, LightRays02, outlinemodifier * fAlpha, colourtodraw, rays2Origin);
        }

    }
}
