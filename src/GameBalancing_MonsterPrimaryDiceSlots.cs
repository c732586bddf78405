/*
 * Computes an integer for a monster template and a dice level from 1 to 3 in two stages. First it
 * takes a base value from one of five tables, chosen by the template index modulo 5. It then
 * applies a multiplier chosen by the template's rarity in MonsterData, and the product is
 * truncated to int. Dice levels outside 1–3 give 0 whatever the rarity.
 */
namespace PrilaTro
{
    class GameBalancing_MonsterPrimaryDiceSlots
    {
        public static int GetDefaultDIceSlotsUlockLevelsForMonster(int DIceLevel, int TemplateCharacterArrayIndexID)
        {
            int ReturnInt = 0;
            // Indexes MonsterData.monstersdataobjects directly, so the template index must be a
            // valid array index or the lookup throws.
            int monstersRarity = MonsterData.monstersdataobjects[TemplateCharacterArrayIndexID].Rarity;
            // Non-negative indices give 0–4, so templates 2, 7 and 12 share the case 2 table.
            int monsterJobValue = TemplateCharacterArrayIndexID % 5;

            float MonsterClassModifier = 1;

            // Rarity 1 keeps the base, 2 scales it by 1.5, 3 by 0.7, 4 by 1.3 and any other rarity
            // by 1.1; rarity 3 is the only one that lowers the value.
            if (monstersRarity == 1)
            {
                MonsterClassModifier = 1;
            }
            else if (monstersRarity == 2)
            {
                MonsterClassModifier = 1.5f;
            }
            else if (monstersRarity == 3)
            {
                MonsterClassModifier = .7f;
            }
            else if (monstersRarity == 4)
            {
                MonsterClassModifier = 1.3f;

            }
            else
            {
                MonsterClassModifier = 1.1f;
            }


            switch (monsterJobValue)
            {

                case 0:
                    if (DIceLevel == 1)
                    {
                        ReturnInt = 5;
                    }
                    else if (DIceLevel == 2)
                    {
                        ReturnInt = 15;

                    }
                    else if (DIceLevel == 3)
                    {
                        ReturnInt = 25;
                    }
                    break;
                case 1:
                    if (DIceLevel == 1)
                    {
                        ReturnInt = 3;
                    }
                    else if (DIceLevel == 2)
                    {
                        ReturnInt = 10;
                    }
                    else if (DIceLevel == 3)
                    {
                        ReturnInt = 30;
                    }

                    break;
                case 2:
                    if (DIceLevel == 1)
                    {
                        ReturnInt = 2;
                    }
                    else if (DIceLevel == 2)
                    {
                        ReturnInt = 20;
                    }
                    else if (DIceLevel == 3)
                    {
                        ReturnInt = 30;
                    }
                    break;
                case 3:
                    if (DIceLevel == 1)

                    {
                        ReturnInt = 4;
                    }
                    else if (DIceLevel == 2)
                    {
                        ReturnInt = 12;
                    }
                    else if (DIceLevel == 3)
                    {
                        ReturnInt = 22;
                    }

                    break;
                case 4:
                    if (DIceLevel == 1)
                    {
                        ReturnInt = 3;
                    }
                    else if (DIceLevel == 2)
                    {
                        ReturnInt = 18;
                    }
                    else if (DIceLevel == 3)
                    {
                        ReturnInt = 33;
                    }

                    break;
                // In C# the remainder lies outside 0–4 only for a negative index.
                default:
                    if (DIceLevel == 1)
                    {
                        ReturnInt = 2;
                    }
                    else if (DIceLevel == 2)
                    {
                        ReturnInt = 18;
                    }
                    else if (DIceLevel == 3)
                    {
                        ReturnInt = 35;
                    }

                    break;


            }




            // Example: template 7 (case 2) with rarity 2 and dice level 2 gives 20 × 1.5 = 30;
            // template 5 (case 0) with rarity 3 and dice level 3 gives 25 × 0.7 = 17.5, truncated
            // to 17.
            ReturnInt = (int)(ReturnInt * MonsterClassModifier);

            return ReturnInt;
        }
    }
}
