using System.Collections.Generic;
using System.Drawing;
using System.Linq;
using System.Xml.Linq;

namespace LanraVia.Qmv
{
    /// <summary>
    /// A render theme: rules in order, each matching a tag (k, v with "|" alternatives or "*") and
    /// giving a line (stroke, stroke-width) or a circle (fill, radius). Example:
    /// &lt;rendertheme&gt;&lt;rule k="highway" v="primary|secondary"&gt;&lt;line stroke="#ff8800" stroke-width="4"/&gt;&lt;/rule&gt;&lt;/rendertheme&gt;
    /// </summary>
    public class RenderTheme
    {
        readonly List<XElement> _rules;

        public RenderTheme(string name, XDocument xml)
        {
            Name = name;
            _rules = xml.Root.Elements("rule").ToList();
        }

        public string Name { get; }

        /// <summary>How a style is drawn; a style that no rule matches is unknown and drawn grey.</summary>
        public ThemeStyle GetStyle(StyleTags tags)
        {
            var pairs = (tags.Tags ?? "").Split(',').Select(t => t.Split('=')).Where(t => t.Length == 2).ToList();
            foreach (var rule in _rules)
            {
                string k = (string)rule.Attribute("k"), v = (string)rule.Attribute("v") ?? "*";
                if (!pairs.Any(p => p[0] == k && (v == "*" || v.Split('|').Contains(p[1]))))
                    continue;
                var draw = rule.Elements().FirstOrDefault();
                string color = (string)draw?.Attribute("stroke") ?? (string)draw?.Attribute("fill") ?? "#000000";
                float size = (float?)draw?.Attribute("stroke-width") ?? (float?)draw?.Attribute("radius") ?? 1;
                return new ThemeStyle { Tags = tags, Color = ColorTranslator.FromHtml(color).ToArgb(), Size = size };
            }
            return new ThemeStyle { Tags = tags, Unknown = true, Color = Color.Gray.ToArgb(), Size = 1 };
        }
    }

    public class ThemeStyle
    {
        public StyleTags Tags { get; set; }
        public bool Unknown { get; set; }
        public int Color { get; set; }
        public float Size { get; set; }
    }
}
