using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Xml.Linq;
using UnityEngine;

namespace NovelData
{
	public class ConfigCenter
	{
		public const string UserName = "UserName", CommentEnable = "CommentEnable";

		private static ConfigCenter instance;
		public static ConfigCenter Instance { get { return instance ?? (instance = new ConfigCenter()); } }

		private string path = Path.Combine(Application.persistentDataPath, "config.xml");
		private Dictionary<string, string> fields = new Dictionary<string, string>();

		private ConfigCenter()
		{
			if (File.Exists(path))
				fields = XElement.Load(path).Elements().ToDictionary(e => e.Name.LocalName, e => e.Value);
		}

		public string GetStringField(string key) { return fields.GetValueOrDefault(key, ""); }
		public void SetStringField(string key, string value) { fields[key] = value; }
		public bool GetBoolField(string key) { return GetStringField(key) == "1"; }

		public void SaveSettings()
		{
			Directory.CreateDirectory(Application.persistentDataPath);
			new XElement("config", fields.Select(f => new XElement(f.Key, f.Value))).Save(path);
		}
	}

	public class SaveManager
	{
		public static readonly SaveManager Instance = new SaveManager();

		public TimeSpan TimeUntilNextDailyBonus
		{
			get
			{
				var path = Path.Combine(Application.persistentDataPath, "save.xml");
				var left = File.Exists(path) ? ((DateTime)XElement.Load(path).Element("lastDailyBonus")).Date.AddDays(1) - DateTime.Now : TimeSpan.Zero;
				return left > TimeSpan.Zero ? left : TimeSpan.Zero;
			}
		}
	}
}
