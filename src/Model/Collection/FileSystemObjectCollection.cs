using System.Collections.ObjectModel;

namespace cyneVex.Tools.SlideShow.Model.Collection
{
    /// <summary>
    /// An observable list of paths; the main window's list is bound to it.
    /// </summary>
    public class FileSystemObjectCollection<T> : ObservableCollection<T> where T : FileSystemObject
    {
    }

    /// <summary>
    /// The play list: the picture files still to be shown.
    /// </summary>
    public class FileCollection : FileSystemObjectCollection<File>
    {
    }
}
