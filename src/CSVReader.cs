using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Reflection;

namespace PrilaTro
{
	//this class only works as long as the columns are in the same spot.  comma delimited.  maybe there's a better way but this was simple enough
	internal class CSVReader
	{
		public enum Languages
		{
			English = 3,
			Japanese = 4,
			German = 5
		}

		private Assembly executingASM = null;
		private Stream readFromCSVStream = null;
		private Stream writeToFileStream = null;

		private const int English = 3;
		private const int Class = 1;
		private const int varName = 0;
		private const char dblQuote = '\"';
		private const char delimiter = ',';

		internal string varNameText = "";
		internal string langText = "";
		string writeFilePath = @"../../../Text/AllGameText.cs";
		private string[] headerRow;
		public Dictionary<string, string> textDict = new Dictionary<string, string>(); //key = varName, value = language

		public CSVReader()
		{
			executingASM = System.Reflection.Assembly.GetExecutingAssembly();
		}

		public void readFromCSV(string path, Languages lang)
		{
			
			try
			{
				using (StreamReader reader = new StreamReader(path))
				{
					string[] header = reader.ReadLine().Split(',');
					while (reader.Peek() != -1)
					{
						try
						{
							parseEntireLine(reader.ReadLine(), lang, out varNameText, out langText);
							textDict.Add(varNameText.Trim(), langText);
						}
						catch (Exception)
						{
						}
					}
					
				}
			}
			catch (Exception e)
			{

			}
			 
			
		}

		public void readFromStreamCSV(Stream str, Languages lang)
		{
			try
			{
				using (StreamReader reader = new StreamReader(str))
				{
					string[] header = reader.ReadLine().Split(',');
					while (reader.Peek() != -1)
					{
						try
						{
							parseEntireLine(reader.ReadLine(), lang, out varNameText, out langText);
							textDict.Add(varNameText.Trim(), langText);
						}
						catch (Exception)
						{
						}
					}

				}
			}
			catch (Exception e)
			{

			}
		}

		public void readCSVAndWriteToSourceFile(Stream str, Languages lang, string writeFilePath)
		{

			using (StreamReader reader = new StreamReader(str))
			{
				using(StreamWriter writer=new StreamWriter(writeFilePath)) {

					writer.Write("//This is an Auto Generated file, DO NOT EDIT THIS\n");
					writer.Write("using System;\nusing System.Collections.Generic;\nusing System.Linq;\nusing System.Text;\n\n");
					writer.Write("namespace PrilaTro\n{\n\t");
					writer.Write("static partial class AllGameText\n\t{\n");


					headerRow = reader.ReadLine().Split(',');
					while (reader.Peek() != -1)
					{
						parseEntireLine(reader.ReadLine(), lang, out varNameText, out langText);
						writer.WriteLine("\t\tinternal static string " + varNameText.Trim() + " = \"" + langText.Replace("\\", "\\\\").Replace("\"", "\\\"") + "\";");
					}
					reader.BaseStream.Position = 0;
					reader.DiscardBufferedData();
					
					writer.Write("\n\t\tinternal static void GetAllTextValues(CSVReader csv)\n\t\t{\n");

					headerRow = reader.ReadLine().Split(',');
					while (reader.Peek() != -1)
					{
						parseEntireLine(reader.ReadLine(), lang, out varNameText, out langText);
						writer.WriteLine("\t\t\t" + varNameText.Trim() + " = csv.getCorrectText(\"" + varNameText.Trim() + "\");");
					}
					writer.Write("\t\t\t}\n\t\t}\n\t}");
				}



			}


		}
		/// <summary>
		/// Uses key to output the correct string value
		/// Ex. English translation of "Card_Rock" will output Card_Rock for English, J_Card_Rock for Japanese, etc
		/// </summary>
		/// <param name="dictKey"></param>
		/// <returns></returns>
		public string getCorrectText(string dictKey)
		{
			string returnString;

			if (textDict.ContainsKey(dictKey))
			{
				returnString = textDict[dictKey];
			}
			else returnString = "NO STRING VALUE FOUND";

			return returnString;
		}

		/// <summary>
		/// Output  = column of the chosen language
		/// </summary>
		/// <param name="csvRow"></param>
		/// <param name="lang"></param>
		/// <param name="varName"></param>
		/// <param name="langText"></param>

		public void parseEntireLine(string csvRow, Languages lang, out string varName, out string langText)
		{
			string[] csvValues = csvRow.Split(new string[] { "," }, StringSplitOptions.None);

			varName = csvValues.ElementAt(0);
			//removes all whitespace (used for converting to a dictionary key)
			varName = varName.Replace(" ", string.Empty);
			//get correct column
			int currentLang = (int)lang;
			langText = csvValues.ElementAt(currentLang);
			if (langText.Contains('\"'))
			{
				langText = langText.Remove(0, 1);
			
				if (langText.EndsWith("\""))
					langText = langText.Remove(langText.Length - 1);
				else
				for (int i = currentLang + 1; i < csvValues.Count(); i++)
				{
					langText += "," + csvValues.ElementAt(i);
					// I foresee a problem, what if there are two " on the same csv element
					// like, ex: "Hello ""Mom"""
					// future PrilaTro developer, this is a bug that _will_ destroy your solution.
					if (csvValues.ElementAt(i).Contains('\"'))
					{ 
						langText = langText.Remove(langText.Count() - 1);
							break;
					}

				}
			}

		}

		/// <summary>
		/// This method is for debugging.  
		/// </summary>
		public void writeContentsOfDictToFile()
		{
			using (StreamWriter writer = new StreamWriter("DictionaryContents.txt"))
			{
				foreach (KeyValuePair<string, string> kvp in textDict)
				{
					writer.WriteLine(string.Empty + kvp.Key + "," + kvp.Value + string.Empty);
				}

			}
		}

		public void SetUpAllText(Languages lang)
		{
		}

		public void CreateNewAllGameTextFile()
		{
		}

	}
}
