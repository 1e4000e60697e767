/*
 * The ways a slideshow can show pictures; SelectedSlideshowMode stores one.
 */
namespace cyneVex.Tools.SlideShow.Model
{
    public enum SlideshowMode
    {
        PanAndZoom,
        SimpleFitted,
        SimpleFilled
    }
}
