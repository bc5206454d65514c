/*
 * Routes each Escape key press to a back action chosen by an integer scene counter that other
 * scripts raise and lower through the public increment and decrement methods. HandleBackButton
 * reads the counter. At 0 it quits the application, and at 1 it returns to the main menu through
 * the GameSceneHandelor on the main camera. At 2 or 3 it first destroys leftover cloned objects
 * found by name, lowers the counter by two, then returns to the main menu the same way. Values of
 * 5 or more only lower the counter by one per press, and negative values do nothing.
 */
using UnityEngine;

public class wp8backbtnImp: MonoBehaviour {
	/// <summary>
	/// Current depth in the scene flow; set to 0 in Start and changed only by the two public
	/// methods below and by HandleBackButton.
	/// </summary>
	int SceneNo;
	void Start(){
		SceneNo = 0;	
	}

	/// <summary>
	/// Not called within this class, so the counter rises only when other scripts call this.
	/// </summary>
	public void IncreaseSceneNo()
	{
		SceneNo = SceneNo + 1;

	}

	public void DecreaseSceneNo()
	{
		SceneNo = SceneNo - 1;

	}
	void Update() {
		// Unity also reports a device back button as Escape, so each press leads to one
		// HandleBackButton call in the frame it occurs.
		if (Input.GetKeyDown (KeyCode.Escape)) {
			
			HandleBackButton ();
			
		}
	}
	
	public void HandleBackButton()
	{
		
		// Values 0 to 4 each pick their own handler; only values of 5 and up reach the last
		// branch.
		if (SceneNo == 0) {
			
			SceneNo = 0;
			
			FirstSceneBackButtonPressed ();
			
		} else if (SceneNo == 1) {
			
			secondSceneBackButtonPressed ();
			
		} else if (SceneNo == 2) {
			
			ThirdSceneBackButtonPressed ();
			
		} else if (SceneNo == 3) {
			
			ForthSceneBackButtonPressed ();
			
		}else if (SceneNo == 4) {
			
			FifthSceneBackButtonPressed ();
			
		} 
		else if (SceneNo > 0) {
			
			// For example, a counter of 6 becomes 5 on one press and 4 on the next, and the press
			// after that runs the fifth handler.
			SceneNo = SceneNo - 1;
			
		} 
	}


	
	void FirstSceneBackButtonPressed()
	{
		
		Application.Quit ();
		
	}
	
	void secondSceneBackButtonPressed()
	{
		
		// Both calls require a GameSceneHandelor on the main camera, and the flag setter runs
		// before the scene load.
		Camera.main.GetComponent<GameSceneHandelor>().setboolValueAtHomeButtonClick();	
		
		Camera.main.GetComponent<GameSceneHandelor>().LoadMainMenuScene();
		
	}


	void ThirdSceneBackButtonPressed()
	{
		
		// Find matches only active objects with exactly this clone name, so objects that are
		// absent are simply skipped.
		if (GameObject.Find ("Dirtteeth(Clone)"))
			Destroy (GameObject.Find ("Dirtteeth(Clone)"));
		
		if (GameObject.Find ("Tartarteeth(Clone)"))
			Destroy (GameObject.Find ("Tartarteeth(Clone)"));
		
		if (GameObject.Find ("Blackteeth(Clone)"))
			Destroy (GameObject.Find ("Blackteeth(Clone)"));
		
		if (GameObject.Find ("Holeteeth(Clone)"))
			Destroy (GameObject.Find ("Holeteeth(Clone)"));
		
		if (GameObject.Find ("Yellowteeth(Clone)"))
			Destroy (GameObject.Find ("Yellowteeth(Clone)"));
		
			if (GameObject.Find ("CoinsBuy(Clone)"))
				
				Destroy (GameObject.Find ("CoinsBuy(Clone)"));
		for(int i=0;i<5; i++)
		{	


		// Destroy takes effect at the end of the frame, so the second Find still returns the same
		// object, and SetActive(false) hides it at once; the next iteration's Find then reaches
		// another active instance, letting this loop clear up to five.
		if (GameObject.Find ("subscreen manager(Clone)"))
		{
			Destroy (GameObject.Find ("subscreen manager(Clone)"));
			GameObject.Find ("subscreen manager(Clone)").SetActive (false);
		}
		
		}
		if (GameObject.Find ("LevelCompletPopUp(Clone)"))
			
			Destroy (GameObject.Find ("LevelCompletPopUp(Clone)"));
		
		if (GameObject.Find ("TheethSelection(Clone)"))
			
			Destroy (GameObject.Find ("TheethSelection(Clone)"));
		
		if (GameObject.Find ("Blackteeth(Clone)"))
			
			Destroy (GameObject.Find ("Blackteeth(Clone)"));
		
		if (GameObject.Find ("Colorscreen(Clone)"))
			
			Destroy (GameObject.Find ("Colorscreen(Clone)"));
		
		if (GameObject.Find ("subscreen manager(Clone)"))
			
			Destroy (GameObject.Find ("subscreen manager(Clone)"));
		
		// Same pattern as the earlier loop, clearing up to ten more active instances.
		for (int j = 0; j < 10; j++) {
			if (GameObject.Find ("subscreen manager(Clone)"))
			{
				Destroy (GameObject.Find ("subscreen manager(Clone)"));
				GameObject.Find ("subscreen manager(Clone)").SetActive (false);
			}
		}
		
		if (GameObject.Find ("DecorationScreenManager(Clone)"))
			
			Destroy (GameObject.Find ("DecorationScreenManager(Clone)"));
		
		if (GameObject.Find ("decorationbg(Clone)"))
			
			Destroy (GameObject.Find ("decorationbg(Clone)"));
		
		if (GameObject.Find ("subscreen manager(Clone)"))
			
			Destroy (GameObject.Find ("subscreen manager(Clone)"));
		
		if (GameObject.Find ("Decorationscreen(Clone)"))
			
			Destroy (GameObject.Find ("Decorationscreen(Clone)"));
		
		// Two decrements take 2 to 0, so the next back press quits the application.
		DecreaseSceneNo();
		
		DecreaseSceneNo();
		
		// Here the camera is looked up by the object name Main Camera rather than through
		// Camera.main.
		GameObject.Find ("Main Camera").GetComponent<GameSceneHandelor>().setboolValueAtHomeButtonClick();	
		
		GameObject.Find ("Main Camera").GetComponent<GameSceneHandelor>().LoadMainMenuScene();
		
	}

	void ForthSceneBackButtonPressed()
	{
		
		if (GameObject.Find ("Dirtteeth(Clone)"))
			Destroy (GameObject.Find ("Dirtteeth(Clone)"));
		
		if (GameObject.Find ("Tartarteeth(Clone)"))
			Destroy (GameObject.Find ("Tartarteeth(Clone)"));
		
		if (GameObject.Find ("Blackteeth(Clone)"))
			Destroy (GameObject.Find ("Blackteeth(Clone)"));
		
		if (GameObject.Find ("Holeteeth(Clone)"))
			Destroy (GameObject.Find ("Holeteeth(Clone)"));
		
		if (GameObject.Find ("Yellowteeth(Clone)"))
			Destroy (GameObject.Find ("Yellowteeth(Clone)"));
		
			if (GameObject.Find ("CoinsBuy(Clone)"))
				
				Destroy (GameObject.Find ("CoinsBuy(Clone)"));
		for(int i=0;i<5; i++)
		{	
			
			
			if (GameObject.Find ("subscreen manager(Clone)"))
			{
				Destroy (GameObject.Find ("subscreen manager(Clone)"));
				GameObject.Find ("subscreen manager(Clone)").SetActive (false);
			}
			
		}
		if (GameObject.Find ("LevelCompletPopUp(Clone)"))
			
			Destroy (GameObject.Find ("LevelCompletPopUp(Clone)"));
		
		if (GameObject.Find ("TheethSelection(Clone)"))
			
			Destroy (GameObject.Find ("TheethSelection(Clone)"));
		
		if (GameObject.Find ("Blackteeth(Clone)"))
			
			Destroy (GameObject.Find ("Blackteeth(Clone)"));
		
		if (GameObject.Find ("Colorscreen(Clone)"))
			
			Destroy (GameObject.Find ("Colorscreen(Clone)"));
		
		if (GameObject.Find ("subscreen manager(Clone)"))
			
			Destroy (GameObject.Find ("subscreen manager(Clone)"));
		
		for (int j = 0; j < 10; j++) {
			if (GameObject.Find ("subscreen manager(Clone)"))
			{
				Destroy (GameObject.Find ("subscreen manager(Clone)"));
				GameObject.Find ("subscreen manager(Clone)").SetActive (false);
			}
		}
		
		if (GameObject.Find ("DecorationScreenManager(Clone)"))
			
			Destroy (GameObject.Find ("DecorationScreenManager(Clone)"));
		
		if (GameObject.Find ("decorationbg(Clone)"))
			
			Destroy (GameObject.Find ("decorationbg(Clone)"));
		
		if (GameObject.Find ("subscreen manager(Clone)"))
			
			Destroy (GameObject.Find ("subscreen manager(Clone)"));
		
		if (GameObject.Find ("Decorationscreen(Clone)"))
			
			Destroy (GameObject.Find ("Decorationscreen(Clone)"));
		
		// From 3, the two decrements leave 1, so the next press runs the second-scene handler.
		DecreaseSceneNo();
		
		DecreaseSceneNo();
		
		GameObject.Find ("Main Camera").GetComponent<GameSceneHandelor>().setboolValueAtHomeButtonClick();	
		
		GameObject.Find ("Main Camera").GetComponent<GameSceneHandelor>().LoadMainMenuScene();
		
	}
	
	
	
	void FifthSceneBackButtonPressed()
	{
		
	}
	
}
