namespace BriroVia.OBSWS5.Request.Body.RequestData
{
	/// <summary>
	/// The members are implicit 0, 1 and 2 in this order, so reordering them changes each mode's
	/// number. InputNameAndMonitorType sends each as OBS's OBS_MONITORING_TYPE_* name.
	/// </summary>
	public enum MonitorType {
		NoMonitor,
		MonitorOnly,
		MonitorAndOutput,
	}
}
