// Stand-in for the Unity engine's plain types and services (UnityEngine), not Unity itself:
// Application, PlayerPrefs, Debug, colours, vectors, attributes and events, as this library uses them.
using System;
using System.Collections.Generic;
using System.Globalization;
using System.IO;
using System.Linq;

#pragma warning disable 660, 661

namespace UnityEngine
{
    public enum SystemLanguage
    {
        Chinese,
        ChineseSimplified,
        ChineseTraditional,
        English,
        Japanese,
        Unknown,
    }

    public static class Application
    {
        /// <summary>
        /// Always true in this stub; in Unity it is false in the editor outside play mode.
        /// </summary>
        public static bool isPlaying
        {
            get { return true; }
        }

        public static SystemLanguage systemLanguage
        {
            get
            {
                // Taken from the process's UI culture, unlike Unity, which reads the operating
                // system's language; cultures other than Chinese, English and Japanese give
                // Unknown.
                CultureInfo culture = CultureInfo.CurrentUICulture;
                switch (culture.Name)
                {
                    case "zh-Hans": case "zh-CN": case "zh-SG":
                        return SystemLanguage.ChineseSimplified;
                    case "zh-Hant": case "zh-TW": case "zh-HK": case "zh-MO":
                        return SystemLanguage.ChineseTraditional;
                }
                switch (culture.TwoLetterISOLanguageName)
                {
                    case "zh":
                        return SystemLanguage.Chinese;
                    case "en":
                        return SystemLanguage.English;
                    case "ja":
                        return SystemLanguage.Japanese;
                    default:
                        return SystemLanguage.Unknown;
                }
            }
        }
    }

    // Keeps its values in a file beside the running program, so they last from one run to the next.
    public static class PlayerPrefs
    {
        static readonly string s_path = Path.Combine(AppContext.BaseDirectory, "PlayerPrefs.txt");
        static readonly Dictionary<string, int> s_values = new Dictionary<string, int>();

        static PlayerPrefs()
        {
            if (File.Exists(s_path))
            {
                foreach (string line in File.ReadAllLines(s_path))
                {
                    int split = line.LastIndexOf('=');
                    s_values[line.Substring(0, split)] = int.Parse(line.Substring(split + 1));
                }
            }
        }

        public static int GetInt(string key, int defaultValue = 0)
        {
            return s_values.TryGetValue(key, out int value) ? value : defaultValue;
        }

        /// <summary>
        /// Rewrites the whole file on every call, where Unity keeps changes in memory until
        /// PlayerPrefs.Save or quit.
        /// </summary>
        public static void SetInt(string key, int value)
        {
            s_values[key] = value;
            File.WriteAllLines(s_path, s_values.Select(pair => pair.Key + "=" + pair.Value));
        }
    }

    public static class Debug
    {
        /// <summary>
        /// Writes to standard error, not to Unity's console and log file.
        /// </summary>
        public static void LogWarning(object message)
        {
            Console.Error.WriteLine("Warning: " + message);
        }

        public static void LogError(object message)
        {
            Console.Error.WriteLine("Error: " + message);
        }
    }

    public struct Color
    {
        public float r, g, b, a;

        public Color(float r, float g, float b, float a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static Color white
        {
            get { return new Color(1f, 1f, 1f, 1f); }
        }

        public static Color black
        {
            get { return new Color(0f, 0f, 0f, 1f); }
        }

        public override string ToString()
        {
            return string.Format(CultureInfo.InvariantCulture, "RGBA({0:F3}, {1:F3}, {2:F3}, {3:F3})", r, g, b, a);
        }
    }

    public struct Color32
    {
        public byte r, g, b, a;

        public Color32(byte r, byte g, byte b, byte a)
        {
            this.r = r;
            this.g = g;
            this.b = b;
            this.a = a;
        }

        public static implicit operator Color32(Color c)
        {
            return new Color32(ToByte(c.r), ToByte(c.g), ToByte(c.b), ToByte(c.a));
        }

        public static implicit operator Color(Color32 c)
        {
            return new Color(c.r / 255f, c.g / 255f, c.b / 255f, c.a / 255f);
        }

        static byte ToByte(float value)
        {
            return (byte)Math.Round(Math.Clamp(value, 0f, 1f) * 255f);
        }
    }

    public struct Vector2
    {
        public float x, y;

        public Vector2(float x, float y)
        {
            this.x = x;
            this.y = y;
        }

        public static bool operator ==(Vector2 a, Vector2 b)
        {
            return a.x == b.x && a.y == b.y;
        }

        public static bool operator !=(Vector2 a, Vector2 b)
        {
            return !(a == b);
        }
    }

    public struct Vector3
    {
        public float x, y, z;

        public Vector3(float x, float y, float z)
        {
            this.x = x;
            this.y = y;
            this.z = z;
        }
    }

    public class SerializeField : Attribute
    {
    }

    public class HideInInspector : Attribute
    {
    }

    public class DisallowMultipleComponent : Attribute
    {
    }

    [AttributeUsage(AttributeTargets.Class, AllowMultiple = true)]
    public class RequireComponent : Attribute
    {
        public Type type;

        public RequireComponent(Type type)
        {
            this.type = type;
        }
    }

    public class HeaderAttribute : Attribute
    {
        public string header;

        public HeaderAttribute(string header)
        {
            this.header = header;
        }
    }
}

namespace UnityEngine.Events
{
    public delegate void UnityAction();

    public class UnityEvent
    {
        UnityAction m_calls;

        public void AddListener(UnityAction call)
        {
            m_calls += call;
        }

        public void Invoke()
        {
            m_calls?.Invoke();
        }
    }
}

namespace UnityEngine.Assertions
{
    // Present so that the namespace exists; this library calls nothing in it.
    public static class Assert
    {
    }
}
