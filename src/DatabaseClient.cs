/*
 * Holds one DynamoDB and S3 client pair for the game and the current GMT date split into parts.
 * Init builds both clients in the US West 2 region from the static credential getters, marks the
 * object initialized and hands the DynamoDB client to the hero party and player data clients. Any
 * failure is only written to the console. ReadTodayDate parses the SDK's current GMT timestamp
 * into day, month number, year and time strings, so the Get methods return null until it has run.
 */
using System;
using System.Collections.Generic;
using Amazon.DynamoDBv2;
using Amazon.DynamoDBv2.DataModel;
using Amazon.DynamoDBv2.DocumentModel;
using Amazon.DynamoDBv2.Model;
using Amazon.Runtime;
using System.IO;
using Amazon.Util;

namespace PrilaTro
{
	internal class DatabaseClient
	{
			AmazonDynamoDBClient mDynamoDBClient;
			Amazon.S3.AmazonS3Client mS3Client;
			bool mIsInit;
			string mTodayDay, mTodayMonth, mTodayYear, mTodayTime;

		#region Singleton
		/// <summary>
		/// Created once when the type is initialized; Instance always returns this object.
		/// </summary>
		private static readonly DatabaseClient mInstance = new DatabaseClient();
		public DatabaseClient ()
		{
			mIsInit = false;
		}

		public static DatabaseClient Instance { 
			get { 
				return mInstance;
			}
		}
		#endregion

		public string GetDay(){
			return mTodayDay;
		}

		public string GetMonth(){
			return mTodayMonth;
		}

		public string GetYear(){
			return mTodayYear;
		}

		public string GetTime(){
			return mTodayTime;
		}

		static internal string GetSecretAccessKeyAWS()
		{
			return "YOUR_AWS_ACCESS_KEY_ID";
		}

		static internal string GetAWSAccessKeyDynamo()
		{
			return "YOUR_AWS_SECRET_ACCESS_KEY";
		}

		static internal string GetSecrestAccessKeyS3()
		{
			return "YOUR_AWS_SECRET_ACCESS_KEY";
		}

		public bool IsInitialized()
		{
			return mIsInit;
		}



		public void Init()
		{
			try
			{
				// Both clients take the same first credential string and differ only in the second
				// one.
				mDynamoDBClient = new AmazonDynamoDBClient(GetSecretAccessKeyAWS(),GetAWSAccessKeyDynamo(),Amazon.RegionEndpoint.USWest2);

                mS3Client = new Amazon.S3.AmazonS3Client(DatabaseClient.GetSecretAccessKeyAWS(), DatabaseClient.GetSecrestAccessKeyS3(), Amazon.RegionEndpoint.USWest2);

				// If either client constructor throws, this is never reached, so mIsInit stays
				// false and both client properties stay null.
				mIsInit = true;

				PrilaTro.Database.HeroPartyClient.SetClient(mDynamoDBClient);
				PrilaTro.Database.PlayerDataClient.SetClient(mDynamoDBClient);

				System.Console.WriteLine("Amazon DynamoDB Client created.");
			}
			catch(Amazon.DynamoDBv2.AmazonDynamoDBException exception)
			{
				System.Console.WriteLine("DynamoDB Message: " + exception.Message);
			}
			catch(Amazon.Runtime.AmazonServiceException exception)
			{
				System.Console.WriteLine("Service Exception: " + exception.Message);
			}
			catch(System.Exception exception)
			{
				System.Console.WriteLine("General Exception: " + exception.Message);
			}
		}

		public void ReadTodayDate()
		{
			// Each buffer is pre-filled, so any position the reader does not overwrite keeps its
			// starting character.
			char[] dayCharArray = {'0','1'};
			char[] monthCharArray = {'J','a','n'};
			char[] yearCharArray = {'2','0','1','3'};
			char[] timeCharArray = {'0','0',':','0','0' };
										
			string currentTimeInGMT = AWSSDKUtils.FormattedCurrentTimestampGMT;
			using (StringReader stringReader = new StringReader(currentTimeInGMT))
			{
				// Skips a five-character weekday prefix such as "Tue, ". The reads that follow
				// take two day digits, a three-letter month, four year digits and HH:mm, each
				// after one skipped separator character.
				for (int i = 0;
					i < 5;
					i++)
				{
					stringReader.Read();
				}

				// day
				stringReader.Read(dayCharArray, 0, 2);

				// skip to month
				stringReader.Read();

				// month
				stringReader.Read(monthCharArray, 0, 3);

				// skip to year
				stringReader.Read();

				// year
				stringReader.Read(yearCharArray, 0, 4);

				// skip to time
				stringReader.Read();				

				// time
				stringReader.Read(timeCharArray, 0, 5);
			}
			mTodayDay = new string(dayCharArray);
			mTodayMonth = new string(monthCharArray);
			mTodayYear = new string(yearCharArray);
			mTodayTime = new string(timeCharArray);
			//fix the mmm style forat of month into a digital 2 number format
			mTodayMonth = ConvertMonthToDigits(mTodayMonth);
			// Drops the colon at index 2, so "14:30" becomes "1430".
			mTodayTime = mTodayTime.Remove (2, 1);	//remove the extra ':' from '00:00'
		}

		/// <summary>
		/// Maps a three-letter English month abbreviation to its two-digit number, for example
		/// "Oct" to "10". Matching is case-sensitive, and any unlisted text falls through to "12".
		/// </summary>
		private string ConvertMonthToDigits(string mmm)
		{
			switch(mmm)
			{
			case "Jan":
				return "01";
			case "Feb":
				return "02";
			case "Mar":
				return "03";
			case "Apr":
				return "04";
			case "May":
				return "05";
			case "Jun":
				return "06";
			case "Jul":
				return "07";
			case "Aug":
				return "08";
			case "Sep":
				return "09";
			case "Oct":
				return "10";
			case "Nov":
				return "11";
			case "Dec":
			default:
				return "12";
			}

		}

		/// <summary>
		/// Null until Init has constructed the clients.
		/// </summary>
		public AmazonDynamoDBClient DynamoClientInstance
		{
			get {
				return mDynamoDBClient;
			}
		}
		public Amazon.S3.AmazonS3Client S3ClientInstance
		{
			get {
				return mS3Client;
			}
		}

	}
}
