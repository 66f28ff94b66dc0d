/*
 * Checks how fileManager keeps system and play data in PlayerPrefs under systemdata and playdata.
 * Each test blanks its key first because PlayerPrefs is shared, so the first load finds nothing
 * saved. System data then gets defaults written back at once, while play data stays null with
 * empty slots sized by slotnum.
 */
using System;
using UnityEngine;
using Xunit;

public class SaveDataTests
{
	static fileManager NewFileManager(out gameManager gm)
	{
		GameObject obj = new GameObject("GameManager");
		gm = obj.AddComponent<gameManager>();
		fileManager files = obj.AddComponent<fileManager>();
		Engine.SetField(files, "slotnum", 3);
		Engine.RunFrame();
		return files;
	}

	[Fact]
	public void FirstSystemLoadMakesAndSavesDefaultsAndLaterLoadReadsBack()
	{
		PlayerPrefs.SetString("systemdata", "");
		fileManager files = NewFileManager(out gameManager gm);
		files.LoadSystemdata();

		Assert.Equal(Application.version, gm.systemData.version);
		Assert.False(gm.systemData.mutebgm || gm.systemData.mutese);
		// The stored string equals the LitJson form of the loaded defaults, so the first load
		// saved them without a call to SaveSystemdata.
		Assert.Equal(LitJson.JsonMapper.ToJson(gm.systemData), PlayerPrefs.GetString("systemdata"));

		gm.systemData.mutese = true;
		files.SaveSystemdata();
		NewFileManager(out gameManager later).LoadSystemdata();
		Assert.True(later.systemData.mutese);
	}

	[Fact]
	public void FirstPlayLoadMakesEmptySlotsAndNoPlayData()
	{
		PlayerPrefs.SetString("playdata", "");
		fileManager files = NewFileManager(out gameManager gm);
		files.LoadPlaydata(0);

		Assert.Null(gm.playData);
		Assert.Equal(new PlayData[3], files.getPlayData());
	}

	[Fact]
	public void SavedSlotCarriesItsTimeAndComesBackAlone()
	{
		PlayerPrefs.SetString("playdata", "");
		fileManager files = NewFileManager(out gameManager gm);
		files.LoadPlaydata(1);
		DateTime before = DateTime.Now.AddSeconds(-1);
		gm.playData = new PlayData();
		files.SavePlaydata(1);
		gm.playData = null;
		files.LoadPlaydata(1);

		// The time falls between just before the save and now, so saving stamps it rather than
		// keeping the PlayData default.
		Assert.InRange(gm.playData.datetime, before, DateTime.Now);
		PlayData[] slots = files.getPlayData();
		Assert.Equal(gm.playData.datetime, slots[1].datetime);
		Assert.Null(slots[0]);
		Assert.Null(slots[2]);
	}
}
