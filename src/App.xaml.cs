/*
 * Carries the slideshow's state across runs. At startup it keeps any command-line arguments for
 * MainWindow, loads the saved list of image folders and files into the shared main view model,
 * counts the launch and applies the saved animation frame rate. At exit it aborts the search
 * thread and writes the current list back to user settings before saving them.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Windows;
using cyneVex.Tools.SlideShow.ViewModel;
using cyneVex.Tools.SlideShow.Model.Collection;
using cyneVex.Tools.SlideShow.Model;
using System.Windows.Media.Animation;

namespace cyneVex.Tools.SlideShow
{
  /// <summary>
  /// Interaction logic for App.xaml
  /// </summary>
  public partial class App : Application
  {
    /// <summary>
    /// Stays null unless at least one argument was passed; MainWindow checks for that before
    /// replacing the path list.
    /// </summary>
    public static string[] Args { get; set; }

    protected override void OnExit(ExitEventArgs e)
    {

      // The background search thread is aborted before settings are written, but only if one was
      // ever set.
      if (ViewModelLocator.MainStatic.SearchThread != null )
      {
        ViewModelLocator.MainStatic.SearchThread.Abort();
      }

      // Save client info.
      if (ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths != null)
      {
        // A fresh collection replaces the saved one, so paths removed during the session are
        // dropped; if the list is null, the previously saved list is kept.
        global::cyneVex.Tools.SlideShow.Properties.Settings.Default.ImageFoldersAndFiles = new System.Collections.Specialized.StringCollection();
        global::cyneVex.Tools.SlideShow.Properties.Settings.Default.ImageFoldersAndFiles.AddRange
        (
            ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Select(x => x.Path).ToArray()
        );
      }

      global::cyneVex.Tools.SlideShow.Properties.Settings.Default.Save();

      base.OnExit(e);
    }

    protected override void OnStartup(StartupEventArgs e)
    {
      // Any exception that reaches the app domain is shown as its full text in a message box.
      AppDomain.CurrentDomain.UnhandledException += new UnhandledExceptionEventHandler(CurrentDomain_UnhandledException);

      // Save arguments passed from the command window.
      if (e.Args.Length > 0)
      {
        Args = e.Args;
      }

      // Add files/folders to ViewModelLocator.
      if (global::cyneVex.Tools.SlideShow.Properties.Settings.Default.ImageFoldersAndFiles != null)
      {
        // A new collection is created before adding, so the saved paths make up the whole starting
        // list.
        ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths = new FileSystemObjectCollection<FileSystemObject>();
        string[] paths = new string[global::cyneVex.Tools.SlideShow.Properties.Settings.Default.ImageFoldersAndFiles.Count];
        global::cyneVex.Tools.SlideShow.Properties.Settings.Default.ImageFoldersAndFiles.CopyTo(paths, 0);
        ViewModelLocator.MainStatic.AddSelectedFileSystemObjectPaths(paths);
      }

      ViewModelLocator.MainStatic.AppSettings.LaunchCount++;

      // Sets the frame rate of animation as specified in user setting.
      Timeline.DesiredFrameRateProperty.OverrideMetadata(
        typeof(Timeline),
        new FrameworkPropertyMetadata { DefaultValue = global::cyneVex.Tools.SlideShow.Properties.Settings.Default.TimelineFrameRate });

      base.OnStartup(e);
    }

    private void CurrentDomain_UnhandledException(object sender, UnhandledExceptionEventArgs e)
    {
      System.Windows.MessageBox.Show(e.ExceptionObject.ToString());
    }
  }
}
