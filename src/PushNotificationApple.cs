/*
 * Holds a shared instance whose only state is a device-token-changed flag, set by SetDeviceToken
 * and read by IsDeviceTokenChanged; the subscribe, unsubscribe, publish and power-on check methods
 * have empty bodies.
 */
namespace PrilaTro
{
	public class PushNotificationApple
	{
		private bool mIsDeviceTokenChanged;//whether the device token has been changed
		public  PushNotificationApple() {}
		
		public static PushNotificationApple mInstance = new PushNotificationApple();
		
		public void SubscribeToPushNotification() {
		}

		public void UnsubscribeToPushNotification()
		{
			
		}
		/**
	     * Set or reset the mIsDeviceTokenChanged. 
	     */
		public void SetDeviceToken(bool _flag)
		{
			mIsDeviceTokenChanged = _flag;
		}
		/**
	     * Return the mIsDeviceTokenChanged flag
	     */
		public bool IsDeviceTokenChanged()
		{
			return mIsDeviceTokenChanged;
		}
		
		public void CreateNewEndPoint(string _playerID, string _deviceToken)
		{
			// Returns early for the literal player ID "NULL", a null token or an unset flag;
			// otherwise it only clears the flag.
			if(( "NULL" == _playerID) || (_deviceToken == null)  )
			{
				return;
			}
			
			if(mIsDeviceTokenChanged == false)
			{
				return;
			}
			mIsDeviceTokenChanged = false;


		}

		public void PublishMessage(string _playerID, string _message)
		{



		   
		}

		public void CheckForNotificationWhenAppIsTurnedOn()
		{
		}

	}




}
