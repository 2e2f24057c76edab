// The start: builds a scene, then runs commands from standard input.
using System;
using System.Globalization;
using System.IO;
using System.Linq;
using NovelData;
using UnityEngine;
using UnityEngine.UI;

public static class Program
{
	public static void Main(string[] args)
	{
		// The command-line arguments form the first load command: the first argument names the
		// scene and the rest becomes the file path.
		Command("load " + string.Join(" ", args));
		string line;
		// Commands are read until ReadLine gives null at the end of input.
		while ((line = Console.ReadLine()) != null)
			Command(line);
	}

	public static void Command(string line)
	{
		// The line splits into at most three words, so the third keeps its spaces. Padding with
		// two empty strings makes w[1] and w[2] exist even for a bare command.
		var w = line.Split(' ', 3).Concat(new[] { "", "" }).ToArray();
		// Find searches only live objects, so it gives null for destroyed or inactive objects and
		// for prefabs.
		var g = GameObject.Find(w[1]);
		switch (w[0])
		{
			// Seconds become frames at 60 per second, rounded: "wait 0.5" runs 30 frames and "wait
			// 1.1" runs 66.
			case "wait": Host.Frames((int)Math.Round(float.Parse(w[1], CultureInfo.InvariantCulture) * 60)); break;
			// A button that is not interactable ignores the click.
			case "click": if (g.GetComponent<Button>().interactable) g.GetComponent<Button>().onClick.Invoke(); break;
			// Everything after the object name becomes the text, spaces included, or an empty
			// string when nothing follows.
			case "type": g.GetComponent<Text>().text = w[2]; break;
			// Roots leaves out objects built from a recipe, so prefabs never print.
			case "show": Host.Roots().ForEach(r => Show(r, "")); break;
			case "load": Load(w[1], w[2]); break;
		}
	}

	static void Show(GameObject g, string indent)
	{
		// A destroyed object is skipped together with its whole subtree.
		if (g.destroyed)
			return;
		var text = g.GetComponent<Text>();
		// Inactive objects still print here, marked "inactive", although Find cannot reach them.
		Console.WriteLine($"{indent}{g.name} {g.transform.position}" + (text != null ? $" \"{text.text}\" alpha {text.color.a}" : "")
			+ (g.GetComponent<CanvasGroup>() is CanvasGroup group ? $" alpha {group.alpha:0.##}" : "")
			+ (g.GetComponent<Button>()?.interactable == false ? " locked" : "") + (g.active ? "" : " inactive"));
		g.transform.children.ForEach(c => Show(c.gameObject, indent + "  "));
	}

	static void Load(string scene, string file)
	{
		// Dropping every object of the earlier scene means Find and show see only the new one.
		Host.all.Clear();
		// The root must be named UIRoot, because uLUUIRoot.Root finds the parent for dialogs by
		// that name.
		var root = new GameObject("UIRoot");
		if (scene == "Title")
			Title(root);
		else if (scene == "Credit")
			Credit(root, file);
		else if (scene == "Config")
			Config(root);
		else if (scene == "Tutorial")
			root.AddComponent<UAnalyticsCastomE_tu>();
		// Awake and then Start run on every behaviour only after the whole tree is built, so each
		// one sees the fields and siblings set above.
		Host.Awake(root);
	}

	/// <summary>
	/// A Button is added only when a click action is given.
	/// </summary>
	static GameObject Make(string name, GameObject parent, Action click = null)
	{
		var g = new GameObject(name);
		g.transform.SetParent(parent.transform);
		if (click != null)
			g.AddComponent<Button>().onClick.AddListener(click);
		return g;
	}

	static void Title(GameObject root)
	{
		var title = root.AddComponent<TitleScene>();
		// Every instantiation runs this recipe again, so the OK listener binds to that copy's own
		// input panel.
		Host.Set(title, "nameInputPanelPrefab", Host.Prefab(() => {
			var panel = new GameObject("NamePanel");
			var field = Make("NameField", panel).AddComponent<InputFieldRetain>();
			// The Text sits on the NameField object itself, which lets "type NameField" reach it.
			field.text = field.gameObject.AddComponent<Text>();
			var input = panel.AddComponent<TaltalioNameInputPanel>();
			Host.Set(input, "nameInputField", field);
			panel.AddComponent<TaltalioDialogBase>();
			Make("OK", panel, input.OnOKButton);
			return panel;
		}));
		Host.Set(title, "newsPanelPrefab", Host.Prefab(() => new GameObject("NewsPanel").AddComponent<NewsWebView>().gameObject));
		var menu = Make("SubMenu", root).AddComponent<TaltalioSubMenu>();
		var album = Make("Album", menu.gameObject, title.OnAlbumButton);
		var chara = Make("Chara", menu.gameObject);
		foreach (var g in new[] { album, chara })
		{
			// Both buttons start invisible and fade in over 0.3 s (18 frames) with no delay; Begin
			// takes the alpha just set as its start.
			g.AddComponent<CanvasGroup>().alpha = 0;
			TweenAlpha.Begin(g, 0.3f, 1, 0);
		}
		Make("MenuClose", menu.gameObject, menu.OnCloseButton);
		Host.Set(menu, "buttonsRoot", album);
		Host.Set(menu, "chara", chara);
		Make("DailyBonus", root).AddComponent<Text>().gameObject.AddComponent<TimeUntilNextDailyBonus>();
	}

	static void Credit(GameObject credit, string file)
	{
		var view = credit.AddComponent<CreditScrollView>();
		// An empty file argument falls back to Resources/credit.xml next to the program.
		Host.Set(view, "creditXML", new TextAsset { text = File.ReadAllText(file != "" ? file : AppContext.BaseDirectory + "Resources/credit.xml") });
		Host.Set(view, "space", 40f);
		Host.Set(view, "staffItemPrefab", Host.Prefab(() => {
			var item = new GameObject("StaffItem");
			var staff = item.AddComponent<StaffItem>();
			Host.Set(staff, "role", Make("role", item).AddComponent<Text>());
			Host.Set(staff, "staffName", Make("name", item).AddComponent<Text>());
			var links = Make("links", item);
			foreach (var n in new[] { "twitter", "facebook", "hp" })
				Host.Set(staff, n, Make(n, links).AddComponent<Button>());
			return item;
		}));
	}

	// As the option screen joins them.
	static void Config(GameObject root)
	{
		var comments = Make("CommentSet", root).AddComponent<uLUUIButtonCOMMSet>();
		// On and Off get empty listeners only so that each one carries a Button.
		Make("On", comments.gameObject, () => {});
		Make("Off", comments.gameObject, () => {});
		// Value is 1 only when the saved CommentEnable is "1", and 0 otherwise, including when
		// nothing was saved.
		comments.Value = ConfigCenter.Instance.GetBoolField(ConfigCenter.CommentEnable) ? 1 : 0;
		// Each change by the user is saved at once as its string form, which GetBoolField reads
		// back as true only for "1".
		comments.OnUserValueChanged = value => {
			ConfigCenter.Instance.SetStringField(ConfigCenter.CommentEnable, value.ToString());
			ConfigCenter.Instance.SaveSettings();
		};
		var controller = Make("CommentController", root);
		Host.Set(controller.AddComponent<CommentBtnController>(), "commentButton", Make("CommentButton", controller));
	}
}
