/*
 * Animates a pool of hero and monster figures that walk, fall or fly across the dungeon screen
 * with name labels, each slot tied to an entry of PVPStructManager.oppDatas.
 * SetUpWalkingCharacters must run first, since it creates the slot array that the update and draw
 * methods index. Each frame a spawn timer may activate one idle slot, and every active slot then
 * moves and fades its label on overlap. A character walks to a target, waits while drifting with
 * the floor, then picks a new target or fades, and goes idle once off screen or transparent.
 */
using System;
using System.Linq;
using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;
using Microsoft.Xna.Framework.Input;

namespace PrilaTro
{
    class WalkingCharacter
    {
        /// <summary>
        /// Set when a spawn starts and cleared when the character leaves the screen or fades out.
        /// Idle slots are skipped by update and draw, and only idle slots can be reused by a spawn.
        /// </summary>
        public bool currentlyActive = false;

        /// <summary>
        /// Holds only the name label's alpha, kept apart from the character's own alpha so the
        /// label can be hidden on overlap.
        /// </summary>
        GameObject TextAlpha;
        Hero hero;
        Monster monster;
        public SmartObject character;

        bool isRare;
        static int RareFlightChance = 4;

        float scale;
        int textOffset = 20;
        int flyingOffset;
        /// <summary>
        /// Countdown in DeltaTime units for how long an arrived or freshly landed character waits
        /// before its next move.
        /// </summary>
        float timer;
        Vector2 sinOffset;
        public OpponentData currOpponent;

        public WalkingCharacter()
        {
            scale = Game1.PixelScale * ScrollingDungeonController.ScrollingDungeonScale;

            // Builds an initial hero and monster so both fields hold objects before the first
            // spawn, which replaces them.
            hero = new Hero(Game1.Rnd.Next(0, Game1.TotalNumberOfHeroes));
            monster = new Monster(Game1.Rnd, 0, 0, false, 0);
            monster.BlockScreenShake = true;
            monster.SetFlightAndOrigin();
        }

        public bool SpawnNewCharacterSimple()
        {
            sinOffset = Vector2.Zero;
            
            bool boolCharacterCreated = false;
            // An active slot is left alone and false is returned, which the spawn loop reads as
            // not spawned.
            if (!currentlyActive)
            {
                TextAlpha = new GameObject();
                currentlyActive = true;
                boolCharacterCreated = true;

                // Next(0, 2) yields 0 or 1, so there is an even chance of entering from the right
                // edge (true) or from the left.
                bool boolWalkingDirection = Convert.ToBoolean(Game1.Rnd.Next(0, 2));
                if (currOpponent.isHero)
                {
                    
                    hero = new Hero(currOpponent.ID);
                    hero.IsOpponnet = boolWalkingDirection;
                    hero.WalkSpeed = Game1.Rnd.Next(150, 450);
                    hero.Flying = false;
                    hero.scale = scale;
                    hero.CharacterName = currOpponent.name;
                    hero.battledata.SecondaryColour = currOpponent.colour;
                    character = hero;
                }
                else
                {
                    monster = new Monster(Game1.Rnd, 0, 0, false, 0); // random monster defaults here for now
                    // override defaults
                    monster.SetMonsterData(currOpponent.ID, Game1.Rnd);
                    monster.TemplateCharacterArrayIndexID = currOpponent.ID;
                    monster.BlockScreenShake = true;
                    monster.SetFlightAndOrigin();
                    monster.IsOpponnet = boolWalkingDirection;
                    monster.WalkSpeed = Game1.Rnd.Next(150, 450);
                    monster.BlockScreenShake = true;
                    monster.SetFlightAndOrigin();
                    monster.AllowCharacterMovement = true;
                    monster.scale = scale;
                    monster.CharacterName = currOpponent.name;
                    monster.battledata.SecondaryColour = currOpponent.colour;
                    character = monster;
                }
                
                // decides if the monster is falling from the sky
                int boolFalling = 0;
                // Only monsters can drop from the top, with a one in two chance; heroes always
                // walk in.
                if (!currOpponent.isHero)
                    boolFalling = Game1.Rnd.Next(0, 2);
                
                SetWaitTime();

                // Using monster rather than character is valid here because boolFalling is only
                // nonzero for monsters, and then both fields refer to the same object.
                if (boolFalling == 1)
                {
                    monster.vLocation.X = Game1.Rnd.Next(0, (int)Game1.ReferenceScreenRes.X);
                    monster.vLocation.Y = 0;
                    monster.TargetWorldPosition.X = monster.vLocation.X;
                    monster.TargetWorldPosition.Y = ScrollingDungeonController.DungeonFloorHeight;
                    monster.Falling = true;

                }
                else
                {
                    float xDir = 1;
                    float xStart = 0;
                    if (boolWalkingDirection)
                    {
                        xStart = Game1.ReferenceScreenRes.X;
                        xDir = -1;
                    }

                    character.Falling = false;
                    // Places the character one scaled sprite width past the entry edge. For
                    // example, on a 1000-wide screen with a scaled width of 100, a left entry
                    // gives -100 and a right entry gives 1100.
                    character.vLocation.X = xStart + (character.scale * character.DrawRect.Width) * -xDir;// this spawn outside of the screen
                    character.vLocation.Y = ScrollingDungeonController.DungeonFloorHeight;

                    // Draws a distance in [-0.3, 1.3) screen widths and applies it along the
                    // walking direction from the start. With the numbers above and a left entry, a
                    // draw of 600 gives a target of 500.
                    character.TargetWorldPosition.X = Game1.Rnd.Next((int)(Game1.ReferenceScreenRes.X * -0.3f), (int)(Game1.ReferenceScreenRes.X * 1.3f));
                    character.TargetWorldPosition.X = (character.vLocation.X) + (character.TargetWorldPosition.X) * xDir;
                    character.TargetWorldPosition.Y = ScrollingDungeonController.DungeonFloorHeight;
                    // this sets the direction
                    if (character.TargetWorldPosition.X > character.vLocation.X)
                    {
                        character.IsOpponnet = false;
                    }
                    else
                    {
                        character.IsOpponnet = true;
                    }
                }
                SetFlightHeight();
            } 
            return boolCharacterCreated;
        }
        void SetFlightHeight()
        {
            if (!currOpponent.isHero)
            {
                if (character.Flying)
                {
                    if (Game1.Rnd.Next(0, RareFlightChance) == 0)
                    {
                        isRare = true;
                        flyingOffset = Game1.Rnd.Next(10, 125);
                    }
                    else
                    {
                        flyingOffset = Game1.Rnd.Next(30, 125);
                        isRare = false;
                    }
                }
            }
        }

        void UpdateFlght(float DeltaTime)
        {
            character.UpdateFlightSin(DeltaTime);
            character.UpdateColours(DeltaTime);
            sinOffset = new Vector2(character.FlightSinValueX * character.FlightSinMultiplierX,
                                                      character.FlightSinValueY * character.FlightSinMultiplierY);
        }

        void SetWaitTime()
        {
            // this sets the timer till the next walk
            timer = (Game1.Rnd.Next(50, 400));
            timer *= 0.01f;
        }

        public void SetTextAlphas(WalkingCharacter[] characters)
        {
            bool enlarge = false;
            // Stops at the first other active character within 80 pixels horizontally and fades
            // this label out. Because each active character runs this check, both labels of an
            // overlapping pair fade.
            for (int i = 0; i < characters.Length; i++)
            {
                if ((characters[i].currentlyActive) && (!enlarge))
                {
                    if (this != characters[i])
                    {
                        if (Math.Abs(character.vLocation.X - characters[i].character.vLocation.X) < 80) // this value equals approximately to the characters radius in pixels
                        {
                            enlarge = true;
                            TextAlpha.SetAlpha(true, 0.1f, 1.0f, 0.0f);
                        }
                    }
                }
            }
            // With no neighbour close, a label whose target alpha is below 1 is faded back in; a
            // label already heading to 1 is not restarted.
            if ((!enlarge) && (TextAlpha.fTargetAlpha < 1.0f))
                TextAlpha.SetAlpha(true, 0.2f, 0.0f, 1.0f);
        }

        public void UpdateWalkingCharacterSimple(float DeltaTime)
        {
            if( currOpponent.isHero ) {
                hero.UpdateAnimation(DeltaTime);
            }

            float movementAmount = Dungeon.FrontSpeed * DeltaTime;

            TextAlpha.UpdateColours(DeltaTime);
            character.UpdateColours(DeltaTime);

            // Records the falling state before the position update so the frame on which the
            // character lands can be detected below.
            bool falling = false;
            if (character.Falling)
                falling = true;

            character.UpdateCharacterPosition(DeltaTime);

            // On landing, a non-flying character shakes the camera with a strength of 5 percent of
            // its sprite height. The wait timer becomes Next(2, 10) * 0.3, which is 0.6 to 2.7.
            if ((falling) && (!character.Falling))
            {
                if (!character.Flying)
                    CameraShake.BeginCameraShake(Game1.Rnd, character.DrawRect.Height * 0.05f, 0.2f, true, true, 1.5f);
                timer = (Game1.Rnd.Next(2, 10));
                timer *= 0.3f;

            }

            if (!falling)
            {
                if (!currOpponent.isHero && character.Flying)
                {
                    UpdateFlght(DeltaTime);
                }
                // Exact equality means the character has arrived. While it waits, position and
                // target shift left together by the floor's scroll amount, so the character stays
                // on the moving floor and the equality still holds next frame.
                if (character.vLocation == character.TargetWorldPosition)
                {
                    character.vLocation.X -= movementAmount;
                    character.TargetWorldPosition.X -= movementAmount;
                    timer -= (float)DeltaTime;
                    if (timer < 0)
                    {
                        SetWaitTime();

                        // this decides if the monster will fade off
                        bool boolFadeOff = false;
                        if (!currOpponent.isHero)
                        {
                            // A waiting monster fades out with a one in fifteen chance each time
                            // its timer expires; heroes never do.
                            int iFadeChance = Game1.Rnd.Next(0, 15);
                            if (iFadeChance == 0)
                                boolFadeOff = true;
                        }
                        

                        if (boolFadeOff)
                        {
                            // we keep the direction and just fade the monster off
                            character.SetAlpha(true, 1.0f, 1.0f, 0.0f);
                        }
                        else
                        {
                            // A character already fading to zero keeps its current target, so it
                            // does not start a new walk while disappearing.
                            if (character.fTargetAlpha > 0f)// only allow movement when the character is visible
                            {
                                bool repickedDestination = false;
                                // Redraws until the target is more than 150 units away
                                // horizontally, so every new walk covers a visible distance.
                                while (!repickedDestination)
                                {
                                    character.TargetWorldPosition.X = Game1.Rnd.Next((int)(-Game1.ReferenceScreenRes.X * 0.3f), (int)(Game1.ReferenceScreenRes.X * 1.3f));

                                    if (Math.Abs(character.TargetWorldPosition.X - character.vLocation.X) > (150)) // minimal moving distance
                                    {
                                        repickedDestination = true;
                                    }
                                }
                            }
                        }
                        if (character.TargetWorldPosition.X > character.vLocation.X)
                        {
                            character.IsOpponnet = false;
                        }
                        else
                        {
                            character.IsOpponnet = true;
                        }
                    }
                }
            }

            // This part is done from any direction
            if ((character.vLocation.X > Game1.ReferenceScreenRes.X + character.DrawRect.Width * character.scale)
                    || (character.vLocation.X < 0 - (character.DrawRect.Width * character.scale)))
            {
                currentlyActive = false;
            }
            if (character.fAlpha == 0)
            {
                currentlyActive = false;
            }
        }

        public void DrawWalkingCharacter(SpriteBatch pointspritebatch, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            if (currentlyActive)
            {
                Vector2 drawOffset = sinOffset;
                // Rare flying monsters get an extra vertical swing of 25 * (FlightSinValueY - 1)
                // on top of the flight offset, except while falling.
                if (isRare)
                {
                    if (!character.Falling)
                    {
                        if ((character.Flying))
                        {
                            drawOffset.Y += 25f * (character.FlightSinValueY - 1); // this makes the drawing more funky
                        }
                    }
                }

                if (character.CharacterName != null)
                {
                    character.SimpleDrawCharacter(pointspritebatch, SpriteSheet, true, drawOffset);
                    float tOffsetX = character.vLocation.X;
                    // Puts the label above the sprite by the scaled flight height plus sprite
                    // height plus the 20-pixel textOffset, adjusted by the upward screen ratio.
                    // The label's alpha is the character alpha times the label alpha, so either
                    // fade hides it.
                    float tOffsetY = character.vLocation.Y - ((character.FlightHeight + character.DrawRect.Height) * character.scale + textOffset) * Game1.ScreenRatioUpwardsMultiplier.Y;
                    TextFunctions.DrawJustifiedText(character.CharacterName, 2f, new Vector2(tOffsetX, tOffsetY) + drawOffset, character.GetColour(), character.fAlpha * TextAlpha.fAlpha, GameFont, pointspritebatch, false, true);
                }
            }
        }
    }

    class WalkingCharacters
    {
        WalkingCharacter[] walkingCharacters;

        float SpawnTimer;

        public WalkingCharacters()
        {
        }

        public void SetUpWalkingCharacters()
        {
            // Creates one slot per maxSize entry. Only slots below oppDatas.Count receive opponent
            // data, and the spawn loop never activates the rest.
            walkingCharacters = new WalkingCharacter[PVPStructManager.maxSize];
            for(int i = 0; i < walkingCharacters.Length; i++)
            {
                walkingCharacters[i] = new WalkingCharacter();
                if (i < PVPStructManager.oppDatas.Count)
                {
                    walkingCharacters[i].currOpponent = PVPStructManager.oppDatas[i];
                }
            }
        }

        public void UpdateWalkingCharacters(float DeltaTime)
        {
            SpawnCharacters(DeltaTime);

            // update the characters that are active
            for (int i = 0; i < walkingCharacters.Length; i++)
            {
                if (walkingCharacters[i].currentlyActive)
                {
                    walkingCharacters[i].UpdateWalkingCharacterSimple(DeltaTime);
                    walkingCharacters[i].SetTextAlphas(walkingCharacters);
                }
            }
        }

        private void SpawnCharacters(float DeltaTime)
        {
            // this timer sets the break in between new monster spawns
            SpawnTimer -= (float)DeltaTime;
            if (SpawnTimer < 0)
            {
                // spawn timers
                int spawnTimerOffset = PVPStructManager.maxSize / walkingCharacters.Length;
                SpawnTimer = (Game1.Rnd.Next(1 + spawnTimerOffset, 50 + spawnTimerOffset));
                SpawnTimer *= 0.05f;

                bool maxNumberReached = false;
                // Scans upward from a random start. The first idle slot with opponent data spawns
                // and sets maxNumberReached, so at most one character appears per expiry, and none
                // appears if every eligible slot from the start onward is active.
                for (int i = Game1.Rnd.Next(0, walkingCharacters.Length); i < walkingCharacters.Length; i++)
                {
                    if (!maxNumberReached)
                    {
                        if (i < PVPStructManager.oppDatas.Count )
                        {
                            maxNumberReached = walkingCharacters[i].SpawnNewCharacterSimple();
                            // The spawn above already used the slot's existing opponent data, so
                            // this assignment takes effect on the slot's next spawn.
                            walkingCharacters[i].currOpponent = PVPStructManager.oppDatas[i];
                        }
                    }

                }
            }
        }

        public void DrawWalkingCharacters(SpriteBatch pointspritebatchtoplayer, Texture2D SpriteSheet, SpriteFont GameFont)
        {
            foreach (WalkingCharacter c in walkingCharacters)
            {
                c.DrawWalkingCharacter(pointspritebatchtoplayer, SpriteSheet, GameFont);
            }
        }
    }

    class SelectCharacterOrMonsterOverlay
    {
    }

}
