/*
 * Holds one parsed question record: a problem id, sixteen per-tooth values and a device number.
 * SetAllTheXmlData writes all of them in one call, and the getters read them back one at a time.
 * Every value stays 0 until SetAllTheXmlData runs.
 */
using UnityEngine;


public class GPStoreXmlData : MonoBehaviour
{
	
	//TeethNo category
	int TeethNo1;
	int TeethNo2;
	int TeethNo3;
	int TeethNo4;
	int TeethNo5;
	int TeethNo6;
	int TeethNo7;
	int TeethNo8;
	int TeethNo9;
	int TeethNo10;
	int TeethNo11;
	int TeethNo12;
	int TeethNo13;
	int TeethNo14;
	int TeethNo15;
	int TeethNo16;
	int ProbNo;
	int DeviceNo;

	void Start ()
	{
		//do nothing
	}
	

	//returns the problem id for identification
	public int GetProblemTypeValue()
	{
		return ProbNo;
	}

	//returns the stored device number
	public int GetDeviceNoValue()
	{
		return DeviceNo;
	}

	//this method will get the TeethNo value for problem identification
	public int GetTeethNoValue(int teethno)
	{
		// Starts at 0, so any teethno outside 1 to 16 returns 0. For example GetTeethNoValue(17)
		// and GetTeethNoValue(0) both give 0, the same as a tooth whose stored value is 0.
		int getTeethNoValue = 0;
		switch (teethno) {
			
		case 1:
			getTeethNoValue = TeethNo1;
			break;
		case 2:
			getTeethNoValue = TeethNo2;
			break;
		case 3:
			getTeethNoValue = TeethNo3;
			break;
		case 4:
			getTeethNoValue = TeethNo4;
			break;
		case 5:
			getTeethNoValue = TeethNo5;
			break;
		case 6:
			getTeethNoValue = TeethNo6;
			break;
		case 7:
			getTeethNoValue = TeethNo7;
			break;
		case 8:
			getTeethNoValue = TeethNo8;
			break;
		case 9:
			getTeethNoValue = TeethNo9;
			break;
		case 10:
			getTeethNoValue = TeethNo10;
			break;
		case 11:
			getTeethNoValue = TeethNo11;
			break;
		case 12:
			getTeethNoValue = TeethNo12;
			break;
		case 13:
			getTeethNoValue = TeethNo13;
			break;
		case 14:
			getTeethNoValue = TeethNo14;
			break;
		case 15:
			getTeethNoValue = TeethNo15;
			break;
		case 16:
			getTeethNoValue = TeethNo16;
			break;
			
			
		default:
			break;
			
		}
		return getTeethNoValue;
	}


	//this will set the entire data from the parsed xml  
	public void SetAllTheXmlData(int probId,int tNo1,int tNo2,int tNo3,int tNo4,int tNo5,int tNo6,int tNo7,int tNo8,int tNo9,int tNo10,int tNo11,int tNo12,int tNo13,int tNo14,int tNo15,int tNo16,int deviceNo)
	{
			
		// Overwrites every stored value at once, so the parameter order must match the getters:
		// tNo1 is read by GetTeethNoValue(1) and so on up to tNo16, which is read by
		// GetTeethNoValue(16).
		ProbNo = probId;
		DeviceNo = deviceNo;
		TeethNo1 = tNo1;
		TeethNo2 = tNo2;
		TeethNo3 = tNo3;
		TeethNo4 = tNo4;
		TeethNo5 = tNo5;
		TeethNo6 = tNo6;
		TeethNo7 = tNo7;
		TeethNo8 = tNo8;
		TeethNo9 = tNo9;
		TeethNo10 = tNo10;
		TeethNo11 = tNo11;
		TeethNo12 = tNo12;
		TeethNo13 = tNo13;
		TeethNo14 = tNo14;
		TeethNo15 = tNo15;
		TeethNo16 = tNo16;
	}
}
