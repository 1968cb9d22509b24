/*
 * Numbers the SLOB request kinds consecutively from 0 to 8.
 */
namespace BriroVia.SLOB.Request
{
	public enum Type {
		activeScene = 0,
		makeSceneActive = 1,
		getScene = 2,
		getScenes = 3,
		getItems = 4,
		getAudioSource = 5,
		getAudioSources = 6,
		setMuted = 7,
		setVisibility = 8,
	}
}
