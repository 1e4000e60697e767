using System.Windows.Controls;

namespace cyneVex.Tools.SlideShow.View.Control
{
  /// <summary>
  /// The base of the controls that a viewer window shows its pictures in.
  /// </summary>
  public class ViewerControlBase : UserControl
  {
  }
}
