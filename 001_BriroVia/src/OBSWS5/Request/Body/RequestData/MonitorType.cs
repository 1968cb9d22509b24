namespace BriroVia.OBSWS5.Request.Body.RequestData
{
	/// <summary>
	/// The members are implicit 0, 1 and 2 in this order, so reordering them changes each mode's
	/// number.
	/// </summary>
	public enum MonitorType {
		OBS_MONITORING_TYPE_NONE,
		OBS_MONITORING_TYPE_MONITOR_ONLY,
		OBS_MONITORING_TYPE_MONITOR_AND_OUTPUT,
	}
}
