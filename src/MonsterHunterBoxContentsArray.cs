/*
 * Builds the fixed contents of one monster box from its index: a name, a cost tier and an ordered
 * array of entries, each holding an ID and a rarity. Indices 0 to 11 form four groups of three
 * boxes with tiers 0, 1 and 2, and index 12 is one more tier 2 box. Tier 0 and tier 1 boxes hold
 * ten entries and tier 2 boxes hold five. The reveal screen reads an entry by the position the
 * prediction queue gives, then uses its rarity together with CostTeir to set the XP bonus.
 */
using Ionic.Zlib;

namespace PrilaTro
{
    /// <summary>
    /// There is one instance per box. The reveal screen reaches it through
    /// MonsterBoxDataArrayHolder.boxcontntsarray using the same page number.
    /// </summary>
    class MonsterHunterBoxContentsArray
    {
        /// <summary>
        /// Order matters, because the reveal reads entries by position and passes this array's
        /// length to MoveTheFuture.
        /// </summary>
        public MonstersInsideBox[] ArrayOfMonstersInsideBox;
        public string boxname;
        /// <summary>
        /// Every shown case sets 0, 1 or 2. The reveal chooses its L0, L1 or L2 metrics type from
        /// this value and passes it to the XP calculation.
        /// </summary>
        public int CostTeir;

        /// <summary>
        /// Matches the 13 cases 0 to 12. Any other index falls to the default case.
        /// </summary>
        internal static int NumberOfBoxes = 13;


        public MonsterHunterBoxContentsArray(int IndexForBox)
        {
            switch (IndexForBox)
            {

                //--------------------------------------
                case 0:
                    {
                        // Tier 0 layout: nine rarity 0 entries, then one rarity 1 entry. Every
                        // entry here uses the two-argument constructor, so Exclusive stays false
                        // despite the column heading.
                        CostTeir = 0;
                        boxname = TransitionalText.BoxName01;
                        //--------------------- Seaside & Meadow & Forest
                        //                                             id     rarity  exclusive 				
                        ArrayOfMonstersInsideBox = new MonstersInsideBox[]{ new MonstersInsideBox(37, 0), new MonstersInsideBox(57, 0),
                                                                            new MonstersInsideBox(60, 0), new MonstersInsideBox(63, 0),
                                                                            new MonstersInsideBox(79, 0),  new MonstersInsideBox(96, 0),
																			new MonstersInsideBox(104, 0), new MonstersInsideBox(117, 0), 
																			new MonstersInsideBox(158, 0),  new MonstersInsideBox(135, 1)
                                                                            }; 


                        break;
                    }
                case 1:
                    {

                        // Tier 1 layout, sorted by rarity: five rarity 0, three rarity 1 and two
                        // rarity 2. IDs 60 and 104 also appear in box 0, so one monster can be
                        // earned from more than one box.
                        CostTeir = 1;
                        boxname = TransitionalText.BoxName02;
                        //--------------------- Seaside & Meadow & Forest
                        //        id     rarity  exclusive

                        ArrayOfMonstersInsideBox = new MonstersInsideBox[]  {new MonstersInsideBox(55,0), new MonstersInsideBox(59,0), new MonstersInsideBox(60,0),
																			 new MonstersInsideBox(104,0), new MonstersInsideBox(108,0), new MonstersInsideBox(138,1),
																			 new MonstersInsideBox(153,1), new MonstersInsideBox(174,1), new MonstersInsideBox(76,2),
                                                                             new MonstersInsideBox(177,2)};
                        break;
                    }
                case 2:
                    {

                        // Tier 2 layout: two rarity 1, two rarity 2 and one rarity 3, five entries
                        // in all. IDs 153 and 76 repeat from box 1.
                        CostTeir = 2;
                        boxname = TransitionalText.BoxName03;
                        //--------------------- Seaside & Meadow & Forest
                        //        id     rarity  exclusive																			
                        ArrayOfMonstersInsideBox = new MonstersInsideBox[] {	new MonstersInsideBox(153, 1), new MonstersInsideBox(157, 1), new MonstersInsideBox(4, 2),
																				new MonstersInsideBox(76, 2), new MonstersInsideBox(245, 3)};
                        break;
                    }


                //--------------------------------------
                //--------------------------------------

                case 3:
                    {
                        // Same tier 0 pattern as box 0: nine rarity 0 entries, then one rarity 1.
                        CostTeir = 0;
                        boxname = TransitionalText.BoxName04;

                        //--------------------- DesertDrive & CrazyCity & BakedBeachness
                        //        id     rarity  exclusive
                        ArrayOfMonstersInsideBox = new MonstersInsideBox[] {    new MonstersInsideBox(32, 0), new MonstersInsideBox(61, 0), new MonstersInsideBox(89,0),
																				new MonstersInsideBox(109, 0), new MonstersInsideBox(110, 0), new MonstersInsideBox(113, 0),
																				new MonstersInsideBox(121,0), new MonstersInsideBox(163,0), new MonstersInsideBox(173,0),
                                                                                new MonstersInsideBox(180,1)};
                        break;
                    }
                case 4:
                    {

                        // Same tier 1 pattern of five, three and two by rarity. ID 121 is shared
                        // with box 3.
                        CostTeir = 1;
                        boxname = TransitionalText.BoxName05;
                        //        id     rarity  exclusive
                        ArrayOfMonstersInsideBox = new MonstersInsideBox[] { new MonstersInsideBox(75, 0), new MonstersInsideBox(87, 0), new MonstersInsideBox(121,0), new MonstersInsideBox(122, 0),
																			 new MonstersInsideBox(162,0), new MonstersInsideBox(116,1), new MonstersInsideBox(145,1),
																			 new MonstersInsideBox(241,1), new MonstersInsideBox(118,2), new MonstersInsideBox(120,2)};

                        break;
                    }
                case 5:
                    {

                        // Same tier 2 pattern of five entries. ID 120 repeats from box 4.
                        CostTeir = 2;
                        boxname = TransitionalText.BoxName06;

                        //        id     rarity  exclusive																			
                        ArrayOfMonstersInsideBox = new MonstersInsideBox[] {	new MonstersInsideBox(115, 1), new MonstersInsideBox(234,1), new MonstersInsideBox(120,2),
																				new MonstersInsideBox(178, 2), new MonstersInsideBox(236, 3)};
                        break;
                    }
                //--------------------------------------
                //--------------------------------------

				case 6:
                    {
                        // Same tier 0 pattern. ID 108 here also appears in boxes 1 and 7.
                        CostTeir = 0;
                        boxname = TransitionalText.BoxName07;

						//--------------------- DeepSea & LongShore & RockShore							
						   ArrayOfMonstersInsideBox = new MonstersInsideBox[] {   new MonstersInsideBox(27,0), new MonstersInsideBox(56,0), new MonstersInsideBox(82,0),
																				  new MonstersInsideBox(90,0), new MonstersInsideBox(95,0), new MonstersInsideBox(102,0),
																				  new MonstersInsideBox(105,0), new MonstersInsideBox(108,0), new MonstersInsideBox(111,0),
                                                                                  new MonstersInsideBox(83,1)};
                        break;
                    }
                case 7:
                    {

                        // Same tier 1 pattern: five rarity 0, three rarity 1 and two rarity 2.
                        CostTeir = 1;
                        boxname = TransitionalText.BoxName08;
						//--------------------- DeepSea & LongShore & RockShore			
						ArrayOfMonstersInsideBox = new MonstersInsideBox[] { new MonstersInsideBox(28, 0), new MonstersInsideBox(50, 0), new MonstersInsideBox(82, 0),
																			 new MonstersInsideBox(97, 0), new MonstersInsideBox(108, 0), new MonstersInsideBox(155, 1),
																			 new MonstersInsideBox(159, 1), new MonstersInsideBox(166, 1), new MonstersInsideBox(112, 2),
                                                                             new MonstersInsideBox(133, 2)};

                        break;
                    }
                case 8:
                    {

                        // Same tier 2 pattern. IDs 155 and 133 repeat from box 7.
                        CostTeir = 2;
                        boxname = TransitionalText.BoxName09;
						//--------------------- DeepSea & LongShore & RockShore					
						ArrayOfMonstersInsideBox = new MonstersInsideBox[] {	new MonstersInsideBox(155, 1), new MonstersInsideBox(165, 1), new MonstersInsideBox(133, 2),
																				new MonstersInsideBox(139, 2), new MonstersInsideBox(244, 3)};
                        break;
                    }

				case 9:
                    {
                        // Same tier 0 pattern: nine rarity 0 entries, then one rarity 1.
                        CostTeir = 0;
                        boxname = TransitionalText.BoxName10;

						//--------------------- WhisperingWoods & GoblinPickMines & AngryAshland
						   ArrayOfMonstersInsideBox = new MonstersInsideBox[] {  new MonstersInsideBox(24,0), new MonstersInsideBox(41,0), new MonstersInsideBox(67, 0),
																				 new MonstersInsideBox(80,0), new MonstersInsideBox(81, 0), new MonstersInsideBox(84, 0),
																				 new MonstersInsideBox(92, 0), new MonstersInsideBox(169, 0),
                                                                                 new MonstersInsideBox(238, 0), new MonstersInsideBox(243,1)};
                        break;

                    }
                case 10: 
                    {

                        // Same tier 1 pattern of five, three and two by rarity.
                        CostTeir = 1;
                        boxname = TransitionalText.BoxName11;
						//--------------------- WhisperingWoods & GoblinPickMines & AngryAshland							
						ArrayOfMonstersInsideBox = new MonstersInsideBox[] {  new MonstersInsideBox(62,0), new MonstersInsideBox(78,0), new MonstersInsideBox(86, 0),						 
                                                                              new MonstersInsideBox(93, 0), new MonstersInsideBox(154, 0), new MonstersInsideBox(137,1),
																			  new MonstersInsideBox(140,1), new MonstersInsideBox(237,1),
                                                                             new MonstersInsideBox(128,2), new MonstersInsideBox(240,2)};
                        break;
                    }
                case 11:
                    {

                        // Same tier 2 pattern, closing the fourth group of three.
                        CostTeir = 2;
                        boxname = TransitionalText.BoxName12;
                        //--------------------- WhisperingWoods & GoblinPickMines & AngryAshland	
						ArrayOfMonstersInsideBox = new MonstersInsideBox[] {	new MonstersInsideBox(126, 1), new MonstersInsideBox(242, 1), new MonstersInsideBox(85, 2),
                                                                                new MonstersInsideBox(175, 2), new MonstersInsideBox(239, 3)};
                        break;
                    }


                case 12:
                    {

                        // An extra tier 2 box outside the groups of three, with the same
                        // five-entry pattern. ID 126 is shared with box 11.
                        CostTeir = 2;
                        boxname = TransitionalText.BoxName13;

                        //        id     rarity  exclusive
                        ArrayOfMonstersInsideBox = new MonstersInsideBox[] {	new MonstersInsideBox(126, 1), new MonstersInsideBox(148, 1), new MonstersInsideBox(123, 2),
                                                                                new MonstersInsideBox(232, 2), new MonstersInsideBox(176, 3)};
                        break;
                    }
                //--------------------------------------
                //--------------------------------------

                default:    //This should never be used, only here for safety
                    {
                        // Ten entries, all with ID 0, with rarities 0 seven times, then 1, 2 and
                        // 3. It uses box 0's name and tier 0.
                        CostTeir = 0;
                        boxname = TransitionalText.BoxName01;
                        //        id     rarity  exclusive
                        ArrayOfMonstersInsideBox = new MonstersInsideBox[]  {new MonstersInsideBox(  0,0), new MonstersInsideBox(  0,0), new MonstersInsideBox(  0,0),
                                                                             new MonstersInsideBox(  0,0), new MonstersInsideBox(0,0), new MonstersInsideBox(  0,0),
                                                                             new MonstersInsideBox(  0,0), new MonstersInsideBox(0, 1), new MonstersInsideBox(0,2),
                                                                             new MonstersInsideBox(0,3)
                                                                             };
                        break;
                    }
            }
        }
     }


}
