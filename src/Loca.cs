/*
 * Serves localized strings by key from a per-language XML text resource. Loca is a lazily created
 * singleton, and SetLanguage must run before Text because the lookup table only exists after
 * loading. Loading scans the resource with TinyXmlReader, a forward-only tag scanner, and stores
 * each name/value pair under its lowercased name.
 */
using System;
using System.Xml;
using System.Collections.Generic;

using UnityEngine;

/// <summary>
/// 로컬라이즈 클레스
/// </summary>
public class Loca
{
	private static Loca instance;
	
	private SystemLanguage language;
	private List<SystemLanguage> languages;
	
	private Dictionary<string, string> textTable;
	
	private Loca()
	{	
	}
	
	/// <summary>
	/// Created on first use with six supported languages and English as the default; no table is
	/// loaded yet.
	/// </summary>
	private static Loca Instance
	{
		get
		{
			if (instance == null)
			{
				instance = new Loca();
				instance.languages = new List<SystemLanguage>();
				instance.languages.Add(SystemLanguage.English);
				instance.languages.Add(SystemLanguage.German);
				instance.languages.Add(SystemLanguage.Italian);
				instance.languages.Add(SystemLanguage.French);
				instance.languages.Add(SystemLanguage.Spanish);
				instance.languages.Add(SystemLanguage.Portuguese);

				instance.language = SystemLanguage.English;
			}
			return instance;
		}
	}
	
	/// <summary>
	/// 로컬라이즈 언어를 설정한다.
	/// </summary>
	public static void SetLanguage(SystemLanguage lang)
	{
		Instance.SetLang(lang);
	}
	
	/// <summary>
	/// Text 리턴할때 사용
	/// </summary>
	public static string Text(string key, params object[] args)
	{
		// Stored names and the key are both lowercased, so lookup ignores case; args fill the
		// stored text's format placeholders.
		if (Instance.textTable.ContainsKey(key.ToLower()))
		{
			return string.Format(Instance.textTable[key.ToLower()], args);
		}
		return "**" + key + "**";	//번역문이 추가되지 않았을 경우
	}
	
	/// <summary>
	/// 언어 설정 후 처리
	/// </summary>
	void SetLang(SystemLanguage lang)
	{
		// Unsupported languages fall back to English, so SystemLanguage.Korean loads the English
		// resource.
		if (languages.Contains(lang))
		{
			language = lang;
		}
		else
		{
			language = SystemLanguage.English;
		}
		LoadLangXml();
	}
	/// <summary>
	/// XML파일을 읽어들임.
	/// </summary>
	void LoadLangXml()
	{
		// Each load replaces the table; if the resource is missing the table stays empty and every
		// lookup returns the starred key.
		textTable = new Dictionary<string, string>();
		
		string fileName = Instance.language.ToString();
		TextAsset textAsset = (TextAsset) Resources.Load(fileName, typeof(TextAsset));
		
		if (textAsset == null)
		{
			Debug.LogError (fileName +" file not found.");
			return;
		}
		
		TinyXmlReader xmlReader = new TinyXmlReader(textAsset.text);
		string _key = string.Empty;
		string _value = string.Empty;
		
		while (xmlReader.Read())
		{
			if (xmlReader.tagName == "key" && xmlReader.isOpeningTag)
			{
				// Reads children until the closing key tag; an absent name or value stays empty,
				// and a repeated name makes Add throw.
				while (xmlReader.Read("key"))
				{
					if (xmlReader.tagName == "name")
					{
						_key = xmlReader.content.ToLower();
					}
					else if (xmlReader.tagName == "value")
					{
						_value = xmlReader.content;
					}
				}
				//textTable에 등록
				textTable.Add(_key, _value);
				//초기화
				_key = string.Empty;
				_value = string.Empty;
			}
		}
	}
}

/// <summary>
/// Xml Parser
/// </summary>
public class TinyXmlReader
{
	private string xmlString = string.Empty;
	private int idx = 0;

	public string tagName = string.Empty;	
	public string content = string.Empty;
	public bool isOpeningTag = false;

    public TinyXmlReader(string newXmlString)
	{
        xmlString = newXmlString;
	}

    /// <summary>
    /// For "&lt;name&gt;Hello&lt;/name&gt;", one call gives tagName "name", isOpeningTag true and
    /// content "Hello"; the next gives "name" as a closing tag, leaving content unchanged. tagName
    /// holds everything between the brackets.
    /// </summary>
    public bool Read()
	{
		// Get the start of next tag
		idx = xmlString.IndexOf ("<", idx);
		if ( idx == -1)
			return false;
        idx++;

		// Get the end of next tag
        int end = xmlString.IndexOf(">", idx);
		if ( end == -1 )
			return false;
        tagName = xmlString.Substring(idx, end - idx);
        idx = end;

		// Check the tag
		if (tagName.StartsWith("/"))
		{
			isOpeningTag = false;
			tagName = tagName.Remove(0,1);
		}
		else
		{
			isOpeningTag = true;
		}
		

		// Get the text content if any
		if (isOpeningTag)
		{
			int j = xmlString.IndexOf("<", idx);
			if ( j == -1 )
				return false;

            content = xmlString.Substring(idx + 1, j - idx - 1);
			content = content.Trim();
		}
		
		return true;
	}
	
    /// <summary>
    /// Reports false at the closing tag named endingTag, so callers can loop over one element's
    /// children.
    /// </summary>
    public bool Read(string endingTag)
	{
		bool ret = Read();
		
		if (tagName == endingTag && !isOpeningTag)
		{
			ret = false;
		}
		return ret;
	}
}
