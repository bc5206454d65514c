/*
 * Holds the reference resolution that the resizing components scale against, reached through a
 * lazily created singleton whose GameObject persists across scene loads.
 */
using UnityEngine;

public class ResizingDefaultSizes : MonoBehaviour {

	private static ResizingDefaultSizes instance = null;
	public static ResizingDefaultSizes Instance
	{
		get { 
			if (instance == null)
			{
				GameObject go = new GameObject();
				instance = go.AddComponent<ResizingDefaultSizes>();
				go.name="ResizingDefaultSizes";
				DontDestroyOnLoad(go);
			}
			
			return instance; 
		}
	}
	
	void Awake () {
		instance = this;
	}
	
	public float DefaultResolutionWidth = 735f;
	
	public float DefaultResolutionHeight = 550f;
	
}
