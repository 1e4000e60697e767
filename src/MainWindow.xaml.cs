/*
 * Lets the user build the list of image folders and files for the slideshow and then start it. The
 * list lives on the shared main view model. It falls back to a default folder when empty and is
 * replaced by command-line arguments. It grows through drag-and-drop or a file dialog and shrinks
 * through the Delete key or a button. Playing asks the view model to load the image list, then
 * opens the configured number of ViewerHost windows as one ViewerHosts set, reusing that set while
 * any of its windows is still visible.
 */
using System.Windows;
using System.Linq;
using cyneVex.Tools.SlideShow.Model;
using cyneVex.Tools.SlideShow.ViewModel;
using cyneVex.Tools.SlideShow.Model.Collection;
using System.Windows.Controls;
using System.Collections.Generic;
using cyneVex.Tools.SlideShow.View;
using cyneVex.Tools.SlideShow.View.Control;
using System;

namespace cyneVex.Tools.SlideShow
{
  /// <summary>
  /// Interaction logic for MainWindow.xaml
  /// </summary>
  public partial class MainWindow : Window
  {
    public MainWindow()
    {
      InitializeComponent();

      IntializeView();

      // Fill in path from the comand line.
      if (App.Args != null && App.Args.Length > 0)
      {
        // Command-line paths replace the list entirely rather than adding to it, and each is
        // wrapped as a Directory even if it names a file.
        ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Clear();
        foreach (var path in App.Args)
        {
          ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Add(new Model.Directory() { Path = path });
        }
      }
    }

    private void IntializeView()
    {
      // Fill in path if there are no image folder defined.
      if (ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths == null || ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Count == 0)
      {
        // A null or empty list gets a new collection holding only the public pictures folder, so
        // Play has something to search.
        ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths = new FileSystemObjectCollection<FileSystemObject>();
        ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Add(new Model.Directory() { Path = @"C:\Users\Public\Pictures"});
      }
    }

    private void SelectedPathListBox_Drop(object sender, System.Windows.DragEventArgs e)
    {
      // Drops of anything other than files are ignored.
      if (e.Data.GetDataPresent(System.Windows.DataFormats.FileDrop))
      {
        var paths = e.Data.GetData(System.Windows.DataFormats.FileDrop) as string[];
        ViewModelLocator.MainStatic.AddSelectedFileSystemObjectPaths(paths);
      }
    }

    private void SelectedPathListBox_KeyDown(object sender, System.Windows.Input.KeyEventArgs e)
    {
      if (e.Key == System.Windows.Input.Key.Delete && SelectedPathListBox.SelectedIndex > -1)
      {
        // Selected items are copied into an array first, because removing from the bound
        // collection also changes SelectedItems and would break a loop over it.
        var selectedPath = new FileSystemObject[SelectedPathListBox.SelectedItems.Count];
        SelectedPathListBox.SelectedItems.CopyTo(selectedPath, 0);
        foreach (var path in selectedPath)
        {
          ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Remove(path);
        }
      }
    }

    private void PlaySlideShowButton_Click(object sender, RoutedEventArgs e)
    {
      PlaySlideShow();
    }

    private void PlaySlideShow()
    {
      // A new set of hosts is built when none exist or none is visible; hidden hosts from an
      // earlier run are replaced, not reused.
      if (ViewModelLocator.MainStatic.ViewerWindows == null ||
                 ViewModelLocator.MainStatic.ViewerWindows.Count() == 0 ||
                 !ViewModelLocator.MainStatic.ViewerWindows.IsVisible)
      {
        // Instantiate ViewerWindow if it has not existed already.
        if (ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Count() == 0)
        {
          MessageBox.Show("Please add at least one file/folder to the list.");
          return;
        }

        // Stops here when the view model finds no image that passes the filters.
        if (!ViewModelLocator.MainStatic.LoadImageList())
        {
          MessageBox.Show("Unable to locate images based on the filter information. Please adjust the filter options (i.e. file size) and try again.");
          return;
        }

        ViewModelLocator.MainStatic.ViewerWindows = new ViewerHosts();
        // With NumOfViewerHostWindows at 2, two hosts are created and then shown together.
        for (int i = 0; i < Properties.Settings.Default.NumOfViewerHostWindows; i++)
        {
          ViewModelLocator.MainStatic.ViewerWindows.Add(new ViewerHost());
        }
        ViewModelLocator.MainStatic.ViewerWindows.Show();
      }
      else
        ViewModelLocator.MainStatic.ViewerWindows.Show();
    }

    private void chkFullScreen_Checked(object sender, RoutedEventArgs e)
    {
    }

    private void RestButton_Click(object sender, RoutedEventArgs e)
    {
      // Restores every user setting to its default value.
      Properties.Settings.Default.Reset();
    }

    private void GoToMySite_Click(object sender, RoutedEventArgs e)
    {
      System.Diagnostics.Process.Start(ViewModelLocator.MainStatic.AppSettings.BravotroLamSiteURL);
    }

    private void addPath_Click(object sender, RoutedEventArgs e)
    {
      var OFDextra = "[THIS FOLDER]";
      // The file name is pre-filled with a placeholder and existence checks are off, so accepting
      // the placeholder inside a folder selects that folder.
      Microsoft.Win32.OpenFileDialog OFD = new Microsoft.Win32.OpenFileDialog() { FileName = OFDextra, DefaultExt = "", Filter = "Image files (*.bmp, *.jpg *.png *.gif)|*.bmp;*.jpg;*.png;*.gif|All files (*.*)|*.*", Multiselect = true, CheckFileExists = false, CheckPathExists = false };

      // Show open file dialog box
      var OFD_Results = OFD.ShowDialog();

      // Process open file dialog box results
      if (OFD_Results == true)
      {
        // Open document
        string[] paths = OFD.FileNames;

        if (paths.Length > 0)
        {
          // Selected a folder
          if (System.IO.Path.GetFileName(paths[0]).Contains(OFDextra))
          {
            ViewModelLocator.MainStatic.AddSelectedFileSystemObjectPaths(new string[] { System.IO.Path.GetDirectoryName(paths[0]) });
            return;
          }


          ViewModelLocator.MainStatic.AddSelectedFileSystemObjectPaths(paths);
        }
      }

    }

    private void deletePath_Click(object sender, RoutedEventArgs e)
    {
      if (SelectedPathListBox.SelectedIndex > -1)
      {
        var selectedPath = new FileSystemObject[SelectedPathListBox.SelectedItems.Count];
        SelectedPathListBox.SelectedItems.CopyTo(selectedPath, 0);
        foreach (var path in selectedPath)
        {
          ViewModelLocator.MainStatic.SelectedFileSystemObjectPaths.Remove(path);
        }
      }
    }

    private void Window_Loaded(object sender, RoutedEventArgs e)
    {
      // Starts playing as soon as the window loads when the setting asks for it, using the same
      // checks as the Play button.
      if (Properties.Settings.Default.StartSlideshowOnStartup)
      {
        PlaySlideShow();
      }
    }
  }
}
