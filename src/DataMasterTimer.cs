/*
 * Keeps per-patient unlock timers in PlayerPrefs. A timestamp is stored under a key built from the
 * level and patient numbers, and CheckTimeForUnLockingParticularPatient compares the whole minutes
 * since then with the threshold set by setTotalMinutsForDisplayWork. Companion keys with BOOL and
 * TREATED_BOOL suffixes hold "TRUE" or "FALSE" strings, which the two CheckAndReturn methods read.
 * Start, which resetAllThingsofGame also runs, creates the 16-slot seconds array, so it must run
 * before a check writes into that array.
 */
using UnityEngine;

public class DataMasterTimer : MonoBehaviour {
	#region Private Variables
	System.DateTime currentDate;
	System.DateTime oldDate;
	#endregion
	int m_iTotalMinuts;
	int[]  m_iTotalSeconds;
	
	#region MonoBehaviour Funactions
	void Start () {
		m_iTotalSeconds = new int[16];

		for(int i = 0; i < 16; i++)
		{
			m_iTotalSeconds[i] = 0;
		}
	}
	public void resetAllThingsofGame()
	{
		Start();
	}

	public void setTotalMinutsForDisplayWork(int minutVal)
	{
		m_iTotalMinuts = minutVal;
	}

	public int GetTotalRemaningSeconds(int TagNo)
	{

		return m_iTotalSeconds[TagNo];
	}
	
	public bool CheckTimeForUnLockingParticularPatient(int levelNo,int patientNo)
	{
		System.DateTime newTime = System.DateTime.Now;
		string strKey = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo;
		// Parses the decimal ToBinary string that either OnLevelWise method stored under this same
		// key format.
		long binaryTime = System.Convert.ToInt64(PlayerPrefs.GetString(strKey));
		System.DateTime oldTime = System.DateTime.FromBinary(binaryTime);
		
		System.TimeSpan difference = newTime.Subtract(oldTime);
		

		// The whole minutes elapsed are compared, so 1 h 5 min counts as 65.
		int min = (int)difference.TotalMinutes;
		
		// Only the seconds component (0 to 59) is kept, in slot patientNo-1, so patient numbers
		// must lie in 1 to 16; GetTotalRemaningSeconds reads it back by that zero-based index.
		m_iTotalSeconds[patientNo-1] = difference.Seconds;
		
		// With a threshold of 30, a gap of 29 min 59 s gives 29 and false, while 30 min gives
		// true.
		if(min>=m_iTotalMinuts)
		{
			return true;
		}
		return false;
	}

	void SaveCurrentTimeValueForUnLockParticularPatient(int patientnumber,int Levelnumber)
	{
	}
		
	
	// This function called for setting current time value at just on level 1 pateint 1 complition
	// afeter level complition , thi function will be called inside the perticulra class
	public void OnLevelWisePatientDataOnFirstTime(int levelNo,int patientNo)
	{
		string strKey = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo;
		
		// Written as the decimal string of ToBinary, the form the check parses back with ToInt64
		// and FromBinary.
		PlayerPrefs.SetString(strKey, System.DateTime.Now.ToBinary().ToString());


		
		string strbool = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo+"BOOL";
		PlayerPrefs.SetString(strbool,"TRUE");

		string StrTreBool = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo+"TREATED_BOOL";
		PlayerPrefs.SetString(StrTreBool,"FALSE");

	}
	public void OnLevelWisePatientButtonClicked(int levelNo,int patientNo)
	{
		string strKey = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo;
		
		PlayerPrefs.SetString(strKey, System.DateTime.Now.ToBinary().ToString());
		
		string strbool = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo + "BOOL";
		// Restarts the timer and clears the BOOL flag; TREATED_BOOL keeps whatever it held.
		PlayerPrefs.SetString(strbool,"FALSE");
	}
	public bool CheckAndReturnBoolValueForPatientTreate(int levelNo,int patientNo)
	{
		string strbool = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo+"TREATED_BOOL";
		// Only the exact string "FALSE" yields true; any other stored value yields false.
		if(PlayerPrefs.GetString(strbool) == "FALSE")
		{
		
			return true;
		}
		return false;
	}

	public bool CheckAndReturnBoolValue(int levelNo,int patientNo)
	{
		string strbool = "LEVEL_NO:"+levelNo +"PATIENT_NO:"+ patientNo+"BOOL";
		if(PlayerPrefs.GetString(strbool) == "TRUE")
		{
			return true;
		}
		return false;
	}
	#endregion
	
	#region Event Handle Functions
	
	void OnApplicationQuit()
	{
		
		
	}
	#endregion
}
