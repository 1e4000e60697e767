/*
 * Groups the viewer windows so they can be shown together and queried as one; IsVisible is true if
 * any host is visible and false when the set is empty.
 */
using System.Collections.Generic;

namespace cyneVex.Tools.SlideShow.View
{
  public class ViewerHosts : List<ViewerHost>
  {
    public void Show()
    {
      foreach (var viewerHost in this)
      {
        viewerHost.Show();
      }
    }

    public bool IsVisible
    {
      get
      {
        bool result = false;
        foreach (var viewerHost in this)
        {
          result |= viewerHost.IsVisible;
        }
        return result;
      }
    }
  }
}
