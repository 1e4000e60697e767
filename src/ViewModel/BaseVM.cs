using System.ComponentModel;

namespace cyneVex.Tools.SlideShow.ViewModel
{
    /// <summary>
    /// Tells the bound views that a property has changed.
    /// </summary>
    public class BaseVM : INotifyPropertyChanged
    {
        public event PropertyChangedEventHandler PropertyChanged;

        protected void OnPropertyChanged(string propertyName)
        {
            if (PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }
    }
}
