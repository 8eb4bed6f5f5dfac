using System;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace AroundStation.Tests
{
    // Reads the app's source, Resource.Designer.cs and Resources/ as files: no app is run.
    public class ResourceTests
    {
        static readonly XNamespace Android = "http://schemas.android.com/apk/res/android";

        // Cast type the code asks for -> element short names its layout may hold there.
        static readonly Dictionary<string, string[]> Accepts = new Dictionary<string, string[]>
        {
            { "TextView", new[] { "TextView", "EditText", "Button", "CheckBox", "MyTextView", "MyEditText" } },
            { "EditText", new[] { "EditText", "MyEditText" } },
            { "Button", new[] { "Button", "CheckBox", "LoginButton" } },
            { "ImageView", new[] { "ImageView", "ImageButton", "ImageViewTouch" } },
            { "ViewGroup", new[] { "LinearLayout", "RelativeLayout", "ScrollView", "ListView", "GridView", "ViewPager" } },
        };

        static string Root()
        {
            var dir = new DirectoryInfo(AppContext.BaseDirectory);
            while (dir != null && !File.Exists(Path.Combine(dir.FullName, "AroundStation.sln")))
                dir = dir.Parent;
            Assert.NotNull(dir);
            return Path.Combine(dir.FullName, "004_LanravikAroundStationDroid");
        }

        static IEnumerable<string> SourceFiles(string app)
        {
            return Directory.GetFiles(Path.Combine(app, "src"), "*.cs", SearchOption.AllDirectories)
                .Where(f => Path.GetFileName(f) != "Resource.Designer.cs");
        }

        static string Short(string name)
        {
            return name.Substring(name.LastIndexOf('.') + 1);
        }

        [Fact]
        public void EveryInflatedLayoutHoldsTheViewsItsCodeLooksUp()
        {
            var app = Root();
            var failures = new List<string>();
            foreach (var file in SourceFiles(app))
            {
                var code = File.ReadAllText(file);
                var layouts = Regex.Matches(code, @"(?:SetContentView|Inflate)\s*\(([^;]*)")
                    .SelectMany(m => Regex.Matches(m.Groups[1].Value, @"Resource\.Layout\.(\w+)").Select(l => l.Groups[1].Value))
                    .Distinct().ToList();
                var views = new Dictionary<string, string>();
                foreach (var layout in layouts)
                {
                    var xml = Path.Combine(app, "Resources", "layout", layout + ".xml");
                    if (!File.Exists(xml)) { failures.Add($"{Path.GetFileName(file)}: no layout {layout}.xml"); continue; }
                    foreach (var e in XDocument.Load(xml).Descendants())
                    {
                        var id = (string)e.Attribute(Android + "id");
                        if (id != null) views[id.Replace("@+id/", "")] = Short(e.Name.LocalName);
                    }
                }
                var lookups = Regex.Matches(code, @"FindViewById\s*<\s*([\w.]+)\s*>\s*\(\s*Resource\.Id\.(\w+)")
                    .Concat(Regex.Matches(code, @"\(\s*([\w.]+)\s*\)\s*FindViewById\s*\(\s*Resource\.Id\.(\w+)"));
                foreach (Match m in lookups)
                {
                    string type = Short(m.Groups[1].Value), id = m.Groups[2].Value, element;
                    if (!views.TryGetValue(id, out element))
                        failures.Add($"{Path.GetFileName(file)}: id {id} not in [{string.Join(", ", layouts)}]");
                    else if (type != "View" && element != type && !(Accepts.ContainsKey(type) && Accepts[type].Contains(element)))
                        failures.Add($"{Path.GetFileName(file)}: id {id} is {element}, code wants {type}");
                }
            }
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures.Distinct()));
        }

        [Fact]
        public void EveryResourceNameTheCodeUsesIsDeclaredAndEveryDrawableHasAFile()
        {
            var app = Root();
            var designer = File.ReadAllText(Path.Combine(app, "src", "Resource.Designer.cs"));
            var declared = Regex.Matches(designer, @"\n        public class (\w+) \{(.*?)\n        \}", RegexOptions.Singleline)
                .ToDictionary(m => m.Groups[1].Value, m => Regex.Matches(m.Groups[2].Value, @"public const int (\w+) = (\d+);")
                    .ToDictionary(c => c.Groups[1].Value, c => c.Groups[2].Value));
            var failures = new List<string>();
            var drawables = new HashSet<string>();
            foreach (var file in SourceFiles(app))
            {
                var code = File.ReadAllText(file);
                foreach (Match m in Regex.Matches(code, @"Resource\.(Layout|Id|Drawable)\.(\w+)"))
                {
                    if (!declared[m.Groups[1].Value].ContainsKey(m.Groups[2].Value))
                        failures.Add($"{Path.GetFileName(file)}: Resource.{m.Value.Substring(9)} not in Resource.Designer.cs");
                    if (m.Groups[1].Value == "Drawable") drawables.Add(m.Groups[2].Value);
                }
                // StationMap names drawables by their number.
                foreach (Match m in Regex.Matches(code, @"\b21308\d{5}\b"))
                {
                    var name = declared["Drawable"].FirstOrDefault(d => d.Value == m.Value).Key;
                    if (name == null) failures.Add($"{Path.GetFileName(file)}: drawable number {m.Value} not in Resource.Designer.cs");
                    else drawables.Add(name);
                }
            }
            foreach (var name in drawables)
                if (!File.Exists(Path.Combine(app, "Resources", "drawable", name + ".png")) && !File.Exists(Path.Combine(app, "Resources", "drawable", name + ".xml")))
                    failures.Add($"drawable {name} has no file");
            Assert.True(failures.Count == 0, string.Join(Environment.NewLine, failures.Distinct()));
        }
    }
}
