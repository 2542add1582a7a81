// Stand-in for the analytics service: nothing is sent; each call is printed on standard output.
using System;

public static class AGameUtils
{
	public static void initAnalytics()
	{
		Console.WriteLine("analytics: started");
	}

	public static void LogAnalyticEvent(string eventName)
	{
		Console.WriteLine("analytics: event " + eventName);
	}
}
