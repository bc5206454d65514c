using UnityEngine;

/// <summary>
/// Stores an integer tag so a text object can be matched back to a purchase entry.
/// </summary>
public class PurcheseTextScript : MonoBehaviour
{
	private int TxtTagValue;
	// Use this for initialization
	void Start ()
	{
	
	}
	
	// Update is called once per frame
	void Update ()
	{
	
	}
	public void setTextTagValue(int tagvalue)
	{
		TxtTagValue = tagvalue;
	}
	public int getTxtTagValue()
	{
		return TxtTagValue ;
	}
}
