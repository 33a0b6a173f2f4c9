/// <summary>
/// Passes each design event id on to Analytics.NewDesignEvent unchanged.
/// </summary>
public class GAManager : SingeltonBase<GAManager> {

	public void LogDesignEvent(string eventId) {
		Analytics.NewDesignEvent(eventId);
	}
}
