// EasyTouch stand-in: whether the touch controls are on.
public class EasyTouch
{
	static bool isEnabled = true;

	static EasyTouch() => UnityEngine.Host.NewGameStarted += () => isEnabled = true;

	public static void SetEnabled(bool enable) => isEnabled = enable;
	public static bool GetEnabled() => isEnabled;
}
