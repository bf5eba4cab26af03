using UnityEngine;
using System;
using com.shephertz.app42.paas.sdk.csharp;

/// <summary>
/// Registers this device with the App42 push service under the guest user's name. pushCallback then
/// subscribes the guest to the "androidpush" channel.
/// </summary>
public class pushServiceBangBang : MonoBehaviour {

	private static pushServiceBangBang _pushService;

	/// <summary>
	/// The first access creates the "pushServiceBangBang" object, kept for the whole run.
	/// </summary>
	public static pushServiceBangBang Instance
	{
		get
		{
			if( _pushService == null )
			{
				GameObject g = new GameObject( "pushServiceBangBang" );
				_pushService = g.AddComponent<pushServiceBangBang>();
			}
			return _pushService;
		}
	}

	void Awake()
	{
		_pushService = this;
		DontDestroyOnLoad( gameObject );
	}

	void Start()
	{
		string userName = Utility.getDataSave().getPlayerGuestUserName();
		App42API.BuildPushNotificationService().StoreDeviceToken( userName, getDeviceToken(), "ANDROID", new pushCallback() );
	}

	//the registration id of this install, made once and kept
	string getDeviceToken()
	{
		if( !PlayerPrefs.HasKey( "PUSH_DEVICE_TOKEN" ) )
		{
			PlayerPrefs.SetString( "PUSH_DEVICE_TOKEN", Guid.NewGuid().ToString( "N" ) );
			PlayerPrefs.Save();
		}
		return PlayerPrefs.GetString( "PUSH_DEVICE_TOKEN" );
	}
}
