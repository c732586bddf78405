using Microsoft.Xna.Framework;

namespace PrilaTro
{
    /// <summary>
    /// Points the battle camera at the characters taking part in an attack.
    /// </summary>
    class CameraControllerForGame
    {
        internal static float PanSpeed = 1f;

        /// <summary>
        /// Pans the camera so it is centred between the two characters. Height and zoom stay as
        /// they are.
        /// </summary>
        internal static void SetCameraForTwoSmartObjects(SmartObject First, SmartObject Second)
        {
            float CentreX = (First.vLocation.X + Second.vLocation.X) * 0.5f;
            Game1.SetWorldOriginAndScale(Game1.WorldOriginandScale, new Vector3(CentreX, Game1.TargetWorldOriginandScale.Y, Game1.TargetWorldOriginandScale.Z), PanSpeed);
        }

        /// <summary>
        /// The member of the hero's party that is marked as the attack target: the hero or one of
        /// the party's pet monsters. The hero when none is marked.
        /// </summary>
        internal static SmartObject GetCharacterSelectedForAttackTarget(Hero hero)
        {
            if (hero.PetMonstersAssignToParty_IndexFromPetMonsters != null)
            {
                for (int i = 0; i < hero.PetMonstersAssignToParty_IndexFromPetMonsters.Length; i++)
                {
                    int index = hero.PetMonstersAssignToParty_IndexFromPetMonsters[i];
                    if (index >= 0 && hero.PetMonsters[index] != null && hero.PetMonsters[index].petmonster != null
                        && hero.PetMonsters[index].petmonster.HiddenSelectedForAttack)
                    {
                        return hero.PetMonsters[index].petmonster;
                    }
                }
            }
            return hero;
        }
    }
}
