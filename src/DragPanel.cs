/*
 * A content control whose look comes from a template and which the user can hide or show by
 * clicking one part of it. OnApplyTemplate finds the named template parts and takes two
 * storyboards from the resources of the Root grid. Each click then flips a shared showing flag,
 * swaps which of two indicator elements is visible, and starts the matching storyboard. Clicks do
 * nothing until the template has been applied, because that is where the handler is attached.
 */
using System.Windows;
using System.Windows.Controls;
using System.Windows.Ink;
using System.Windows.Input;
using System.Windows.Media.Animation;

// Описание шаблонов элементов управления: http://go.microsoft.com/fwlink/?LinkId=234235

namespace ControlForDragPanel
{
    public class DragPanel : ContentControl
    {
        #region Variables
        public static readonly DependencyProperty TitleProperty =
            DependencyProperty.Register("Title", typeof(string), typeof(DragPanel),
            new PropertyMetadata("Instructions"));

        private Grid expandPart;
        private Grid root;
        private UIElement expandOpen;
        private UIElement expandClose;
        private Storyboard hidingStoryBoard;
        private Storyboard showingStoryBoard;
        /// <summary>
        /// True while the main area is shown. It starts true in the constructor and flips on every
        /// click of the expand part.
        /// </summary>
        private bool isMainRectShowing;
        #endregion

        #region Properties

        public string Title
        {
            get { return (string)GetValue(TitleProperty); }
            set { SetValue(TitleProperty, value); }
        }
        #endregion

        #region Constructor
        public DragPanel()
        {
            // Makes the control use the default style keyed to DragPanel, which provides the
            // template whose parts OnApplyTemplate looks up.
            DefaultStyleKey = typeof(DragPanel);
            this.HorizontalAlignment = System.Windows.HorizontalAlignment.Right;
            this.VerticalAlignment = System.Windows.VerticalAlignment.Top;
            this.Margin = new Thickness(10);
            isMainRectShowing = true;
        }
        #endregion

        #region Override methods
        public override void OnApplyTemplate()
        {
            base.OnApplyTemplate();
            expandPart = GetTemplateChild("ExpandPart") as Grid;
            root = GetTemplateChild("Root") as Grid;
            expandOpen = GetTemplateChild("ExpandOpen") as UIElement;
            expandClose = GetTemplateChild("ExpandClose") as UIElement;
            // The template must contain a Grid named Root that holds both storyboard resources,
            // because root is used here without a null check.
            hidingStoryBoard = root.Resources["HidingStoryBoard"] as Storyboard;
            showingStoryBoard = root.Resources["ShowingStoryBoard"] as Storyboard;
            
            // If the template has no ExpandPart grid, the handler is never attached and the panel
            // cannot be toggled.
            if(expandPart != null)
            {
                expandPart.MouseLeftButtonDown += new MouseButtonEventHandler(HideShowRect_MouseLeftButtonDown);
            }
        }
        
        #endregion

        #region Event Handlers

        private void HideShowRect_MouseLeftButtonDown(object sender, MouseButtonEventArgs e)
        {
            // The first click runs with the flag true: it sets the flag false, shows ExpandOpen,
            // collapses ExpandClose and starts the hiding storyboard. The next click reverses each
            // of these steps.
            if (isMainRectShowing)
            {
                isMainRectShowing = false;
                expandOpen.Visibility = Visibility.Visible;
                expandClose.Visibility = Visibility.Collapsed;
                hidingStoryBoard.Begin();
            }
            else
            {
                isMainRectShowing = true;
                expandOpen.Visibility = Visibility.Collapsed;
                expandClose.Visibility = Visibility.Visible;
                showingStoryBoard.Begin();
            }
            
        }
        #endregion
    }
}
