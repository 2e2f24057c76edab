/*
 * Looks up display text in Localization.txt, which is read again on each Get. The element named by
 * the key gives its child named by the current UI language, such as ja, or else its own first
 * text, trimmed. GetYPosition reads the y attribute and gives 0 when it is absent.
 */
using System;
using System.Globalization;
using System.Linq;
using System.Xml.Linq;

public static class LULocalization
{
	public static string Get(string key)
	{
		return XElement.Load(AppContext.BaseDirectory + "Resources/Localization.txt").Element(key).LocalizedValue();
	}

	public static string LocalizedValue(this XElement element)
	{
		var local = element.Element(CultureInfo.CurrentUICulture.TwoLetterISOLanguageName);
		return local != null ? local.Value : element.Nodes().OfType<XText>().First().Value.Trim();
	}

	public static float GetYPosition(this XElement element) { return (float?)element.Attribute("y") ?? 0; }
}
