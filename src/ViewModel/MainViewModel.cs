using cyneVex.Tools.SlideShow.Helper;
using cyneVex.Tools.SlideShow.Model;
using cyneVex.Tools.SlideShow.Model.Collection;
using cyneVex.Tools.SlideShow.Properties;
using cyneVex.Tools.SlideShow.View;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Threading;
using System.Windows.Media;
using System.Windows.Threading;

namespace cyneVex.Tools.SlideShow.ViewModel
{
    public class MainViewModel : BaseVM
    {
        # region Data Members
        private ImageSource currentViewerImage;
        private ImageSource currentBackgroundImage;

        public string CurrentViewerImagePath;

        public string CurrentBackgroundImagePath;
              
        private int randomNumber;
        private DispatcherTimer viewerImageUpdateTimer;
        
        #endregion

        #region Delegates
        public delegate void ChangeCurrentViewerImageEventHandler(MainViewModel sender, ImageSource imageSource);
        #endregion

        #region Events
        public event ChangeCurrentViewerImageEventHandler BeforeChangeCurrentViewerImage;
        public event ChangeCurrentViewerImageEventHandler AfterChangeCurrentViewerImage;

        public event EventHandler SlideshowStarted;
        public event EventHandler SlideshowFinished;
        #endregion

        #region Ctor
        public MainViewModel()
        {
            Settings.Default.PropertyChanged += Settings_PropertyChanged;
            RandomStoryboardGenerator = new Random();
            // Seeded with the launch count so random image order changes between launches but can
            // be repeated for the same count.
            RandomImageGenerator = new Random(AppSettings.LaunchCount);

            ViewerImageUpdateTimer = new DispatcherTimer();
            // TotalInterval is read in whole seconds. The timer starts at once but does nothing
            // visible until the play list has files.
            ViewerImageUpdateTimer.Interval = new TimeSpan(0,0,0, Settings.Default.TotalInterval);
            ViewerImageUpdateTimer.Tick += ViewerImageUpdateTimer_Tick;
            ViewerImageUpdateTimer.Start();          

            AvailableMinFileSizes = new List<SizeSelection>();
            AvailableMinFileSizes.Add(new SizeSelection(0, "None"));
            AvailableMinFileSizes.Add(new SizeSelection(10000, "10 kB"));
            AvailableMinFileSizes.Add(new SizeSelection(50000, "50 kB"));
            AvailableMinFileSizes.Add(new SizeSelection(100000, "100 kB"));
            AvailableMinFileSizes.Add(new SizeSelection(200000, "200 kB"));
            AvailableMinFileSizes.Add(new SizeSelection(500000, "500 kB"));
            AvailableMinFileSizes.Add(new SizeSelection(800000, "800 kB"));

            AvailableMinFileSizes.Add(new SizeSelection(1000000, "1 MB"));
            AvailableMinFileSizes.Add(new SizeSelection(1500000, "1.5 MB"));
            AvailableMinFileSizes.Add(new SizeSelection(2000000, "2 MB"));
            AvailableMinFileSizes.Add(new SizeSelection(3000000, "3 MB"));
            AvailableMinFileSizes.Add(new SizeSelection(4000000, "4 MB"));
            AvailableMinFileSizes.Add(new SizeSelection(6000000, "6 MB"));
            AvailableMinFileSizes.Add(new SizeSelection(8000000, "8 MB"));
            AvailableMinFileSizes.Add(new SizeSelection(10000000, "10 MB"));

            AvailableKBSpeeds = new List<SpeedSelection>();
            AvailableKBSpeeds.Add(new SpeedSelection(1, "1 second"));
            AvailableKBSpeeds.Add(new SpeedSelection(2, "2 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(3, "3 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(4, "4 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(5, "5 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(7, "7 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(10, "10 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(15, "15 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(20, "20 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(25, "25 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(30, "30 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(35, "35 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(40, "40 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(45, "45 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(50, "50 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(55, "55 seconds"));
            AvailableKBSpeeds.Add(new SpeedSelection(60, "1 minute"));
            AvailableKBSpeeds.Add(new SpeedSelection(90, "1.5 minutes"));
            AvailableKBSpeeds.Add(new SpeedSelection(120, "2 minutes"));
            AvailableKBSpeeds.Add(new SpeedSelection(180, "3 minutes"));
            AvailableKBSpeeds.Add(new SpeedSelection(300, "5 minutes"));
            AvailableKBSpeeds.Add(new SpeedSelection(600, "10 minutes"));

            AvailableSlideshowSelections = new List<SlideshowSelection>();
            AvailableSlideshowSelections.Add(new SlideshowSelection(SlideshowMode.PanAndZoom, "Pan & Zoom"));
            AvailableSlideshowSelections.Add(new SlideshowSelection(SlideshowMode.SimpleFitted, "Simple Fitted"));
            AvailableSlideshowSelections.Add(new SlideshowSelection(SlideshowMode.SimpleFilled, "Simple Filled"));
        }
        #endregion

        #region Methods
        /// <summary>
        /// Stop Slideshow and restore to a Null state. Calling LoadImageList afterwards will
        /// restart the slideshow.
        /// </summary>
        public void ResetState()
        {
            //Stop loading image paths if the load is in-progress
            SearchThread.Abort();

            lock (FilePlayList)
                FilePlayList.Clear();

            CurrentViewerImage = null;
            CurrentBackgroundImage = null;

            SequentialPlayCount = 0;
        }
        #endregion

        #region Properties
        public ImageSource CurrentViewerImage
        {
            get
            {
                return currentViewerImage;
            }
            set
            {
                currentViewerImage = value;
                OnPropertyChanged("CurrentViewerImage");
            }
        }

        public ImageSource CurrentBackgroundImage
        {
            get
            {
                return currentBackgroundImage;
            }
            set
            {
                currentBackgroundImage = value;
                OnPropertyChanged("CurrentBackgroundImage");
            }
        }

        public DispatcherTimer ViewerImageUpdateTimer
        {
            get
            {
                return viewerImageUpdateTimer;
            }

            private set
            {
                viewerImageUpdateTimer = value;
            }
        }

        public int RandomNumber
        {
            get
            {
                return randomNumber;
            }

            set
            {
                randomNumber = value;
                OnPropertyChanged("RandomNumber");
            }
        }
        #endregion

        #region File Collections
        /// <summary>
        /// A collection of non-Directory files to play
        /// </summary>
        private FileCollection filePlayList;

        /// <summary>
        /// The FilePlayList collection contains a cached collection of paths
        /// to image files. The collection will be repopulated using the SelectedFileSystemObjectPaths member when needed.
        /// </summary>
        public FileCollection FilePlayList
        {
            get
            {
                return filePlayList;
            }
            set
            {
                filePlayList = value;
                OnPropertyChanged("FilePlayList");
            }
        }

        /// <summary>
        /// A collection of paths selected by the user. This collection may contain both directory paths and file paths
        /// that will eventually be used to populate the FilePlayList property. The FilePlayList property holds only
        /// the file paths of the files within the directories in this collection. The files in the FilePlayList
        /// will all be traversed before repopulating the play list. 
        /// </summary>
        private FileSystemObjectCollection<FileSystemObject> selectedFileSystemObjectPaths;
        public FileSystemObjectCollection<FileSystemObject> SelectedFileSystemObjectPaths
        {
            get
            {
                return selectedFileSystemObjectPaths;
            }
            set
            {
                selectedFileSystemObjectPaths = value;
                // A handler is added each time the collection is set and is never removed. Any
                // change to the selection empties the cached play list and restarts sequential
                // play.
                SelectedFileSystemObjectPaths.CollectionChanged += (e, o) =>
                {
                    if (FilePlayList != null)
                    {
                        lock (FilePlayList)
                            FilePlayList.Clear();
                        SequentialPlayCount = 0;
                    }
                };
                OnPropertyChanged("SelectedFileSystemObjectPaths");
            }
        }

        private double displayableRealEstateWidth;
        public double DisplayableRealEstateWidth
        {
            get
            {
                return displayableRealEstateWidth;
            }
            set
            {
                displayableRealEstateWidth = value;
            }
        }

        private double displayableRealEstateHeight;
        public double DisplayableRealEstateHeight
        {
            get
            {
                return displayableRealEstateHeight;
            }
            set
            {
                displayableRealEstateHeight = value;
            }
        }

        private int sequentialPlayCount;
        public int SequentialPlayCount
        {
            get
            {
                return sequentialPlayCount;
            }
            set
            {
                sequentialPlayCount = value;
            }
        }

        public double StoryboardSpeedRatio
        {
            get //anything below 1 is faster. Animation speed is formatted in ms.
            {
                // Example: interval 10 and speed 20 give 0.5, so the animation runs at half speed.
                // A KBAnimationSpeed of 0 yields infinity instead of an exception because the
                // division is done in double.
                return (double)AppSettings.KBAnimationInterval/ AppSettings.KBAnimationSpeed;
            }
        }

        #endregion

        #region User setting properties ------------------------------------------
        /// <summary>
        /// Any changes to user settings should be handled here. This is of an observable module-level
        /// singleton.
        /// </summary>
        public Settings AppSettings
        {
            get
            {
                return Settings.Default;
            }
        }

        /// <summary>
        /// Saves user modifiable settings
        /// </summary>
        /// <param name="sender"></param>
        /// <param name="e"></param>
        void Settings_PropertyChanged(object sender, PropertyChangedEventArgs e)
        {
            // Every settings change is saved at once, including the ones not handled below.
            Settings.Default.Save();
            switch (e.PropertyName)
            {
                // The tick interval is built from TotalInterval in whole seconds, so it has to be
                // rebuilt when either of its inputs changes.
                case "BackgroundImageDelay":
                    ViewerImageUpdateTimer.Interval = new TimeSpan(0,0,0, Settings.Default.TotalInterval);
                    break;
                case "IsRandomSlideShow":
                    SequentialPlayCount = 0;
                    break;
                // A new size filter makes the cached list stale. Only the state is reset here;
                // playback starts again on the next LoadImageList.
                case "MinPictureSize":
                    if (FilePlayList != null)
                    {
                        ResetState();
                    }
                    break;
                case "KBAnimationSpeed":
                    ViewerImageUpdateTimer.Interval = new TimeSpan(0, 0, 0, Settings.Default.TotalInterval);

                    OnPropertyChanged("StoryboardSpeedRatio");
                    break;
                case "SelectedSlideshowMode":
                    OnPropertyChanged("MainViewerStretchMode");
                    break;
            }
           
        }

        /// <summary>
        /// Shows the next images each time the timer elapses.
        /// </summary>
        private void ViewerImageUpdateTimer_Tick(object sender, EventArgs e)
        {
            UpdateUIImages();
        }
        #endregion

        #region App Window Properties
        /// <summary>
        /// The ViewerHost windows of the current slideshow. MainWindow populates this collection
        /// when Play opens the viewers.
        /// </summary>
        public ViewerHosts ViewerWindows { get; set; }
        #endregion

        # region Processing methods - Images are processed and added to the FilePlayList
        /// <summary>
        /// The routine run by SearchThread. It populates the FilePlayList from the selected paths.
        /// </summary>
        private ThreadStart ThreadStart { get;set;}

        /// <summary>
        /// The thread that populates the FilePlayList.
        /// </summary>
        public Thread SearchThread { get; private set; }


        /// <summary>
        /// This generator will only be used for controlling when the next storyboard will be played.
        /// </summary>

        private Random RandomStoryboardGenerator { get; set; }

        /// <summary>
        /// This generator will only be used for controlling the next image played
        /// </summary>
        private Random RandomImageGenerator { get; set; }

        /// <summary>
        /// Creates an array containing image paths of unlimited directory depth using the SelectedFileSystemObjectPaths
        /// </summary>
        public bool LoadImageList()
        {
            // Only one search may fill FilePlayList at a time, so any earlier search is aborted
            // before a new one starts.
            if (SearchThread != null)
            {
                SearchThread.Abort();
            }

            // The list is created here on the calling thread as well, so the wait loop below never
            // reads Count on a null list.
            if (FilePlayList == null)
            {
                FilePlayList = new FileCollection();
            }

            // The selection is copied on the calling thread, so the user may change it while the
            // search runs.
            List<FileSystemObject> selectedPaths = new List<FileSystemObject>(SelectedFileSystemObjectPaths);

            //Abortable Patern
            ThreadStart = ()=>
            {
                if (FilePlayList == null)
                {
                    FilePlayList = new FileCollection();
                }

                foreach (FileSystemObject fso in selectedPaths)
                {
                    // Only the exact type Directory is traversed; every other FileSystemObject is
                    // cast to File and added directly, so a selected file skips the extension and
                    // size filters.
                    if (fso.GetType().Equals(typeof(Directory)))
                    {
                        // Copies the extension setting into a plain string array for the helper
                        // call.
                        string[] allowedExts = new ArrayList(AppSettings.SearchFileExtensions).ToArray(typeof(string)) as string[];
                        FileHelper.TraverseDirectories(fso.Path, true, FilePlayList, AppSettings.MinPictureSize, allowedExts);
                    }
                    else
                    {
                        lock (FilePlayList)
                            FilePlayList.Add(fso as File);
                    }
                }
            };

            SearchThread = new Thread(ThreadStart);
            SearchThread.IsBackground = true;
            SearchThread.Priority = ThreadPriority.BelowNormal;
            SearchThread.Start();

            int numWaits = 0;
            // Polls every 100 ms until the search thread has added at least one file, giving up
            // after about 10 seconds (101 waits). The wait blocks the calling thread, so a slow
            // first match in a large tree can freeze the UI for that long.
            while (FilePlayList.Count == 0)
            {
                Thread.Sleep(100);
                if (numWaits > 100) break;
                numWaits++;
            }
            // False means the search found nothing in time; the thread may still be running and
            // add files later, but no slideshow is started from here.
            if (FilePlayList.Count == 0) return false;

            if (SlideshowStarted != null)
                SlideshowStarted.Invoke(this, null);

            UpdateUIImages();

            return true;
        }
        

        /// <summary>
        /// Invokes the given handler with the current viewer image.
        /// </summary>
        /// <param name="eventHandler"></param>
        public void OnChangeCurrentViewerImage(ChangeCurrentViewerImageEventHandler eventHandler)
        {
            if (eventHandler != null)
            {
                eventHandler.Invoke(this, CurrentViewerImage);
            }
        }


        public void AdvanceToNextImage()
        {
            // Stop then Start restarts the interval, so the next automatic change comes a full
            // interval after this manual one. A paused timer stays paused.
            if (ViewerImageUpdateTimer.IsEnabled)
            {
                ViewerImageUpdateTimer.Stop();
                ViewerImageUpdateTimer.Start();
            }
            UpdateUIImages();
        }

        /// <summary>
        /// Does the same as AdvanceToNextImage: played files are removed from the list, so there is
        /// no earlier image to go back to.
        /// </summary>
        public void BackToPreviousImage()
        {
            AdvanceToNextImage();
        }

        public void PauseImageUpateTimer()
        {
            ViewerImageUpdateTimer.IsEnabled = false;
        }

        public void ResumeImageUpateTimer()
        {
            ViewerImageUpdateTimer.IsEnabled = true;
        }

        private void UpdateUIImages()
        {
            if (BeforeChangeCurrentViewerImage != null)
                BeforeChangeCurrentViewerImage(this, CurrentViewerImage);

            if (FilePlayList != null && FilePlayList.Count > 0)
            {
                #region Pan and Zoom Workaround
                // Picks a storyboard number from 1 to NumOfAnimation inclusive; the upper bound of
                // Random.Next is exclusive, hence the +1.
                RandomNumber = RandomStoryboardGenerator.Next(1, Settings.Default.NumOfAnimation+1);

                SlideshowMode mode = (SlideshowMode)ViewModelLocator.MainStatic.AppSettings.SelectedSlideshowMode;
                switch (mode)
                {
                    case SlideshowMode.SimpleFitted:
                    case SlideshowMode.SimpleFilled:
                        // 100 is set for the simple modes instead of a storyboard number.
                        RandomNumber = 100;
                        break;
                }
                #endregion

                string currentFilePath = "";
                // The search thread may still be adding files, so each pick and its removal hold
                // the play list's lock.
                lock (FilePlayList)
                    CurrentViewerImage = GetBestFitImage(out currentFilePath);
                CurrentViewerImagePath = currentFilePath;

                // The background is drawn after the main image, so with removal on, each tick can
                // use up two files.
                if (Settings.Default.ShowBackgroundImage)
                {
                    lock (FilePlayList)
                        CurrentBackgroundImage = GetBestFitImage(true, out currentFilePath);
                    CurrentBackgroundImagePath = currentFilePath;
                }
                else
                {
                    CurrentBackgroundImage = null;
                }
                
            }
            else
            {
                // An empty list ends the slideshow, or, with restart on, reloads from the selected
                // paths once a play list has been loaded. Both paths return early, so
                // AfterChangeCurrentViewerImage is not raised.
                if (!AppSettings.RestartSlideshowAfterEnded)
                {
                    if (SlideshowFinished != null)
                        SlideshowFinished(this, null);
                }
                else if (FilePlayList != null)
                {
                    ResetState();
                    LoadImageList();
                }
                return;
            }

            if (AfterChangeCurrentViewerImage != null)
                AfterChangeCurrentViewerImage(this, CurrentViewerImage);
        }


        private ImageSource GetBestFitImage(out string path)
        {
            return GetBestFitImage(false, out path);
        }
        /// <summary>
        /// Gets an ImageSource which best fits the screen-filling orientation.  Applies various rules of settings
        /// to determine what image to return. 
        /// </summary>
        /// <returns></returns>
        private ImageSource GetBestFitImage(bool useIntelligentImageSelectionOverride, out string path)
        {
            ImageSource imageSource = null;
            path = null;

            if (FilePlayList.Count > 0)
            {
                // In sequential mode SequentialPlayCount is the index of the next file. Each shown
                // file is removed below, so the count stays 0 and every pick takes the front of the
                // list.
                int index = Settings.Default.IsRandomSlideShow ? RandomImageGenerator.Next(0, FilePlayList.Count) : SequentialPlayCount;
                // Out-of-range index, for example a count left past the end after files were
                // removed, resets sequential play to the start and returns no image this time.
                if (index < FilePlayList.Count && index > -1)
                {
                    imageSource = FileHelper.GetImageSource(FilePlayList[index].Path);
                    path = FilePlayList[index].Path;
                }
                else
                {
                    SequentialPlayCount = 0;
                }
                int shownIndex = index;

                // Orientation matching runs only in random mode. The caller asks for it with the
                // override for the background image even when the user setting is off.
                if ((Settings.Default.UseIntelligentImageSelection || useIntelligentImageSelectionOverride )  && Settings.Default.IsRandomSlideShow)
                {
                    // Needs a known screen size; with width or height still 0 the first pick is
                    // kept.
                    if(DisplayableRealEstateWidth > 0 && DisplayableRealEstateHeight > 0)
                    {
                        //Scan images and select the first one that orients well
                        for (int i = 0; i < Settings.Default.IntelligentImageSelectionDepth; i++)
                        {
                            if (i >= FilePlayList.Count) break;

                            index = Settings.Default.IsRandomSlideShow ? RandomImageGenerator.Next(0, FilePlayList.Count) : SequentialPlayCount + i;
                            ImageSource tempImageSource = null;
                            if (index >= FilePlayList.Count) break;
                            tempImageSource = FileHelper.GetImageSource(FilePlayList[index].Path);

                            if (tempImageSource != null)
                            {
                                if (tempImageSource.Width > tempImageSource.Height && DisplayableRealEstateWidth > DisplayableRealEstateHeight)
                                {
                                    imageSource = tempImageSource;
                                    path = FilePlayList[index].Path;
                                    shownIndex = index;
                                    break;
                                }
                                else if (tempImageSource.Width < tempImageSource.Height && DisplayableRealEstateWidth < DisplayableRealEstateHeight)
                                {
                                    imageSource = tempImageSource;
                                    path = FilePlayList[index].Path;
                                    shownIndex = index;
                                    break;
                                }
                            }
                        }
                    }
                }

                // shownIndex is the entry returned, the first pick when no orientation match was
                // found.
                if (shownIndex < FilePlayList.Count && shownIndex > -1)
                {
                    // Removes the played file unless random mode is set to repeat. In sequential
                    // mode every file is removed, so the list empties and the slideshow ends or
                    // restarts.
                    if (!Settings.Default.RepeatRandomImage || !Settings.Default.IsRandomSlideShow)
                    {
                        FilePlayList.RemoveAt(shownIndex);
                    }
                }
            }

            return imageSource;
        }

        /// <summary>
        /// Adds a string[] to our collection of image paths. This collection is populated from multidimensional
        /// directories.
        /// </summary>
        /// <param name="filePaths"></param>
        public void AddSelectedFileSystemObjectPaths(string[] filePaths)
        {
            try
            {
                // Paths that are neither an existing directory nor an existing file are skipped
                // without notice.
                foreach (string filePath in filePaths)
                {
                    if (System.IO.Directory.Exists(filePath))
                    {
                        SelectedFileSystemObjectPaths.Add(new Directory() { Path = filePath });
                    }
                    else if(System.IO.File.Exists(filePath))
                    {
                        SelectedFileSystemObjectPaths.Add(new File() { Path = filePath });
                    }
                }
            }
            catch 
            {
                //If a drive is selected or any other invalid path was given, it is ignored
            }
        }

        public void AddFilePlayListPaths(string[] filePaths)
        {
            try
            {
                foreach (string filePath in filePaths)
                {
                    // Paths are added without existence, extension or size checks.
                    lock (FilePlayList)
                        FilePlayList.Add(new File() { Path = filePath});
                }
            }
            catch
            {
            }
        }
        #endregion

        #region Combobox Options
        public List<SizeSelection> AvailableMinFileSizes
        {
            get;set;
        }

        public List<SpeedSelection> AvailableKBSpeeds
        {
            get; set;
        }

        public List<SlideshowSelection> AvailableSlideshowSelections
        {
            get; set;
        }
        #endregion

        #region Formatted Setting Properties
        /// <summary>
        /// This is a proxy property to get the correct stretch for the MainViewer.
        /// The stretch controls how the main imagebox
        /// is clipped and the entire storyboard object is clipped.
        /// 
        /// SlideshowMode.PanAndZoom = Stretch.Uniform;
        /// SlideshowMode.SimpleFilled = Stretch.UniformToFill;
        /// SlideShow.SimpleFitted = Stretch.Uniform;
        /// </summary>
        public Stretch MainViewerStretchMode
        {
            get
            {
                Stretch stretch = Stretch.None;
                SlideshowMode mode = (SlideshowMode)ViewModelLocator.MainStatic.AppSettings.SelectedSlideshowMode;
                // Modes not listed fall through to Stretch.None.
                switch (mode)
                {                       
                    case SlideshowMode.PanAndZoom:
                        stretch = Stretch.Uniform;
                        break;
                    case SlideshowMode.SimpleFilled:
                        stretch = Stretch.UniformToFill;
                        break;
                    case SlideshowMode.SimpleFitted:
                        stretch = Stretch.Uniform;
                        break;
                }
                return stretch;
            }
        }

        /// <summary>
        /// Returns the background image delay formatted in seconds.
        /// </summary>
        public string SelectedFormattedBackgroundImageDelay
        {
            get
            {
                return AppSettings.BackgroundImageDelay.ToString() + " seconds";
            }
        }

        /// <summary>
        /// Returns the animation speed formatted in seconds.
        /// </summary>
        public string SelectedFormattedKBAnimationSpeed
        {
            get
            {

                return AppSettings.KBAnimationSpeed.ToString() + " seconds";
            }
        }

        public string SelectedFormattedMinPictureSize
        {
            get
            {
                return (AppSettings.MinPictureSize / 1000).ToString() + " KB";
            }
        }

        #endregion

        #region UseHighQaulityImageResizing
        /// <summary>
        /// This is a proxy property to get the correct scaling mode for the ImageViewer and BackgroundImageViewer
        /// controls.
        /// </summary>
        public BitmapScalingMode SelectedBitmapScalingMode
        {
            get
            {
                if (AppSettings.UseHighQaulityImageResizing)
                {
                    return BitmapScalingMode.HighQuality;
                }

                return BitmapScalingMode.Unspecified;
            }
        }
        #endregion
    }
}
