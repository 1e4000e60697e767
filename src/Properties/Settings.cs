/*
 * Holds the slideshow's user-scoped settings in one shared, synchronized instance reached through
 * Default. Each property reads or writes the base class's indexer under a key that must equal the
 * property name, because the base class looks the setting up by the attributed property's name and
 * throws for an unknown key. When the profile holds no value, the DefaultSettingValue text on the
 * property is converted into the property's type. TotalInterval adds two of the stored values
 * together.
 */
using System.Collections.Specialized;
using System.Configuration;

namespace cyneVex.Tools.SlideShow.Properties
{
    /// <summary>
    /// The user's settings with their defaults. Each change raises PropertyChanged; Save writes them to
    /// the user's profile.
    /// </summary>
    public sealed class Settings : ApplicationSettingsBase
    {
        /// <summary>
        /// Synchronized marks the instance so the base class locks around each read and write, and
        /// returns that same object, which is why the cast back to Settings holds.
        /// </summary>
        private static Settings defaultInstance = (Settings)Synchronized(new Settings());

        /// <summary>
        /// Every caller shares this one instance, so a value changed through it is seen by every
        /// binding to it and is the one written by Save.
        /// </summary>
        public static Settings Default
        {
            get
            {
                return defaultInstance;
            }
        }

        /// <summary>
        /// Seconds between two pictures: the pan-and-zoom run and the time the picture stands after it.
        /// This is no stored setting.
        /// </summary>
        public int TotalInterval
        {
            // This is recomputed on each read, so with the defaults 2 + 10 it gives 12 seconds;
            // being derived, it raises no PropertyChanged of its own when either part changes.
            get
            {
                return BackgroundImageDelay + KBAnimationSpeed;
            }
        }

        /// <summary>
        /// The remembered folders and files of the main window's list.
        /// </summary>
        [UserScopedSetting]
        public StringCollection ImageFoldersAndFiles
        {
            get
            {
                // Unlike the other settings this one carries no DefaultSettingValue, so callers
                // should not count on a list being there before one has been stored.
                return (StringCollection)this["ImageFoldersAndFiles"];
            }
            set
            {
                this["ImageFoldersAndFiles"] = value;
            }
        }

        /// <summary>
        /// The frame rate of every animation.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("30")]
        public int TimelineFrameRate
        {
            get
            {
                // The unboxing cast needs the stored object to be exactly an int; a value of any
                // other type in the store throws InvalidCastException here, and the same holds for
                // every int and bool getter below.
                return (int)this["TimelineFrameRate"];
            }
            set
            {
                this["TimelineFrameRate"] = value;
            }
        }

        /// <summary>
        /// How often the program has started.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int LaunchCount
        {
            get
            {
                // Starts at 0 when nothing is stored; the setter changes only the in-memory value,
                // which outlasts the session only once Save runs.
                return (int)this["LaunchCount"];
            }
            set
            {
                this["LaunchCount"] = value;
            }
        }

        /// <summary>
        /// How many viewer windows Play opens.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("1")]
        public int NumOfViewerHostWindows
        {
            get
            {
                // With the default of 1, Play opens a single viewer window; no range is enforced
                // here, so 0 or a negative count is stored as given.
                return (int)this["NumOfViewerHostWindows"];
            }
            set
            {
                this["NumOfViewerHostWindows"] = value;
            }
        }

        /// <summary>
        /// The text False is parsed into the bool default when the user's profile holds no value
        /// yet.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool StartSlideshowOnStartup
        {
            get
            {
                return (bool)this["StartSlideshowOnStartup"];
            }
            set
            {
                this["StartSlideshowOnStartup"] = value;
            }
        }

        /// <summary>
        /// The page that the main window's site button opens.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("https://example.com/")]
        public string BravotroLamSiteURL
        {
            get
            {
                // The stored string is returned as it stands; nothing here checks that it is a
                // well-formed address.
                return (string)this["BravotroLamSiteURL"];
            }
            set
            {
                this["BravotroLamSiteURL"] = value;
            }
        }

        /// <summary>
        /// The FullScreen converters turn true into a maximized window without border or title bar,
        /// and FullScreenToWindowStyle.ConvertBack writes false back here once the window's style
        /// is no longer None.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool FullScreen
        {
            get
            {
                return (bool)this["FullScreen"];
            }
            set
            {
                this["FullScreen"] = value;
            }
        }

        /// <summary>
        /// A whole number of seconds, 3 by default; no range is enforced, so zero or negative
        /// values are kept as given.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("3")]
        public int AutoHideCursorAndControlsInSecs
        {
            get
            {
                return (int)this["AutoHideCursorAndControlsInSecs"];
            }
            set
            {
                this["AutoHideCursorAndControlsInSecs"] = value;
            }
        }

        /// <summary>
        /// True by default; the filter that WndProcHelper can hook into a window marks
        /// WM_SYSCOMMAND screen-save and monitor-power commands as handled, which keeps both away
        /// while it is hooked.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("True")]
        public bool AvoidScreenSaverAndPower
        {
            get
            {
                return (bool)this["AvoidScreenSaverAndPower"];
            }
            set
            {
                this["AvoidScreenSaverAndPower"] = value;
            }
        }

        /// <summary>
        /// False by default; WndProcHelper.SetBottom is the call that puts a window behind all
        /// others without moving, sizing or activating it, and it does nothing before the window
        /// has a handle.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ViewerStayOnBottom
        {
            get
            {
                return (bool)this["ViewerStayOnBottom"];
            }
            set
            {
                this["ViewerStayOnBottom"] = value;
            }
        }

        /// <summary>
        /// Seconds a picture stands after its pan-and-zoom run.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("2")]
        public int BackgroundImageDelay
        {
            get
            {
                // One part of TotalInterval, so changing it lengthens or shortens the pause after
                // each run without touching the run itself.
                return (int)this["BackgroundImageDelay"];
            }
            set
            {
                this["BackgroundImageDelay"] = value;
            }
        }

        /// <summary>
        /// Seconds one pan-and-zoom run lasts.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("10")]
        public int KBAnimationSpeed
        {
            get
            {
                // The other part of TotalInterval; with the defaults it fills 10 of the 12 seconds
                // between two pictures.
                return (int)this["KBAnimationSpeed"];
            }
            set
            {
                this["KBAnimationSpeed"] = value;
            }
        }

        /// <summary>
        /// Seconds the pan-and-zoom storyboards of SingleImageControl are written with.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("10")]
        public int KBAnimationInterval
        {
            get
            {
                // Kept apart from KBAnimationSpeed though both default to 10, so changing one does
                // not change the other.
                return (int)this["KBAnimationInterval"];
            }
            set
            {
                this["KBAnimationInterval"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool IsRandomSlideShow
        {
            get
            {
                return (bool)this["IsRandomSlideShow"];
            }
            set
            {
                this["IsRandomSlideShow"] = value;
            }
        }

        /// <summary>
        /// False by default; it is stored beside IsRandomSlideShow, which defaults to true.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RepeatRandomImage
        {
            get
            {
                return (bool)this["RepeatRandomImage"];
            }
            set
            {
                this["RepeatRandomImage"] = value;
            }
        }

        /// <summary>
        /// The smallest file, in bytes, that the search takes.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("10000")]
        public int MinPictureSize
        {
            get
            {
                // TraverseDirectories keeps a file when its length is at least this value, so with
                // the default 10000 a 10000-byte file is taken and a 9999-byte one is not, as the
                // tests check.
                return (int)this["MinPictureSize"];
            }
            set
            {
                this["MinPictureSize"] = value;
            }
        }

        /// <summary>
        /// A SlideshowMode.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("0")]
        public int SelectedSlideshowMode
        {
            get
            {
                // The default 0 is SlideshowMode.PanAndZoom, the enum's first member; a stored
                // number outside 0 to 2 names no mode but is not rejected here.
                return (int)this["SelectedSlideshowMode"];
            }
            set
            {
                this["SelectedSlideshowMode"] = value;
            }
        }

        /// <summary>
        /// The extensions, with their dot, of the files that the search takes.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("<ArrayOfString><string>.jpg</string><string>.jpeg</string><string>.png</string><string>.bmp</string><string>.gif</string><string>.tif</string><string>.tiff</string></ArrayOfString>")]
        public StringCollection SearchFileExtensions
        {
            get
            {
                // The default text is an XML string array that the settings system turns into a
                // StringCollection; each entry keeps its leading dot because TraverseDirectories
                // compares it, ignoring case, with FileInfo.Extension, which includes the dot.
                return (StringCollection)this["SearchFileExtensions"];
            }
            set
            {
                this["SearchFileExtensions"] = value;
            }
        }

        /// <summary>
        /// How many pan-and-zoom storyboards SingleImageControl holds.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("4")]
        public int NumOfAnimation
        {
            get
            {
                // SingleImageControl looks a storyboard up by the key Animation followed by
                // RandomNumber, and a number with no matching resource leaves the picture still,
                // as the simple modes' 100 does.
                return (int)this["NumOfAnimation"];
            }
            set
            {
                this["NumOfAnimation"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool ShowBackgroundImage
        {
            get
            {
                return (bool)this["ShowBackgroundImage"];
            }
            set
            {
                this["ShowBackgroundImage"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("False")]
        public bool RestartSlideshowAfterEnded
        {
            get
            {
                return (bool)this["RestartSlideshowAfterEnded"];
            }
            set
            {
                this["RestartSlideshowAfterEnded"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UseIntelligentImageSelection
        {
            get
            {
                return (bool)this["UseIntelligentImageSelection"];
            }
            set
            {
                this["UseIntelligentImageSelection"] = value;
            }
        }

        /// <summary>
        /// How many random picks orientation matching tries.
        /// </summary>
        [UserScopedSetting, DefaultSettingValue("5")]
        public int IntelligentImageSelectionDepth
        {
            // No lower bound is enforced here, so a value of 0 or below is stored as given.
            get
            {
                return (int)this["IntelligentImageSelectionDepth"];
            }
            set
            {
                this["IntelligentImageSelectionDepth"] = value;
            }
        }

        [UserScopedSetting, DefaultSettingValue("True")]
        public bool UseHighQaulityImageResizing
        {
            get
            {
                return (bool)this["UseHighQaulityImageResizing"];
            }
            set
            {
                this["UseHighQaulityImageResizing"] = value;
            }
        }
    }
}
