/*
 * Turns a tier and set index into a sticker set's display name by switching on tier and then on
 * set; it holds no state.
 */
using Microsoft.Xna.Framework.Graphics;

namespace PrilaTro.StickerCollectionScreen
{
	// this will be an empty class, which just provides functions to other classes
	
	class rev_StickerGroupName
	{
		internal static string GetStickerGroupName( int Tier, int Set)
		{
			// A single space is returned for any tier outside 0 to 7 and for unlisted sets in
			// tiers 6 and 7.
			string returntext = " ";
			switch( Tier)
			{
				case 0:
					switch( Set)
					{
						case 0:
							returntext = "Avians";
							break;

						case 1:
							returntext = "Monoids";
							break;
						
						case 2:
							returntext = "insectons";
							break;
							
						case 3:
							returntext = "Trycloidians";
							break;
							
						// The default catches every set index other than 0 to 3, negatives
						// included, so (0, 4) and (0, 9) both give "cephalopods". Tiers 1 to 5
						// behave the same way with their own defaults.
						default:
							returntext = "cephalopods";
							break;
					}
					break;
				case 1:
					switch( Set)
					{
						case 0:
							returntext = "Demonics";
							break;

						case 1:
							returntext = "ConsolusCode";
							break;
						
						case 2:
							returntext = "Multiploids";
							break;
							
						case 3:
							returntext = "Edibullis";
							break;
							
						default:
							returntext = "Eyecons";
							break;
					}
					break;
					
				case 2:
					switch( Set)
					{
						case 0:
							returntext = "Bearpods";
							break;

						case 1:
							returntext = "Varix";
							break;
						
						case 2:
							returntext = "Gamoids";
							break;
							
						case 3:
							returntext = "Pixels";
							break;
							
						default:
							returntext = "Tenticlaives";
							break;
					}
					break;
					
				case 3:
					switch( Set)
					{
						case 0:
							returntext = "Hauntenings";
							break;

						case 1:
							returntext = "Toxoids";
							break;
						
						case 2:
							returntext = "Gruesomes";
							break;
							
						case 3:
							returntext = "Latepoids";
							break;
							
						default:
							returntext = "Maws";
							break;
					}
					break;
					
				case 4:
					switch( Set)
					{
						case 0:
							returntext = "Hydrons";
							break;

						case 1:
							returntext = "Veganeths";
							break;
						
						case 2:
							returntext = "Chiprocks";
							break;
							
						case 3:
							returntext = "Pre-higamic";
							break;
							
						default:
							returntext = "Binarons";
							break;
					}
					break;
					
				case 5:
					switch( Set)
					{
						case 0:
							returntext = "Canimoid";
							break;

						case 1:
							returntext = "Numerions";
							break;
						
						case 2:
							returntext = "Incisions";
							break;
							
						case 3:
							returntext = "Lengthians";
							break;
							
						default:
							returntext = "Tarribles";
							break;
					}
					break;

				// Tiers 6 and 7 have no default: (6, 1) gives "Treenians", but (6, 2) and (7, 1)
				// keep the initial single space.
				case 6:
					switch( Set)
					{
						case 0:
							returntext = "Econians";
							break;

						case 1:
							returntext = "Treenians";
							break;
					}
					break;

				case 7:
					switch( Set)
					{
						case 0:
							returntext = "Farkles";
							break;
					}
					break;
			}
		
			return returntext;
		}
	}
}
