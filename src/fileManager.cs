/*
 * Saves and loads settings and numbered play-data slots as LitJson text in PlayerPrefs, reading
 * into and writing from the gameManager on the same GameObject, which Start looks up, so calls
 * need Start done first. Play-data reads use a bundled savedata resource instead whenever it is
 * non-empty.
 */
using UnityEngine;

public class fileManager : MonoBehaviour
{

	gameManager gm;
	
	[SerializeField] int slotnum;
	
	void Start ()
	{
		gm = gameObject.GetComponent<gameManager>();
	}
	
	void Update ()
	{
	
	}

	/**********システムデータ操作**********/

    // システムデータロード
    public void LoadSystemdata()
    {
		// A missing or empty key builds default settings and saves them at once, so later loads
		// take the else branch.
		if(PlayerPrefs.GetString("systemdata")==null || PlayerPrefs.GetString("systemdata")==string.Empty)
		{
			Debug.Log("システムデータ新規作成");
			gm.systemData = new SystemData();

			gm.systemData.version = gm.getVersion();
			gm.systemData.mutebgm = false;
			gm.systemData.mutese = false;
            
			SaveSystemdata();
		}
		else
		{
			Debug.Log("システムデータ読込");
			string dat = PlayerPrefs.GetString("systemdata");
			gm.systemData = LitJson.JsonMapper.ToObject<SystemData>(dat);
		}
    }
	
    // システムデータセーブ
    public void SaveSystemdata()
    {
        Debug.Log("システムデータ保存");
		string json_str = LitJson.JsonMapper.ToJson(gm.systemData);
		PlayerPrefs.SetString("systemdata",json_str);
    }

	/**********プレイデータ操作**********/

    // プレイデータロード
    public void LoadPlaydata(int datano)
    {
		
        PlayData[] pdData;

		//プレイデータ新規作成
		if(PlayerPrefs.GetString("playdata")==null || PlayerPrefs.GetString("playdata")==string.Empty)
		{
			Debug.Log("プレイデータ新規作成 スロット数"+slotnum);
			
			// All slotnum entries start null, so a first load stops at the null check below.
			pdData = new PlayData[slotnum];
			string json_str = LitJson.JsonMapper.ToJson(pdData);
			PlayerPrefs.SetString("playdata", json_str);
		}
		
		//プレイデータ読込
		else
		{
			
			//開発用固定データがあればそっちを読み込む
			TextAsset text_asset = Resources.Load("Data/savedata") as TextAsset;
			string pd = string.Empty;
			// Any non-empty bundled text overrides the stored slots.
			if(text_asset.text == string.Empty)
			{
				Debug.Log("プレイデータ読込");
				pd = PlayerPrefs.GetString("playdata");
			}
			else
			{
				Debug.Log("固定データ読込");
				pd = text_asset.text;
			}
				
			//JSONから変換
			pdData = LitJson.JsonMapper.ToObject<PlayData[]>(pd);
		}
		
		//戻り値用データに代入
		if(pdData[datano]==null)
		{
			// An empty slot leaves gm.playData as it was.
			return;
		}
		else
		{
			Debug.Log("スロット"+datano+"のプレイデータ読込");
			gm.playData = pdData[datano];
		}
       

    }

    // プレイデータセーブ
    public void SavePlaydata(int datano)
    {

		// Reads PlayerPrefs only, ignoring the bundled file, and expects LoadPlaydata to have
		// created the array with datano within range.
		string pd = PlayerPrefs.GetString("playdata");
		PlayData[] pdData = LitJson.JsonMapper.ToObject<PlayData[]>(pd);

		// Stamped with local time before the slot is replaced.
		gm.playData.datetime = System.DateTime.Now;//日時
		pdData[datano] = gm.playData;

		string json_str = LitJson.JsonMapper.ToJson(pdData);
		PlayerPrefs.SetString("playdata", json_str);     
    }
	
    // プレイデータ返却
    public PlayData[] getPlayData()
    {
		
		//開発用固定データがあればそっちを読み込む
		TextAsset text_asset = Resources.Load("Data/savedata") as TextAsset;
		string sj = string.Empty;
		if(text_asset.text == string.Empty)
		{
			sj = PlayerPrefs.GetString("playdata");
		}
		else
		{
			sj = text_asset.text;
		}
			
		//JSONから変換
		PlayData[] pd = LitJson.JsonMapper.ToObject<PlayData[]>(sj);
		
		return pd;
		
    }

}
