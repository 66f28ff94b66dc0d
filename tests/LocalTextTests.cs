using System.Globalization;
using UnityEngine;
using Xunit;

public class LocalTextTests
{
	static classManager NewClassManager()
	{
		GameObject obj = new GameObject("GameManager");
		obj.AddComponent<gameManager>();
		classManager texts = obj.AddComponent<classManager>();
		Engine.RunFrame();
		return texts;
	}

	[Fact]
	public void TextFollowsTheSystemLanguage()
	{
		classManager texts = NewClassManager();

		// The language is read on each call, so changing the culture after Awake still changes the
		// text.
		CultureInfo.CurrentUICulture = new CultureInfo("ja-JP");
		Assert.Equal("ダンジョン", texts.getTextData("title"));
		// French maps to Unknown, which gives the English text.
		CultureInfo.CurrentUICulture = new CultureInfo("fr-FR");
		Assert.Equal("Dungeon", texts.getTextData("title"));
	}

	[Fact]
	public void UnknownIdGivesNull()
	{
		Assert.Null(NewClassManager().getTextData("nothing"));
	}
}
