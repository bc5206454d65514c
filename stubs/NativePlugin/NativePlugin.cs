// Stand-in for the phone's native plug-in (ads, store, analytics, mic), which can't be had here: it
// shows no ads and takes no money. The game sends it Initialize, ad (banner, full-screen and video)
// and analytics requests, answered as done; the store answers every purchase unpaid unless a test's
// own call sets StoreAnswersPaid; MicStatus "1" or "0" turns the mic on or off.
using System;

public static class NativePlugin
{
	// Only a test sets this; nothing in the game or its start does.
	public static bool StoreAnswersPaid;

	public static bool IsMicOn { get; private set; }

	public static void Send(string request, string data, Action<string> answer)
	{
		switch (request)
		{
			case "InAppConsumable":
			case "InAppNonConsumable":
				answer(StoreAnswersPaid ? "true" : "false");
				break;
			case "MicStatus":
				IsMicOn = data == "1";
				answer(data);
				break;
			default:
				answer("true");
				break;
		}
	}
}
