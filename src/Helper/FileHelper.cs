using cyneVex.Tools.SlideShow.Model.Collection;
using System;
using System.IO;
using System.Windows.Media;
using System.Windows.Media.Imaging;

namespace cyneVex.Tools.SlideShow.Helper
{
    public static class FileHelper
    {
        /// <summary>
        /// Loads a picture whole, so the file is closed again at once. Returns null when the file
        /// can't be read as a picture.
        /// </summary>
        public static ImageSource GetImageSource(string path)
        {
            try
            {
                BitmapImage image = new BitmapImage();
                using (FileStream stream = new FileStream(path, FileMode.Open, FileAccess.Read))
                {
                    image.BeginInit();
                    image.CacheOption = BitmapCacheOption.OnLoad;
                    image.StreamSource = stream;
                    image.EndInit();
                }
                image.Freeze();
                return image;
            }
            catch (Exception)
            {
                return null;
            }
        }

        /// <summary>
        /// Adds each file under path whose extension is one of extensions and whose size is at least
        /// minFileSize bytes to files as it is found. Folders that can't be read are passed over.
        /// </summary>
        public static void TraverseDirectories(string path, bool recursive, FileCollection files, long minFileSize, string[] extensions)
        {
            try
            {
                DirectoryInfo directory = new DirectoryInfo(path);
                foreach (FileInfo file in directory.GetFiles())
                {
                    if (file.Length >= minFileSize && Array.Exists(extensions, x => string.Equals(x, file.Extension, StringComparison.OrdinalIgnoreCase)))
                    {
                        // The UI thread reads and empties the list while the search adds to it.
                        lock (files)
                            files.Add(new Model.File() { Path = file.FullName });
                    }
                }

                if (recursive)
                {
                    foreach (DirectoryInfo subdirectory in directory.GetDirectories())
                    {
                        TraverseDirectories(subdirectory.FullName, true, files, minFileSize, extensions);
                    }
                }
            }
            catch (UnauthorizedAccessException)
            {
            }
            catch (IOException)
            {
            }
        }
    }
}
