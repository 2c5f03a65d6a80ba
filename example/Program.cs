using System;
using System.Windows;
using System.Windows.Controls;
using ControlForDragPanel;

namespace Example
{
    // A host window that places a DragPanel; the panel puts itself at the top right.
    public static class Program
    {
        [STAThread]
        public static void Main()
        {
            var panel = new DragPanel { Content = new TextBlock { Text = "Click the header to hide or show this panel." } };
            var grid = new Grid();
            grid.Children.Add(panel);
            new Application().Run(new Window { Content = grid });
        }
    }
}
