using UnityEngine;
using System.Xml;

/// <summary>
/// Reads the patients of a level from the level data (its first TextAsset) and hands each one, in
/// slot order, to LevelSelection.ReceiveDataFromXml. It is called while its object may still be
/// inactive, so it needs nothing set up by Start.
/// </summary>
public class writingXmlReader : MonoBehaviour
{
	public GameObject LevelSelectionGO;
	public TextAsset[] _arrLeveldata;

	private XmlDocument m_levelData;

	// Drops the data read so far, so the next level selection reads it afresh.
	public void resetAllThingsofGame()
	{
		m_levelData = null;
	}

	public void parseleveldata(int levelNo)
	{
		if (m_levelData == null)
		{
			m_levelData = new XmlDocument();
			m_levelData.LoadXml(_arrLeveldata[0].text);
		}
		LevelSelection levelSelection = LevelSelectionGO.GetComponent<LevelSelection>();
		foreach (XmlElement patient in m_levelData.SelectNodes("/Levels/Level[@no='" + levelNo + "']/Patient"))
		{
			levelSelection.ReceiveDataFromXml(levelNo,
			                                  int.Parse(patient.GetAttribute("coin")),
			                                  int.Parse(patient.GetAttribute("star")),
			                                  patient.GetAttribute("prob1"), patient.GetAttribute("prob2"),
			                                  patient.GetAttribute("prob3"), patient.GetAttribute("prob4"),
			                                  patient.GetAttribute("prob5"),
			                                  int.Parse(patient.GetAttribute("patient")));
		}
	}
}
