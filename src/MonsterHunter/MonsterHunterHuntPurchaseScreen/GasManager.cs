using Microsoft.Xna.Framework;
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.MonsterHunter.MonsterHunterHuntPurchaseScreen
{
    //not functional
    class GasManager//for purchasing extra gas
    {
        BackOKButton AddGassButton;

        public GasManager()
        { }
    }
}
