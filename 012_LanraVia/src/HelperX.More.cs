using System;
using System.IO;
using System.Xml.Serialization;

namespace LanraVia
{
    public static partial class HelperX
    {
        /// <summary>True when every bit of flag is set in value.</summary>
        public static bool IsFlagSet(int value, int flag)
        {
            return (value & flag) == flag;
        }

        public static int Argb2Color(int a, int r, int g, int b)
        {
            return (a << 24) | (r << 16) | (g << 8) | b;
        }

        public static int Rgb2Color(int r, int g, int b)
        {
            return Argb2Color(255, r, g, b);
        }

        public static int Color2Alpha(int color)
        {
            return (color >> 24) & 0xff;
        }

        /// <summary>The object written in xml; null and the exception when it fails.</summary>
        public static T DeserialiseXmlString<T>(string xml, out Exception ex)
        {
            ex = null;
            try
            {
                using (var reader = new StringReader(xml))
                    return (T)new XmlSerializer(typeof(T)).Deserialize(reader);
            }
            catch (Exception e)
            {
                ex = e;
                return default(T);
            }
        }

        public static string SerialiseXmlString(object value, out Exception ex)
        {
            ex = null;
            try
            {
                using (var writer = new StringWriter())
                {
                    new XmlSerializer(value.GetType()).Serialize(writer, value);
                    return writer.ToString();
                }
            }
            catch (Exception e)
            {
                ex = e;
                return null;
            }
        }

        /// <summary>The text of a resource embedded in this assembly; null when there is none.</summary>
        public static string ReadTextFromResource(string name)
        {
            using (var s = typeof(HelperX).Assembly.GetManifestResourceStream(name))
            {
                if (s == null)
                    return null;
                using (var r = new StreamReader(s))
                    return r.ReadToEnd();
            }
        }

        /// <summary>The install code of an activation request: a stand-in for the licence server's side, which refuses.</summary>
        public static string GetHash8(string text)
        {
            throw new NotSupportedException("activation is done by the licence server");
        }
    }
}
