/*
 * Platform controller for Android: Init runs the shared setup from PlatformController and prints
 * "android" to the Unity console. Every other override, along with the private analytics and
 * OpenFeint setup methods and Unity's pause message, has an empty body. A caller that checks
 * IsGameNetworkAvailable first gets false before it reaches any of them.
 */
using UnityEngine;

public class AndroidController : PlatformController
{
	  public override void Init()
	  {
	  		// The base setup runs first, so anything PlatformController prepares is already in
	  		// place when the log line prints.
	  		base.Init();
	  		
	  		print("android");
	  }

	  void InitAnalytics()
	  {
		 
	  }

	  void InitOpenFeint()
	  {
		
	   }

	   public override void LogLevelStarted(GameMode gameMode)
	   {
		   
	   }

	   public override void ReportScores(GameMode gameMode, Result result)
	   {
		  
	   }

	   public override void ReportAchievement(Achievement ach, float percent)
	   {
		   
	   }

	   public override void LogQuestDone(Quest quest)
	   {
		  
	   }

	   public override void OpenLeaderboards()
	   {
		   
	   }

	   public override void OpenAchievements()
	   {
		  
	   }

	   public override void ShowOpenFeint()
	   {
		   
	   }

	  /// <summary>
	  /// Nothing on Android reaches a game network: every reporting method here does nothing.
	  /// </summary>
	  public override bool IsGameNetworkAvailable()
	  {	
		return false; 
	  }

	  public override void OnMainMenu()
	  {
		
	  }

	  public override void OnShowColorsBanner(bool show)
	  {
	
	  }	 
	  
	  void OnApplicationPause(bool pause)
	  {
	  
	  }
}
