using UnityEngine;

/// <summary>
/// Holds one patient of level selection: the coins and stars the patient pays, the five problem
/// texts and the patient's number (1-based, the face).
/// </summary>
public class StoreXmlData : MonoBehaviour
{
	int CoinsCount;
	int StarCount;
	int PatientNo;
	string[] Problems = new string[5];

	public int GetCoinsCount()
	{
		return CoinsCount;
	}

	public int GetStarCount()
	{
		return StarCount;
	}

	public int GetPatientnumber()
	{
		return PatientNo;
	}

	public string GetProblems(int index)
	{
		return Problems[index];
	}

	public void SetAllTheXmlData(int levelId, int coin, int star, string prob1, string prob2, string prob3, string prob4, string prob5, int patientId)
	{
		CoinsCount = coin;
		StarCount = star;
		Problems[0] = prob1;
		Problems[1] = prob2;
		Problems[2] = prob3;
		Problems[3] = prob4;
		Problems[4] = prob5;
		PatientNo = patientId;
	}
}
