/*
 * Keeps a key-to-translation dictionary for the current language, built by reflection from types
 * in a separate data assembly. The static constructor takes the language from saved player
 * preferences, or from the system language when none is saved, and assigns it through the LANGUAGE
 * property. That setter rebuilds the dictionary, saves the choice and tells DaldanexTextManager to
 * refresh all registered texts. GetTranslageText maps a key to its translation and GetOriginText
 * maps a translation back to its key; both fall back to the input when nothing matches.
 */
using UnityEngine;
using System;
using System.Collections;
using System.Collections.Generic;
using System.Reflection;
using System.Linq;


public class DaldanexTextLocalization
{
    /// <summary>
    /// Assembly name passed to Assembly.Load and used to qualify type names in LoadFile.
    /// </summary>
    public static string DataDllName = "DaldanexDataLoader";
    private static LANGUAGE m_language = LANGUAGE.NONE;

    /// <summary>
    /// Keys are the NAME values read from the data types, and values are the text for the current
    /// language. The dictionary is cleared and refilled on every language change.
    /// </summary>
    private static Dictionary<string, string> translation = new Dictionary<string, string>();

    public static LANGUAGE LANGUAGE
    {
        get
        {
            return m_language;
        }

        // Order matters here: the dictionary is rebuilt before texts are refreshed, so
        // OnLanguageChange already sees the new translations. Setting the same language again
        // still reloads and refreshes.
        set
        {
            m_language = value;
            LoadFile();
            Debugger.LogWarning("[jon]Save Language Setting:{0}", m_language);
            PlayerPrefs.SetInt("LANGUAGE", (int)m_language);
            DaldanexTextManager.Instance.OnLanguageChange();
        }
    }

    public static string language_str
    {
        get
        {
            string str = string.Empty;
            switch (LANGUAGE)
            {
                case LANGUAGE.SIMPLIFIED_CHINESE:
                    str = "简体中文";
                    break;
                case LANGUAGE.TRADITIONAL_CHINESE:
                    str = "繁体中文";
                    break;
                case LANGUAGE.ENGLISH:
                    str = "ENGLISH";
                    break;
                case LANGUAGE.JAPANESE:
                    str = "日本語";
                    break;
                // NONE yields an empty string, while any unlisted value falls back to the same
                // label as SIMPLIFIED_CHINESE.
                case LANGUAGE.NONE:
                    break;
                default:
                    str = "简体中文";
                    break;
            }

            return str;
        }
    }

    static DaldanexTextLocalization()
    {
        // A missing saved value reads as NONE, and only then is the system language used.
        LANGUAGE language = (LANGUAGE)PlayerPrefs.GetInt("LANGUAGE", (int)LANGUAGE.NONE);
        if (language == LANGUAGE.NONE)
        {
            SystemLanguage system_Language = Application.systemLanguage;
            Debugger.LogWarning("[jon]Current SystemLanguage:{0}", system_Language);
            // Chinese and ChineseSimplified both map to SIMPLIFIED_CHINESE, and so does any
            // language not listed.
            switch (system_Language)
            {
                case SystemLanguage.Chinese:
                    language = LANGUAGE.SIMPLIFIED_CHINESE;
                    break;
                case SystemLanguage.ChineseSimplified:
                    language = LANGUAGE.SIMPLIFIED_CHINESE;
                    break;
                case SystemLanguage.ChineseTraditional:
                    language = LANGUAGE.TRADITIONAL_CHINESE;
                    break;
                case SystemLanguage.English:
                    language = LANGUAGE.ENGLISH;
                    break;
                case SystemLanguage.Japanese:
                    language = LANGUAGE.JAPANESE;
                    break;
                default:
                    language = LANGUAGE.SIMPLIFIED_CHINESE;
                    break;
            }
        }
        Debugger.LogWarning("[jon]Load Language Setting:{0}", language);
        // Assigning through the property rather than the field runs LoadFile and saves the value.
        // As a result, the first use of this class loads the data assembly and touches
        // DaldanexTextManager.Instance.
        LANGUAGE = language;
    }

    private static void LoadFile()
    {
        translation.Clear();
        string STR_PARAENT_CLASS = @"DICT_Z_LANGUAGE_";
        string STR_NAME_EXTENSION = @"_DATA";
        List<string> classList = new List<string>();
        classList.Clear();
        // Type.ToString gives the namespace-qualified name, so the checks below are substring
        // matches on it. A type qualifies if its name contains the prefix and does not contain the
        // suffix.
        Type[] typeList = Assembly.Load(DataDllName).GetTypes();
        foreach (Type T_CLASS in typeList)
        {
            if (!string.IsNullOrEmpty(STR_PARAENT_CLASS) 
                && T_CLASS.ToString().Contains(STR_PARAENT_CLASS)
                && !T_CLASS.ToString().Contains(STR_NAME_EXTENSION))
            {
                classList.Add(T_CLASS.ToString());
            }
        }
        string contentList = "[jon]翻译内容重复:\n";
        foreach (string item in classList)
        {
            // The name is rebuilt as "TypeName,AssemblyName" so that Type.GetType can find the
            // type outside the calling assembly.
            string TypeName = string.Format("{0},{1}", item, DataDllName);
            Type type = Type.GetType(TypeName);
            if (type == null)
            {
                Debugger.LogError("[jon]翻译获取类型失败：{0} ", TypeName);
                continue;
            }
            // Para is read as a public static field and enumerated. Each element must expose a
            // Value property whose object has a NAME property and, optionally, a property named
            // after the current language.
            object objField = type.GetField("Para", BindingFlags.Public | BindingFlags.Static).GetValue(type);
            if (objField == null)
            {
                Debugger.LogError("[jon]翻译获取Para失败：{0} ", TypeName);
                continue;
            }
            foreach (object itemField in objField as IEnumerable)
            {
                object objValue = itemField.GetType().GetProperty("Value").GetValue(itemField, null);
                if (objValue == null)
                {
                    Debugger.LogError("[jon]获取 {0}.Para.Value失败:", itemField.ToString());
                    continue;
                }
                string nameChinese = objValue.GetType().GetProperty("NAME").GetValue(objValue, null).ToString();

                object objLanguage = null;
                // The property is looked up by the enum name of the current language, e.g.
                // ENGLISH. If the data type has no such property, the key itself becomes the
                // translation.
                PropertyInfo pNameLanguage = objValue.GetType().GetProperty(LANGUAGE.ToString());//根据用户设置的语言类型获取到对应的字段值
                if (pNameLanguage != null)
                    objLanguage = pNameLanguage.GetValue(objValue, null);
                else
                    objLanguage = nameChinese;

                // On a duplicate key, an empty stored translation is replaced by the new one. A
                // non-empty one is kept, and the key is added to the warning text.
                if (translation.ContainsKey(nameChinese))
                {
                    string s = string.Empty;
                    if (translation.TryGetValue(nameChinese, out s))
                    {
                        if (string.IsNullOrEmpty(s))
                        {
                            translation[nameChinese] = objLanguage.ToString();
                        }
                        else
                        {
                            contentList = contentList + nameChinese + ", ";
                        }
                    }
                }
                else
                {
                    translation.Add(nameChinese, objLanguage.ToString());
                }
            }
        }

        // Logged on every load, with only the header when there were no duplicates.
        Debugger.LogWarning(contentList);
    }

    /// <summary>
    /// Null or empty input, a missing key, or an empty translation all return the input unchanged;
    /// for example, "abc" with no entry returns "abc".
    /// </summary>
    public static string GetTranslageText(string originText)
    {
        if (string.IsNullOrEmpty(originText))
        {
            return originText;
        }

        string translateText = string.Empty;
        if (!translation.TryGetValue(originText, out translateText))
        {
            return originText;
        }

        if (string.IsNullOrEmpty(translateText))
        {
            return originText;
        }

        return translateText;
    }

    /// <summary>
    /// Reverse lookup by a linear scan over all entries. If several keys share the same
    /// translation, the first one in dictionary enumeration order is returned. Text that matches no
    /// translation, such as a key itself, comes back unchanged.
    /// </summary>
    public static string GetOriginText(string targetText)
    {
        if (!translation.ContainsValue(targetText))
        {
            return targetText;
        }

        KeyValuePair<string, string> first = translation.FirstOrDefault((KeyValuePair<string, string> temp) =>
        {
            return temp.Value.Equals(targetText);
        });
       
        // FirstOrDefault yields a pair with a null key when nothing matched, and that case is
        // caught here.
        if (string.IsNullOrEmpty(first.Key))
        {
            return targetText;
        }

        return first.Key;
    }
}
