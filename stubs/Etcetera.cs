// Stand-in for the Prime31 Etcetera plug-in's alert dialog: not Etcetera. showAlert prints the
// dialog; the host's "alert BUTTON" presses one of its buttons.
using System;

public class EtceteraManager
{
	public static event Action<string> alertButtonClicked;
}

public class EtceteraAndroidManager
{
	public static event Action<string> alertButtonClickedEvent;

	internal static void ButtonClicked (string button)
	{
		if (alertButtonClickedEvent != null)
			alertButtonClickedEvent (button);
	}
}

public class EtceteraAndroid
{
	static string[] openButtons;

	public static void showAlert (string title, string message, string positiveButton) { Show (title, message, positiveButton); }
	public static void showAlert (string title, string message, string positiveButton, string negativeButton) { Show (title, message, positiveButton, negativeButton); }

	static void Show (string title, string message, params string[] buttons)
	{
		openButtons = buttons;
		Console.WriteLine ("[alert] " + title + " | " + message + " | [" + string.Join ("] [", buttons) + "]");
	}

	// Presses a button of the open dialog; false when no open dialog has that button.
	public static bool Press (string button)
	{
		if (openButtons == null || Array.IndexOf (openButtons, button) < 0)
			return false;
		openButtons = null;
		Console.WriteLine ("[alert] closed with " + button);
		EtceteraAndroidManager.ButtonClicked (button);
		return true;
	}
}
