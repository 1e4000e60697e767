using System.Windows;
using System.Windows.Controls;

namespace cyneVex.Tools.SlideShow.View.Control
{
  /// <summary>
  /// Interaction logic for MultiImagesControl.xaml
  /// </summary>
  public partial class MultiImagesControl : ViewerControlBase
  {
    /// <summary>
    /// The class adds no logic beyond loading its XAML.
    /// </summary>
    public MultiImagesControl()
    {
      InitializeComponent();
    }
  }
}
