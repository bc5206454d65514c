/*
 * Reads the first level XML asset with a hand-written tokenizer and sends each matching Question
 * element's eighteen numbers to the StevenFace component on StevenFaceGO. parseleveldata walks the
 * tokens, keeping a stack of open tag names in tagList and the current element's quoted values in
 * valueList. Both lists persist across tokens and are cleared when an element opens or a
 * self-closing element ends.
 */
using UnityEngine;
using System;
using System.Collections;


public class GPwritingXmlReader : MonoBehaviour
{
	ArrayList tagList= new ArrayList ();
	ArrayList attributesList= new ArrayList ();
	ArrayList valueList= new ArrayList ();   
	public GameObject StevenFaceGO;	
	public TextAsset[] _arrLevelconditiondata;
	
	bool initialized=false;
	string readText;
	bool levelloaded=false;

	int probId;
	int teethNo1;
	int teethNo2;
	int teethNo3;
	int teethNo4;
	int teethNo5;
	int teethNo6;
	int teethNo7;
	int teethNo8;
	int teethNo9;
	int teethNo10;
	int teethNo11;
	int teethNo12;
	int teethNo13;
	int teethNo14;
	int teethNo15;
	int teethNo16;
	int deviceNo;


void Start()
	{
		initialized=false;
	}


void LateUpdate()
	{
	}

void Init()
	{
	}

void Update()
	{
		// Init runs once, on the first Update after Start resets the flag.
		if(!initialized)
		{
			initialized=true;
			Init();        
		}		
	}


public void DataParsingAccordingToLevelNo(int filenumber,int levelnumber)
	{
	}

public void parseleveldata(int levelnumber, int OrderNo)
{
	readText=  _arrLevelconditiondata[0].text;//first xml file holds the level conditions

	string tag = null;
	string attribute = null;
	string value = null;

 readText.Trim();

		
		// Collapses runs of spaces, then removes spaces around '<' and '=' and splits a closing
		// quote from a following '/', so tag names, attribute names and values come out as whole
		// tokens.
		while (readText.Contains("  "))
			{
				readText = readText.Replace("  ", " ");
			}
		
	readText= readText.Replace("< ", "<");
	readText= readText.Replace("\"/", "\" /");
	readText= readText.Replace("< ", "<");
	readText= readText.Replace(" = ", "=");
	readText= readText.Replace("= ", "=");
	readText= readText.Replace(" =", "=");


		readText= readText.Replace("\t", string.Empty);



		// Splitting on '=' and '>' separates an attribute name from its quoted value, e.g. a="3"
		// gives a and "3".
		string[] fields = readText.Split(new Char[] {' ', '=', '>', '\n'});

		
		foreach (string s in fields)
			{
							
			
				if(s != string.Empty && s !=null)
					{
							if(s.IndexOf("<") != -1 && s.IndexOf("/")== -1)					
							{
									tag = s.Replace("<", string.Empty);
									tag= tag.Replace(" ",string.Empty);
									tagList.Add(tag);	

									valueList.Clear();
									attributesList.Clear();														
							}
							if(s.IndexOf("<") != -1 && s.IndexOf("/")!=-1)
							{
								
							
									tag = s.Replace("</",string.Empty);				
									tagList.RemoveAt(tagList.Count-1);					
							}

							else if(s.IndexOf("<")== -1 && s.IndexOf("\"") == -1 && s.IndexOf("/")==-1)						
							{
									attribute = s;
									attributesList.Add(attribute);
							}
						
							else if(s.IndexOf("/")!=-1)
							{
									
									// A token with '/' ends a self-closing element; its text
									// without slashes and quotes, possibly empty, is added as a
									// value.
									value = s.Replace ("/",string.Empty);
									value = value.Replace("\"",string.Empty);
									
									valueList.Add(value);		

									string levelName = "Questions"+levelnumber+"_"+OrderNo;								
									
									// Only a Question whose parent tag is named from the arguments
									// is sent; for levelnumber 3 and OrderNo 2 the parent must be
									// Questions3_2.
									if(tag == "Question" && (tagList[tagList.Count-2]).ToString()==levelName)
									{
										
										// valueList holds the quoted values in document order:
										// index 0 is the problem id, 1 to 16 the teeth values, 17
										// the device number; a value that fails to parse becomes
										// 0.
										int.TryParse(valueList[0].ToString(),out probId);
										
										int.TryParse(valueList[1].ToString(),out teethNo1);
										int.TryParse(valueList[2].ToString(),out teethNo2);
										int.TryParse(valueList[3].ToString(),out teethNo3);
										int.TryParse(valueList[4].ToString(),out teethNo4);
										int.TryParse(valueList[5].ToString(),out teethNo5);
										int.TryParse(valueList[6].ToString(),out teethNo6);
										int.TryParse(valueList[7].ToString(),out teethNo7);
										int.TryParse(valueList[8].ToString(),out teethNo8);
										int.TryParse(valueList[9].ToString(),out teethNo9);
										int.TryParse(valueList[10].ToString(),out teethNo10);
										int.TryParse(valueList[11].ToString(),out teethNo11);
										int.TryParse(valueList[12].ToString(),out teethNo12);
										int.TryParse(valueList[13].ToString(),out teethNo13);
										int.TryParse(valueList[14].ToString(),out teethNo14);
										int.TryParse(valueList[15].ToString(),out teethNo15);
										int.TryParse(valueList[16].ToString(),out teethNo16);
										
										int.TryParse(valueList[17].ToString(),out deviceNo);
										
										StevenFaceGO.GetComponent<StevenFace>().ReceiveDataFromXmlForGamePlay(probId,teethNo1,teethNo2,teethNo3,teethNo4,teethNo5,teethNo6,teethNo7,teethNo8,teethNo9,teethNo10,teethNo11,teethNo12,teethNo13,teethNo14,teethNo15,teethNo16,deviceNo);	
									}																					
									
									valueList.Clear();
									attributesList.Clear();
									
									// Pops the self-closed element's own tag, since no closing tag
									// token follows it.
									tagList.RemoveAt(tagList.Count-1);								
							}
							
							else if(s.IndexOf("\"")!=-1)
							{
								value = s.Replace("\"",string.Empty);
								valueList.Add(value);
							}			
					}
			}
	}
}
