namespace cyneVex.Tools.SlideShow.Model
{
    /// <summary>
    /// A path on the selected list or the play list.
    /// </summary>
    public class FileSystemObject
    {
        public string Path { get; set; }
    }

    /// <summary>
    /// A single picture file, played as it is.
    /// </summary>
    public class File : FileSystemObject
    {
    }

    /// <summary>
    /// A folder, searched with its subfolders for pictures.
    /// </summary>
    public class Directory : FileSystemObject
    {
    }
}
