/*
 * Loads a localized text table from a JSON resource at Start and looks up strings by id, picking
 * the column by system language.
 */
using UnityEngine;

public class classManager : MonoBehaviour
{
	
	gameManager gm;
	LocaltextData[] localtext;

	// Use this for initialization
	void Start ()
	{
		gm = GameObject.Find("GameManager").GetComponent<gameManager>();
		LoadLocalText();
	}
	
	// Update is called once per frame
	void Update ()
	{
				
	}
	
	public string getTextData(string textid)
	{
		int l = 0;
		// Column 0 for Japanese, 1 for every other language.
		if(Application.systemLanguage.ToString() != "Japanese") l = 1;
		
		string s_result = null;
		
		for(int i=0;i<localtext.Length;i++)
		{
			if(textid == localtext[i].id)
			{
				s_result = localtext[i].text[l];
				break;
			}
		}
		
		// Unknown ids log and return null.
		if(s_result == null)
		{
			Debug.Log("「"+textid+"」: テキストなし");
		}
		
		return s_result;
	}

	void LoadLocalText()
	{
		TextAsset text_asset = Resources.Load("Data/localtext") as TextAsset;
		localtext = LitJson.JsonMapper.ToObject<LocaltextData[]>(text_asset.text);
	}

}
