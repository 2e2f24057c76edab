/*
 * Keeps settings in an XML element loaded once from config.xml in the data folder. SetStringField
 * changes it only in memory, and only SaveSettings writes it back. Bool settings are strings that
 * count as true only when they are "1". SaveManager works out the time left until the daily bonus
 * from save.xml.
 */
using System;
using System.IO;
using System.Xml.Linq;
using UnityEngine;

namespace NovelData
{
	public class ConfigCenter
	{
		public const string UserName = "UserName", CommentEnable = "CommentEnable";

		private static ConfigCenter instance;
		/// <summary>
		/// The instance is created on first use, and config.xml is read only then, so a later
		/// change to the file is seen only after the instance is cleared.
		/// </summary>
		public static ConfigCenter Instance { get { return instance ?? (instance = new ConfigCenter()); } }

		private string path = Application.persistentDataPath + "/config.xml";
		private XElement fields;

		private ConfigCenter() { fields = File.Exists(path) ? XElement.Load(path) : new XElement("config"); }

		public string GetStringField(string key) { return (string)fields.Element(key) ?? ""; }
		public void SetStringField(string key, string value) { fields.SetElementValue(key, value); }
		public bool GetBoolField(string key) { return GetStringField(key) == "1"; }

		public void SaveSettings()
		{
			// The folder is created first so that saving also works on a first run, before the
			// folder exists.
			Directory.CreateDirectory(Application.persistentDataPath);
			fields.Save(path);
		}
	}

	public class SaveManager
	{
		public static readonly SaveManager Instance = new SaveManager();

		public TimeSpan TimeUntilNextDailyBonus
		{
			get
			{
				var path = Application.persistentDataPath + "/save.xml";
				// The result is the midnight after the last claim minus now: a claim at 15:00
				// today, asked about at 16:00, leaves 8 hours. With no save file the result is
				// zero, and a midnight already past clamps to zero.
				var left = File.Exists(path) ? ((DateTime)XElement.Load(path).Element("lastDailyBonus")).Date.AddDays(1) - DateTime.Now : TimeSpan.Zero;
				return left > TimeSpan.Zero ? left : TimeSpan.Zero;
			}
		}
	}
}
