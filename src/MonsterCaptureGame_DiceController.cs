/*
 * Declares a dice array and a matching Lerp_OffsetManager array. Its set-up, update and draw
 * methods have empty bodies and change nothing.
 */
namespace PrilaTro
{
    class MonsterCaptureGame_DiceController
    {
        Dice[] diceformonstercapture;

        Lerp_OffsetManager[] lerpOffsetManager;
        
        public MonsterCaptureGame_DiceController()
        {
        }


        public void setupMonsterCaptureDice(int NumberOfDiceToMake)
        {

        }

        public void UpdateMonsterCaptureDice()
        {

        }

        public void DrawOffSetDice()
        {

        }
    }
}
