/*
 * Static lookup tables that turn costume types and hero template indexes 0 to 3 into costume slot
 * numbers and costume counts for the costume shop. Any value a table doesn't list gives 0, or an
 * empty array for the shop list.
 */
namespace PrilaTro.Costumes
{
	internal class CostmeData
	{
		public CostmeData()
		{
		}
		
		/// <summary>
		/// Tobe through AndroidOrApple map to 0 through 5 in declaration order, and a type not
		/// listed returns 0.
		/// </summary>
		internal static int GetCostumesAvalableIntFromCostumeType(CostumeType costumetype)
		{
			int result=0;
			switch (costumetype)
			{
			case CostumeType.Tobe:
				result=0;
				break;
			case CostumeType.Jour:
				result=1;
				break;
			case CostumeType.AntKong:
				result=2;
				break;
			case CostumeType.Elf:
				result=3;
				break;
			
			case CostumeType.Tyrant:
					result=4;
				break;
			case CostumeType.AndroidOrApple:
				result=5;
				break;
			}
			return result;
		}
		/// <summary>
		/// Index 0 allows 2 alternate skins, indexes 1 to 3 allow 1 each, and any other index gives
		/// 0.
		/// </summary>
		internal static int GetMaxAltSkinsForThisHero(int TemplateArrayIndex)
		{
			int result=0;
			switch (TemplateArrayIndex)
			{
			case 0://Robin
				result=2;
				break;
			case 1://Rocky
				result=1;
				break;
			case 2://Patches
				result=1;
				break;
			case 3://Magnus
				result=1;
				break;
			}
			return result;
		}

		/// <summary>
		/// A hero index plus a skin number gives a costume slot. For example, hero 0 with skin 2
		/// gives 4, and hero 1 with skin 2 gives 5 through the costume-type table. Pairs that match
		/// no branch, including skin 0, give 0.
		/// </summary>
		internal static int GetintArrayForCostume(int SelectedHeroID, int Skin)
		{
			int result=0;
			if (SelectedHeroID==0)//ROBIN
			{
				if (Skin==1)//jour
				{
					result=0;//jour
				}
				else if (Skin==2)//ANtKong
				{
					result=4;//anytkong
				}
			}
			if (SelectedHeroID==1)//ROCKY
			{
				if (Skin==1)//Android
				{
					result=1;//Android
				}
				else if (Skin==2)//Apple
				{
					result=GetCostumesAvalableIntFromCostumeType(CostumeType.AndroidOrApple);
				}
			}
			if (SelectedHeroID==2)//Patches
			{
				if (Skin==1)
				{
					result=2;
				}
				
			}
			
			else if (SelectedHeroID==3)//Magnus
			{
				if (Skin==1)
				{
					result=3;
				}
			}
			
			return result;
		}
		/// <summary>
		/// Each listed hero gets a one-element array holding 1, and other indexes get an empty
		/// array rather than null.
		/// </summary>
		internal static int[] GetNumberOfCostumesandSkinIDsForCostumeShop(int TemplateCharacterArrayIndexID)
		{
			int[] result=new int[0];
			switch (TemplateCharacterArrayIndexID)
			{
			case 0://Robin
				result=new int[1];
				result[0]=1;
				break;
			case 1://Rocky
				result=new int[1];
				result[0]=1;
				break;
			case 2://Patches
				result=new int[1];
				result[0]=1;
				break;
			case 3://Magnus
				result=new int[1];
				result[0]=1;
				break;
			}
			return result;
		}

		internal static int GetNumberOfCostumesForThisHeroIncludingDefault(int TemplateCharacterArrayIndexID)
		{
			
				switch (TemplateCharacterArrayIndexID)
				{
				case 0://Robin
					return 2;
				case 1://Rocky
					return 2;
				case 2://Patches
					return 2;
				case 3://Magnus
					return 2;
			}
			return 0;
		}
	}
}
