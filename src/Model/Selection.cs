namespace cyneVex.Tools.SlideShow.Model
{
    /// <summary>
    /// A combo box choice: the value stored in a setting and the text shown for it.
    /// </summary>
    public class Selection
    {
        public Selection(int value, string displayText)
        {
            Value = value;
            DisplayText = displayText;
        }

        public int Value { get; private set; }

        public string DisplayText { get; private set; }
    }

    /// <summary>
    /// A minimum picture size in bytes.
    /// </summary>
    public class SizeSelection : Selection
    {
        public SizeSelection(int bytes, string displayText) : base(bytes, displayText)
        {
        }
    }

    /// <summary>
    /// A pan-and-zoom animation speed in seconds.
    /// </summary>
    public class SpeedSelection : Selection
    {
        public SpeedSelection(int seconds, string displayText) : base(seconds, displayText)
        {
        }
    }

    /// <summary>
    /// A slideshow mode, stored as the int that the SelectedSlideshowMode setting holds.
    /// </summary>
    public class SlideshowSelection : Selection
    {
        public SlideshowSelection(SlideshowMode mode, string displayText) : base((int)mode, displayText)
        {
        }
    }
}
