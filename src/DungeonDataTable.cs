/*
 * Loads the dungeon JSON resource once, at construction, and deserializes it with LitJson into an
 * array of DungeonDataField records.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class DungeonDataTable{
	//　インスタンスが他のスクリプトにて作成されたときに呼び出される
	public DungeonDataTable () {
		// jsonを読み込む
		TextAsset textAsset = Resources.Load ("Data/dungeon") as TextAsset;

		// jsonを配列に詰め込む
		field = JsonMapper.ToObject<DungeonDataField[]>(textAsset.text);
	}

	public DungeonDataField[] field;
}

public class DungeonDataField{
	public string id;
	/// <summary>
	/// Name and text are arrays, so one entry can hold several strings.
	/// </summary>
	public string[] name;
	public int level;
	public int depth;
	public int dif;
	public int damage;
	public int disco;
	public int judg;
	public int rare;
	public int exp;
	public int gold;
	public string[] text;
}
