/*
 * Reads Generic.xaml as plain XML, without loading WPF, and checks that the default style holds
 * what the panel needs. The static fields load the file once and find its single ControlTemplate,
 * and Part looks up template elements by x:Name. One test checks that the style targets DragPanel
 * and shows the title and content; the other checks the named grids, icons and storyboards.
 */
using System.Linq;
using System.Xml.Linq;
using Xunit;

namespace ControlForDragPanel.Tests
{
    // WPF does not load here, so the default style is read as XML: each job needs these parts.
    public class GenericStyleTests
    {
        static readonly XNamespace P = "http://schemas.microsoft.com/winfx/2006/xaml/presentation";
        static readonly XNamespace X = "http://schemas.microsoft.com/winfx/2006/xaml";
        static readonly XDocument Generic = XDocument.Load("Generic.xaml");
        /// <summary>
        /// Single throws unless the file holds exactly one ControlTemplate, which fails every test.
        /// </summary>
        static readonly XElement Template = Generic.Descendants(P + "ControlTemplate").Single();

        /// <summary>
        /// Fails when a name is missing or used twice in the template.
        /// </summary>
        static XElement Part(string name) =>
            Template.Descendants().Single(e => (string)e.Attribute(X + "Name") == name);

        [Fact]
        public void ShowThePanel_StyleTargetsDragPanelAndShowsTitleAndContent()
        {
            var style = Generic.Root.Element(P + "Style");
            Assert.Equal("local:DragPanel", (string)style.Attribute("TargetType"));
            // The prefix must map to the control's namespace, or the TargetType string could name
            // another type.
            Assert.Equal("clr-namespace:ControlForDragPanel", (string)Generic.Root.Attribute(XNamespace.Xmlns + "local"));
            Assert.Contains(Template.Descendants(), e => (string)e.Attribute("Text") == "{TemplateBinding Title}");
            Assert.Single(Template.Descendants(P + "ContentPresenter"));
        }

        [Fact]
        public void HideAndShow_TemplateSuppliesEveryPartTheClickUses()
        {
            Assert.Equal(P + "Grid", Part("Root").Name);
            Assert.Equal(P + "Grid", Part("ExpandPart").Name);
            // Of the two icons, only ExpandOpen starts collapsed.
            Assert.Equal("Collapsed", (string)Part("ExpandOpen").Attribute("Visibility"));
            Assert.NotEqual("Collapsed", (string)Part("ExpandClose").Attribute("Visibility"));
            var storyboards = Part("Root").Element(P + "Grid.Resources").Elements(P + "Storyboard");
            Assert.Equal(new[] { "HidingStoryBoard", "ShowingStoryBoard" },
                storyboards.Select(s => (string)s.Attribute(X + "Key")).OrderBy(k => k));
            // Part is called only for its check that each storyboard target exists exactly once.
            foreach (var target in storyboards.Descendants().Select(e => (string)e.Attribute("Storyboard.TargetName")).Where(t => t != null))
                Part(target);
        }
    }
}
