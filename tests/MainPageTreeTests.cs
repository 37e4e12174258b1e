/*
 * Checks that MainPage's tree binds to the expected hierarchy by reading its XAML as plain XML
 * rather than rendering it. The test finds the element named Tree and resolves its ItemsSource and
 * ItemTemplate static-resource keys to page resources. It then pulls the children and header
 * binding paths out of the template and creates the data-source type named by the resource
 * element. Finally it walks that object by reflection along those paths, recording one
 * path-and-count string per node for the assertions.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.IO;
using System.Linq;
using System.Text.RegularExpressions;
using System.Xml.Linq;
using Xunit;

namespace TreeViewBindHierrarchy.Tests
{
    public class MainPageTreeTests
    {
        private static readonly XNamespace Xaml = "http://schemas.microsoft.com/winfx/2006/xaml";

        // Binds as MainPage's XAML does: the resource named by the tree's ItemsSource, walked with
        // the paths of the resource named by its ItemTemplate.
        [Fact]
        public void TreeShowsTheLeaguesDivisionsAndTeamsOfTheDataSource()
        {
            XElement page = XElement.Load(Path.Combine(AppContext.BaseDirectory, "MainPage.xaml"));
            XElement tree = page.Descendants().Single(e => (string)e.Attribute(Xaml + "Name") == "Tree");
            XElement source = Resource(page, tree, "ItemsSource");
            XElement template = Resource(page, tree, "ItemTemplate");
            string childrenPath = Markup("Binding", template.Attribute("ItemsSource"));
            string headerPath = Markup("Binding", template.Descendants().Single(e => e.Name.LocalName == "TextBlock").Attribute("Text"));
            // The CLR type is rebuilt from the resource's XML namespace and local name, e.g.
            // MyViewModelDataSource in clr-namespace:TreeViewBindHierrarchy gives
            // TreeViewBindHierrarchy.MyViewModelDataSource. GetType with true throws if the type
            // is absent, and CreateInstance needs a parameterless constructor.
            string typeName = source.Name.NamespaceName.Replace("clr-namespace:", "") + "." + source.Name.LocalName;
            object items = Activator.CreateInstance(typeof(MyViewModel).Assembly.GetType(typeName, true));

            var nodes = new List<string>();
            Walk((IEnumerable)items, "", childrenPath, headerPath, nodes);

            // 36 is 2 leagues, 6 divisions and 28 teams; top-level entries contain no slash and
            // divisions exactly one.
            Assert.Equal(36, nodes.Count);
            Assert.Equal(new[] { "League A:3", "League B:3" }, nodes.Where(n => !n.Contains('/')));
            Assert.Equal(
                new[]
                {
                    "League A/Division A:5", "League A/Division B:5", "League A/Division C:4",
                    "League B/Division A:5", "League B/Division B:4", "League B/Division C:5",
                },
                nodes.Where(n => n.Count(c => c == '/') == 1));
            Assert.Contains("League B/Division C/Team Epsilon:0", nodes);
        }

        private static XElement Resource(XElement page, XElement tree, string attribute)
        {
            string key = Markup("StaticResource", tree.Attribute(attribute));
            return page.Descendants().Single(e => (string)e.Attribute(Xaml + "Key") == key);
        }

        private static string Markup(string extension, XAttribute attribute)
        {
            Assert.NotNull(attribute);
            // Accepts forms such as {Binding Children} or {Binding Path=Children} and captures the
            // path; any further markup arguments make the match fail.
            Match match = Regex.Match(attribute.Value, @"^\{" + extension + @"\s+(?:Path=)?([\w.]+)\s*\}$");
            Assert.True(match.Success, attribute.Value);
            return match.Groups[1].Value;
        }

        // Adds "path:child count" for every node, in tree order.
        private static void Walk(IEnumerable items, string parentPath, string childrenPath, string headerPath, List<string> nodes)
        {
            foreach (object item in items)
            {
                string path = parentPath + Property(item, headerPath);
                var children = (IEnumerable)Property(item, childrenPath);
                // Cast lets the non-generic IEnumerable be counted. The recursion then adds this
                // node's children right after it, giving pre-order entries such as League
                // B/Division C/Team Epsilon:0.
                nodes.Add(path + ":" + children.Cast<object>().Count());
                Walk(children, path + "/", childrenPath, headerPath, nodes);
            }
        }

        private static object Property(object item, string name)
        {
            var property = item.GetType().GetProperty(name);
            Assert.True(property != null, name + " is not a property of " + item.GetType().Name);
            return property.GetValue(item);
        }
    }
}
