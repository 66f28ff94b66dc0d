/*
 * Loads the enemy JSON resource into records that pair a level with enemy ids, and looks up those
 * ids by level.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class EnemyDataTable{
	//　インスタンスが他のスクリプトにて作成されたときに呼び出される
	public EnemyDataTable () {
		// jsonを読み込む
		TextAsset textAsset = Resources.Load ("Data/enemy") as TextAsset;

		// jsonを配列に詰め込む
		field = JsonMapper.ToObject<EnemyDataField[]>(textAsset.text);
	}

	public EnemyDataField[] field;

	/// <summary>
	/// Linear scan that returns the first match, so later entries with the same level are never
	/// reached; an unlisted level gives null.
	/// </summary>
	public string[] getEnemyId(int level){ // レベルを参照する
		for (int i = 0; i < field.Length; i++) {
			if (field [i].level == level) {
				return field [i].enemyid;
			}
		}
		return null;
	}
}

public class EnemyDataField{
	public int level;

	public string[] enemyid;
}
