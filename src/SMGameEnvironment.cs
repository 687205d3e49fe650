using UnityEngine;

/// <summary>
/// Lazily created shared holder of the scene manager, built from the stored configuration
/// "Configuration", with level progress kept under that configuration's name.
/// </summary>
public class SMGameEnvironment
{
	private static SMGameEnvironment instance;
	private SMSceneManager sceneManager;
	public SMGameEnvironment()
	{
		sceneManager = new SMSceneManager( SMSceneConfigurationLoader.LoadActiveConfiguration( "Configuration" ) );
		sceneManager.LevelProgress = new SMLevelProgress( sceneManager.ConfigurationName );
	}
	
	public static SMGameEnvironment Instance
	{
		get {
			if( instance == null )
				instance = new SMGameEnvironment();
			
			return instance;
		}
	}

	public SMSceneManager SceneManager
	{
		get { return sceneManager; }
	}
}
