/*
 * Supplies a device token, and RetrieveToken always returns an empty string.
 */
using PrilaTro;

using System;


namespace PrilaTro
{
	public class DeviceToken
	{
	
		
		public DeviceToken()
		{
			
		}
		
		
		
		
		
		
		public static string RetrieveToken()
		{
				String token = string.Empty;
				return token;
		}
	}
}
