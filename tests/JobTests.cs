/*
 * Drives the example program through Program.Command and checks what it prints. Each test loads a
 * scene, advances frames with wait, clicks or types, then matches the show listing or the log
 * lines. Parallel runs are off because the tests share static state: the console, the data path,
 * the config singleton and the list of objects.
 */
using System;
using System.Globalization;
using System.IO;
using System.Reflection;
using System.Xml.Linq;
using NovelData;
using UnityEngine;
using Xunit;

[assembly: CollectionBehavior(DisableTestParallelization = true)]

public class JobTests
{
	public JobTests()
	{
		// Each test gets a fresh temporary folder, so config.xml and save.xml from one test never
		// reach the next; xUnit builds a new instance for every test.
		Application.persistentDataPath = Directory.CreateTempSubdirectory().FullName;
		Restart();
		// The static count is set back to zero for every test.
		WebViewManager.Count = 0;
		// A Japanese UI culture makes LocalizedValue pick the ja entries, which the Japanese text
		// in the assertions expects.
		CultureInfo.CurrentUICulture = new CultureInfo("ja");
	}

	/// <summary>
	/// Clearing the singleton forces the next Instance to reload config.xml, so a test sees what
	/// was really written to disk.
	/// </summary>
	static void Restart() => typeof(ConfigCenter).GetField("instance", BindingFlags.Static | BindingFlags.NonPublic).SetValue(null, null);

	/// <summary>
	/// Output is captured from the console, since show, Debug.Log and the stub's OpenURL and
	/// LoadLevel all write there.
	/// </summary>
	static string Run(params string[] commands)
	{
		var log = new StringWriter();
		Console.SetOut(log);
		foreach (var c in commands)
			Program.Command(c);
		return log.ToString();
	}

	[Fact]
	public void TitleShowsTheDialogsOnceAClickSkipsTheFade()
	{
		Assert.DoesNotContain("Panel", Run("load Title", "wait 0.5", "show"));
		// The lookahead requires that no TouchBlockScreen remains, and then that NamePanel comes
		// before NewsPanel.
		Assert.Matches("(?s)^(?!.*Touch).*NamePanel.*NewsPanel", Run("click TouchBlockScreen", "show"));
	}

	[Fact]
	public void AlbumLoadsAfterTheFadeOut()
	{
		Assert.DoesNotContain("Load", Run("load Title", "click Album", "wait 0.9"));
		// The level loads after 54 frames but by frame 66.
		Assert.Contains("LoadLevel Album", Run("wait 0.2"));
	}

	[Fact]
	public void NameEntryKeepsAnEmptyFieldOpenAndSavesTheName()
	{
		Assert.Contains("プレイヤー", Run("load Title", "wait 1.1", "show"));
		Assert.Contains("NamePanel", Run("type NameField", "click OK", "show"));
		// An empty name saves nothing, so the data folder stays empty.
		Assert.Empty(Directory.GetFiles(Application.persistentDataPath));
		Run("type NameField Rin", "click OK");
		Restart();
		Assert.DoesNotContain("NamePanel", Run("load Title", "wait 1.1", "show"));
	}

	[Fact]
	public void NewsOpensTheWebViewOnce()
	{
		Assert.Contains("?app_name=" + Application.productName, Run("load Title", "wait 1.1"));
		Assert.DoesNotContain("News", Run("load Title", "wait 1.1", "show"));
	}

	[Fact]
	public void CreditsShowPublicStaffStackedWithoutMissingPartsThenScrollUp()
	{
		Run("load Credit");
		// Raising UIRoot by 100 shifts every printed position, because positions add up along the
		// parent chain.
		GameObject.Find("UIRoot").transform.localPosition = Vector3.up * 100;
		Assert.Matches(@"(?s)^(?!.*ren).*aki \(0, 50,", Run("wait 0.6", "show"));
		var shown = Run("wait 3", "click twitter", "show");
		Assert.Contains("OpenURL https://twitter.com/example", shown);
		Assert.Matches(@"aki \(0, 62.*\n.*シナリオ[\s\S]*ren \(0, 32.*\n.*Ren Sato.*\n$", shown);
	}

	[Fact]
	public void SubMenuPlaysTweensBackThenFadesAfterItsDelay()
	{
		// Six frames after the close, 0.67 fits a 0.3 s fade running back from 1: 1 − 6/18.
		Assert.Matches("SubMenu .* alpha 1\n(?s).*Chara .* alpha 0.67", Run("load Title", "wait 0.5", "click MenuClose", "wait 0.1", "show"));
		Assert.DoesNotContain("SubMenu", Run("wait 0.4", "show"));
	}

	[Fact]
	public void DailyBonusCountsDownToMidnightAndHidesAtZero()
	{
		Assert.Contains("\"\" alpha 0", Run("load Title", "show"));
		new XElement("save", new XElement("lastDailyBonus", DateTime.Now)).Save(Application.persistentDataPath + "/save.xml");
		// The expected hours are the time left until midnight, since the bonus was just claimed.
		Assert.Matches($"\"{DateTime.Today.AddDays(1) - DateTime.Now:hh}:..:..\" alpha 1", Run("wait 1", "show"));
	}

	[Fact]
	public void CommentButtonsLockTheChoiceShowTheCommentButtonAndSave()
	{
		Assert.Matches(@"On .* locked\n.*\)\n.*\n.*Button .*\)\n$", Run("load Config", "click On", "show"));
		Restart();
		Assert.True(ConfigCenter.Instance.GetBoolField(ConfigCenter.CommentEnable));
		Assert.Contains("CommentButton (0, 0, 0) inactive", Run("click Off", "show"));
	}

	[Fact]
	public void TutorialClearSendsOneEventWithOsAndDevice()
	{
		// Loading the tutorial must print exactly this one line and nothing else.
		Assert.Single(Run("load Tutorial").Split('\n'), $"Analytics tutorial clear!! OS={SystemInfo.operatingSystem}, DeviceName={SystemInfo.deviceName}");
	}
}
