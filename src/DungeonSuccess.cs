/*
 * Plain data record of a dungeon id with counts and turn and level ranges.
 */
using LitJson;
using UnityEngine;
using UnityEngine.UI;

public class DungeonSuccess{
	public string id;
	public int num;
	public int success;
	public int minturn;
	public int maxturn;
	public int minlv;
	public int maxlv;
}
