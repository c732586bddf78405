/*
 * Marks the opponent's shield active exactly when they have no vulnerable dice left.
 */
using PrilaTro.PVP_Mode;

namespace PrilaTro.PVP_Mode {
class PVP_OpponentShield {

	internal static void CheckShieldActiveOnOpponent() {
		PVP_GameManager.OppoenentShieldActive = false;
		if (PVP_GameManager.OponentVulnerableDice == 0) {
			PVP_GameManager.OppoenentShieldActive = true;
		}
	}
} // End Class
} // NameSpace
