/*
 * Numbers each OBS WebSocket request kind. Values 0 to 22 run consecutively, and the rest sit in
 * separate blocks from 10000 and 20000. Every value is explicit, so reordering the members keeps
 * their numbers.
 */
namespace BriroVia.OBSWS5.Request
{
	public enum Type {
		Identify = 0,
		GetSceneList = 1,
		GetSceneItemList = 2,
		GetGroupList = 3,
		GetGroupItemList = 4,
		GetInputList = 5,
		GetInputMute = 6,
		SetInputMute = 7,
		GetSourceFilterList = 8,
		GetSourceFilter = 9,
		SetSourceFilterEnabled = 10,
		GetSceneItemEnabled = 11,
		GetSceneItemId = 12,
		SetSceneItemEnabled = 13,
		SetCurrentProgramScene = 14,
		GetCurrentProgramScene = 15,
		TriggerHotkeyByKeySequence = 16,
		GetSourceScreenshot = 17,
		SaveSourceScreenshot = 18,
		GetInputAudioMonitorType = 19,
		SetInputAudioMonitorType = 20,
		GetInputAudioTracks = 21,
		SetInputAudioTracks = 22,

		SetInputSettingsText = 10000,
		ToggleStream = 20000,
		StartStream = 20001,
		StopStream = 20002,
	}

}
