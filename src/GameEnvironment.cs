/// <summary>
/// Lazily creates one shared instance on first access to Instance. Its constructor builds an
/// SMSceneManager from the configuration loaded under "Config", and SceneManager exposes it
/// read-only.
/// </summary>
public class GameEnvironment
{
	private static GameEnvironment instance = null;
	
	private SMSceneManager sceneManager;
	
	private GameEnvironment()
	{
		// Initialize the configuration for the first time
		sceneManager = new SMSceneManager(SMSceneConfigurationLoader.LoadActiveConfiguration("Config"));
	}
	
	public static GameEnvironment Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new GameEnvironment();
			}
			return instance;
		}
	}
	
	public SMSceneManager SceneManager
	{
		get
		{
			return sceneManager;
		}
	}
}
