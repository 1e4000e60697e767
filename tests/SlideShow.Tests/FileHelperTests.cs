/*
 * Checks TraverseDirectories against a temporary folder tree that the constructor builds and
 * Dispose deletes with everything in it. xUnit makes a new instance for each test, so each test
 * gets its own random root.
 */
using cyneVex.Tools.SlideShow.Helper;
using cyneVex.Tools.SlideShow.Model.Collection;
using cyneVex.Tools.SlideShow.Properties;
using System;
using System.Collections;
using System.IO;
using System.Linq;
using Xunit;

namespace cyneVex.Tools.SlideShow.Tests
{
    public class FileHelperTests : IDisposable
    {
        private readonly string root = Path.Combine(Path.GetTempPath(), Path.GetRandomFileName());

        public FileHelperTests()
        {
            // CreateDirectory also makes every missing parent, so root, sub and deeper come from
            // one call.
            Directory.CreateDirectory(Path.Combine(root, "sub", "deeper"));
        }

        public void Dispose()
        {
            Directory.Delete(root, true);
        }

        private string Write(string relativePath, int size)
        {
            string path = Path.Combine(root, relativePath);
            // The bytes are all zero; only the length matters, because the search reads
            // FileInfo.Length and never opens the files.
            File.WriteAllBytes(path, new byte[size]);
            return path;
        }

        /// <summary>
        /// Searches as LoadImageList does, with the default settings' extensions and minimum size.
        /// </summary>
        [Fact]
        public void SearchTakesMatchingExtensionsOfTheMinimumSizeInAllSubfolders()
        {
            Settings settings = new Settings();
            Write("a.jpg", settings.MinPictureSize);
            // One byte over the minimum and two levels deep, with an upper-case extension, so it
            // checks both the recursion and the case-insensitive match.
            Write(Path.Combine("sub", "deeper", "b.JPG"), settings.MinPictureSize + 1);
            Write(Path.Combine("sub", "c.png"), settings.MinPictureSize);
            // One byte under the minimum, so it is left out.
            Write(Path.Combine("sub", "small.png"), settings.MinPictureSize - 1);
            Write("notes.txt", settings.MinPictureSize);
            // A file named jpg has an empty Extension, so the entry .jpg does not match it.
            Write("jpg", settings.MinPictureSize);

            FileCollection found = new FileCollection();
            // The StringCollection is copied through an ArrayList into the string[] that
            // TraverseDirectories takes.
            string[] allowedExts = new ArrayList(settings.SearchFileExtensions).ToArray(typeof(string)) as string[];
            FileHelper.TraverseDirectories(root, true, found, settings.MinPictureSize, allowedExts);

            // The order of finding depends on the file system, so the names are sorted before the
            // comparison.
            Assert.Equal(new[] { "a.jpg", "b.JPG", "c.png" }, found.Select(x => Path.GetFileName(x.Path)).OrderBy(x => x));
        }

        [Fact]
        public void SearchPassesOverPathsThatAreNoReadableFolder()
        {
            string file = Write("a.jpg", 100);
            FileCollection found = new FileCollection();

            // Neither path is a folder that can be listed; the exception this raises is caught
            // inside TraverseDirectories, so nothing is added and the test does not throw.
            FileHelper.TraverseDirectories(Path.Combine(root, "missing"), true, found, 0, new[] { ".jpg" });
            FileHelper.TraverseDirectories(file, true, found, 0, new[] { ".jpg" });

            Assert.Empty(found);
        }
    }
}
