/*
 * Base class for slideshow windows that keeps each window in step with user settings. It applies
 * full screen, AvoidScreenSaverAndPower and ViewerStayOnBottom on creation, and reapplies them
 * when a setting changes. It also reports the window's size to the main view model and reveals the
 * cursor and controls on mouse movement. Because it listens to the static settings object, that
 * subscription is dropped when the window closes.
 */
using System;
using System.Text;
using System.Windows;
using cyneVex.Tools.SlideShow.ViewModel;
using cyneVex.Tools.SlideShow.Model;
using System.Windows.Media.Animation;
using System.Windows.Controls;
using cyneVex.Tools.SlideShow.Converters;
using System.Windows.Input;
using cyneVex.Tools.SlideShow.Helper;
using cyneVex.Tools.SlideShow.View.Control;
using System.Windows.Threading;

namespace cyneVex.Tools.SlideShow.View
{
  public abstract class ViewerWindowBase : Window
  {
    #region Constructor

    public ViewerWindowBase()
    {
      Properties.Settings.Default.PropertyChanged += AppSettings_PropertyChanged;
      SizeChanged += Window_SizeChanged;
      MouseDown += Window_MouseDown;
      LocationChanged += Window_LocationChanged;
      KeyDown += Window_KeyDown;
      MouseMove += Window_MouseMove;
      GotFocus += Window_GotFocus;
      Activated += Window_Activated;
      Closed += Window_Closed;

      SetUnInterruptibleWindows();

      // Handle fullscreen related settings.
      HandleFullScreen();
    }
    #endregion

    void AppSettings_PropertyChanged(object sender, System.ComponentModel.PropertyChangedEventArgs e)
    {
      // Any setting change also republishes the window size; that handler ignores its event
      // arguments, so null is passed.
      Window_SizeChanged(sender, null);

      SetUnInterruptibleWindows();

      // Full screen is reapplied only for a FullScreen change, whereas the two steps above run for
      // every property.
      if (e.PropertyName == "FullScreen")
      {
        HandleFullScreen();
      }
    }

    public void HandleFullScreen()
    {
      if (ViewModelLocator.MainStatic.AppSettings.FullScreen)
      {
        this.WindowState = WindowState.Maximized;
      }
      else
      {
        this.WindowState = WindowState.Normal;
      }
    }

    private void SetUnInterruptibleWindows()
    {
      if (Properties.Settings.Default.AvoidScreenSaverAndPower)
      {
        WndProcHelper.SetUnInterruptibleWindow(this);
      }
      else
      {
        WndProcHelper.SetInterruptibleWindow(this);
      }
    }

    /// <summary>
    /// Called after size, location, focus, activation and mouse-down events, so the stay-on-bottom
    /// setting is reapplied after each of them.
    /// </summary>
    private void SetBottomMostWindow()
    {
      if (Properties.Settings.Default.ViewerStayOnBottom)
      {
        this.Focusable = false;
        WndProcHelper.SetBottom(this);
      }
      else
      {
        this.Focusable = true;
      }
    }

    #region Event Handlers

    private void Window_SizeChanged(object sender, SizeChangedEventArgs e)
    {
      ViewModelLocator.MainStatic.DisplayableRealEstateWidth = this.ActualWidth;
      ViewModelLocator.MainStatic.DisplayableRealEstateHeight = this.ActualHeight;
      SetBottomMostWindow();
    }

    private void Window_MouseDown(object sender, MouseButtonEventArgs e)
    {
      SetBottomMostWindow();
    }

    private void Window_LocationChanged(object sender, EventArgs e)
    {
      SetBottomMostWindow();
    }

    private void Window_KeyDown(object sender, KeyEventArgs e)
    {
      // Any key press, whichever key it is, applies what the full-screen converters return for
      // false.
      WindowState = (System.Windows.WindowState)new FullScreenToWindowState().Convert(false, null, null, null);
      WindowStyle = (System.Windows.WindowStyle)new FullScreenToWindowStyle().Convert(false, null, null, null);
    }

    public System.Windows.Threading.DispatcherTimer StayBottomWindowTimer
    {
      get;
      protected set;
    }

    public System.Windows.Threading.DispatcherTimer HideCursorAndControlsTimer
    {
      get;
      protected set;
    }

    private System.Windows.Point PreviousCursorPosition { get; set; }

    private void Window_MouseMove(object sender, MouseEventArgs e)
    {
      Point curPos = e.GetPosition(this);

      // Mouse-move events can repeat at the same point, so only a real change of position reveals
      // the controls and restarts the hide countdown.
      if (curPos != PreviousCursorPosition)
      {
        this.PreviousCursorPosition = curPos;
        this.ShowHideCursorAndControl(true);
        // HideCursorAndControlsTimer is created by the subclass, so it must be set before the
        // first mouse move.
        HideCursorAndControlsTimer.Stop();
        HideCursorAndControlsTimer.Start();
      }
    }

    /// <summary>
    /// Does nothing here; subclasses override it to show or hide their own cursor and controls.
    /// </summary>
    protected virtual void ShowHideCursorAndControl(bool toShow)
    {
    }

    private void Window_GotFocus(object sender, RoutedEventArgs e)
    {
      SetBottomMostWindow();
    }

    private void Window_Activated(object sender, EventArgs e)
    {
      SetBottomMostWindow();
    }

    private void Window_Closed(object sender, EventArgs e)
    {
      // The settings object lives for the whole run, and without this removal it would keep this
      // closed window reachable and keep calling it.
      Properties.Settings.Default.PropertyChanged -= AppSettings_PropertyChanged;
    }
    #endregion
  }
}
