/*
 * Shows the slideshow in a window that follows the shared main view model. It subscribes to the
 * view model's events on creation and adds a SingleImageControl once loaded. On close it removes
 * itself from the viewer set and unsubscribes. A timer created when the window loads hides the
 * cursor and window buttons after a set number of seconds. Each navigation or sizing button
 * restarts that countdown before acting, and the base class restarts it on mouse movement.
 */
using System.Windows;
using System.Windows.Media;
using cyneVex.Tools.SlideShow.ViewModel;
using cyneVex.Tools.SlideShow.View.Control;
using System.Windows.Controls;
using cyneVex.Tools.SlideShow.Helper;
using System.Windows.Interop;
using System;
using System.Windows.Input;
using System.Windows.Threading;
using cyneVex.Tools.SlideShow.Model;

namespace cyneVex.Tools.SlideShow.View
{
  /// <summary>
  /// Interaction logic for ViewerHost.xaml
  /// </summary>
  public partial class ViewerHost : ViewerWindowBase
  {
    /// <summary>
    /// Raised on every show or hide of the cursor and buttons, carrying the same flag, not only
    /// when the timer fires.
    /// </summary>
    public event HideCursorAndControlsTimerTickHandler HideCursorAndControlsTimerTicked;

    public ViewerHost()
    {
      InitializeComponent();

      // The handlers added here are removed in ViewerWindowBase_Closed, since the view model
      // outlives the window.
      ViewModelLocator.MainStatic.SlideshowFinished += MainStatic_SlideshowFinished;
      ViewModelLocator.MainStatic.BeforeChangeCurrentViewerImage += MainStatic_BeforeChangeCurrentViewerImage;
      this.Loaded += ViewerWindow_Loaded;
    }

    private void ViewerWindow_Loaded(object sender, RoutedEventArgs e)
    {
      MainViewerControl.Children.Add(new Control.SingleImageControl());
    }

    private void MainStatic_SlideshowFinished(object sender, EventArgs e)
    {
      this.Background = null;
      SlideshowFinishedTextMsg.Visibility = Visibility.Visible;
    }

    private void MainStatic_BeforeChangeCurrentViewerImage(MainViewModel sender, ImageSource imageSource)
    {

    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // The button click handlers and the base class's mouse handler use this timer, so it must
      // exist before they run.
      HideCursorAndControlsTimer = new DispatcherTimer();
      HideCursorAndControlsTimer.Interval = TimeSpan.FromSeconds(Properties.Settings.Default.AutoHideCursorAndControlsInSecs);

      // A DispatcherTimer keeps ticking until stopped, so the hide is repeated every interval
      // while the pointer stays still.
      HideCursorAndControlsTimer.Tick += (p, o) => { this.ShowHideCursorAndControl(false); };

      HideCursorAndControlsTimer.Start();

    }

    private void ForwardButton_Click(object sender, System.Windows.RoutedEventArgs e)
    {
      // Stopping and then starting again resets the countdown, giving the controls a full interval
      // before they hide.
      HideCursorAndControlsTimer.Stop();
      HideCursorAndControlsTimer.Start();

      ViewModelLocator.MainStatic.AdvanceToNextImage();
    }

    private void CloseButton_Click(object sender, RoutedEventArgs e)
    {
      this.Close();
    }

    private void MinButton_Click(object sender, RoutedEventArgs e)
    {
      HideCursorAndControlsTimer.Stop();
      HideCursorAndControlsTimer.Start();

      ViewModelLocator.MainStatic.AppSettings.FullScreen = false;
    }

    private void MaxButton_Click(object sender, RoutedEventArgs e)
    {
      HideCursorAndControlsTimer.Stop();
      HideCursorAndControlsTimer.Start();

      ViewModelLocator.MainStatic.AppSettings.FullScreen = true;
    }

    private void BackwardButton_Click(object sender, RoutedEventArgs e)
    {
      HideCursorAndControlsTimer.Stop();
      HideCursorAndControlsTimer.Start();

      ViewModelLocator.MainStatic.BackToPreviousImage();
    }

    protected override void ShowHideCursorAndControl(bool toShow)
    {
      // Hiding collapses the buttons rather than just making them invisible, so they take up no
      // layout space.
      this.Cursor = toShow ? System.Windows.Input.Cursors.Arrow : System.Windows.Input.Cursors.None;
      CloseButton.Visibility = (toShow) ? Visibility.Visible : Visibility.Collapsed;
      MinButton.Visibility = (toShow) ? Visibility.Visible : Visibility.Collapsed;
      MaxButton.Visibility = (toShow) ? Visibility.Visible : Visibility.Collapsed;

      if (HideCursorAndControlsTimerTicked != null)
        HideCursorAndControlsTimerTicked(this, toShow);
    }

    private void ViewerWindowBase_Closed(object sender, EventArgs e)
    {
      // A closed window can't be shown again, so it leaves the set and lets go of the shared view
      // model's events and of its own timer.
      ViewModelLocator.MainStatic.ViewerWindows.Remove(this);
      ViewModelLocator.MainStatic.SlideshowFinished -= MainStatic_SlideshowFinished;
      ViewModelLocator.MainStatic.BeforeChangeCurrentViewerImage -= MainStatic_BeforeChangeCurrentViewerImage;
      HideCursorAndControlsTimer.Stop();

      // The view model is reset only when a search thread has been set.
      if (ViewModelLocator.MainStatic.SearchThread != null)
      {
        ViewModelLocator.MainStatic.ResetState();
      }
    }

    public delegate void HideCursorAndControlsTimerTickHandler(object sender, bool toShow);
  }
}
