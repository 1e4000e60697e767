using System.Windows;
using System.Windows.Media;
using System.Windows.Media.Animation;
using cyneVex.Tools.SlideShow.ViewModel;

namespace cyneVex.Tools.SlideShow.View.Control
{
  /// <summary>
  /// Interaction logic for SingleImageControl.xaml
  /// </summary>
  public partial class SingleImageControl : ViewerControlBase
  {
    private Storyboard currentStoryboard;

    public SingleImageControl()
    {
      InitializeComponent();
    }

    private void ViewerControl_Loaded(object sender, RoutedEventArgs e)
    {
      ViewModelLocator.MainStatic.AfterChangeCurrentViewerImage += MainStatic_AfterChangeCurrentViewerImage;

      // The picture shown before this control was loaded gets its storyboard too.
      ViewModelLocator.MainStatic.OnChangeCurrentViewerImage(MainStatic_AfterChangeCurrentViewerImage);
    }

    private void ViewerControl_Unloaded(object sender, RoutedEventArgs e)
    {
      ViewModelLocator.MainStatic.AfterChangeCurrentViewerImage -= MainStatic_AfterChangeCurrentViewerImage;
    }

    /// <summary>
    /// Starts the storyboard that RandomNumber picks. The simple modes set RandomNumber to 100, which
    /// names no storyboard, so the picture stands still.
    /// </summary>
    private void MainStatic_AfterChangeCurrentViewerImage(MainViewModel sender, ImageSource imageSource)
    {
      if (currentStoryboard != null)
      {
        currentStoryboard.Remove(this);
      }

      currentStoryboard = TryFindResource("Animation" + sender.RandomNumber) as Storyboard;
      if (currentStoryboard != null)
      {
        currentStoryboard.SpeedRatio = sender.StoryboardSpeedRatio;
        currentStoryboard.Begin(this, true);
      }
    }
  }
}
