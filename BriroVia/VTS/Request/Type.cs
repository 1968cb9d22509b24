/*
 * VTS request kinds, numbered implicitly from 0 in declaration order, so reordering them changes
 * their values.
 */
namespace BriroVia.VTS.Request
{
	public enum Type {
		APIStateRequest,
		AuthenticationTokenRequest,
		AuthenticationRequest,
		CurrentModelRequest,
		AvailableModelsRequest,
		ModelLoadRequest,
		HotkeysInCurrentModelRequest,
		HotkeyTriggerRequest,
		EventSubscriptionRequest,
	}
}
