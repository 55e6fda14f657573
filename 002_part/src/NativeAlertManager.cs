using UnityEngine;

public class NativeAlertManager : MonoBehaviour 
{
		
	internal static NativeAlertManager instance;
	internal static string actionButtonName = "none";
	
	
	internal static MonoBehaviour _scriptWithFunction;
	internal static string _functionToInvoke = string.Empty;
	
	
	
	void Start () 
	{
		instance = this;
		EtceteraManager.alertButtonClicked += OnAlertButtonClicked;
		EtceteraAndroidManager.alertButtonClickedEvent += OnAlertButtonClicked;
	}	

	void OnDisable()
	{
		EtceteraManager.alertButtonClicked -= OnAlertButtonClicked;
		EtceteraAndroidManager.alertButtonClickedEvent -= OnAlertButtonClicked;
	}
	
	void OnAlertButtonClicked(string buttonString)
	{
		if(_scriptWithFunction != null && buttonString == actionButtonName)
		{
			_scriptWithFunction.Invoke(_functionToInvoke,0.25f);
		}
		
		actionButtonName = "none";
		_scriptWithFunction = null;
		_functionToInvoke = string.Empty;
	}
		
	 
	internal void ShowAlertWindowWithButtons(string title,string message,string button1,string button2,string actionButton,string funtionToInvoke,MonoBehaviour scriptWithFuntion )
	{
		actionButtonName = actionButton;
		_scriptWithFunction = scriptWithFuntion;
		_functionToInvoke = funtionToInvoke;
		
		#if UNITY_IPHONE
		EtceteraBinding.showAlertWithTitleMessageAndButtons(title,message,new string[]{button1,button2});
		#endif
		
		#if UNITY_ANDROID
		EtceteraAndroid.showAlert(title, message,button1,button2);
		#endif
	}
	
	internal void ShowAlertWindowWithButton(string title,string message,string button1)
	{
		#if UNITY_IPHONE
		EtceteraBinding.showAlertWithTitleMessageAndButtons(title,message,new string[]{button1});
		#endif
		
		#if UNITY_ANDROID
		EtceteraAndroid.showAlert(title, message,button1);
		#endif
		
	}

	
}
