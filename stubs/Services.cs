// Stand-ins of outside services, not the services: analytics prints each event; app-store billing answers unpaid.
using System;

public static class Analytics {
	public static void NewDesignEvent(string eventId) => Console.WriteLine("Design event " + eventId);
}

public static class Billing {
	// Only a test's own call sets it.
	public static bool paid;
	public static bool Purchase(string productId) {
		Console.WriteLine("Purchase " + productId + (paid ? ": paid" : ": unpaid"));
		return paid;
	}
}
