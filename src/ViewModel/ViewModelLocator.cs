/*
 * Keeps one shared MainViewModel in a static field, built lazily by the constructor, MainStatic or
 * CreateMain; Cleanup drops it so the next request builds a new one.
 */
namespace cyneVex.Tools.SlideShow.ViewModel
{
    public class ViewModelLocator
    {
        private static MainViewModel _main;

        public ViewModelLocator()
        {
            ViewModelLocator.CreateMain();
        }

        public static MainViewModel MainStatic
        {
            get
            {
                if (_main == null)
                {
                    ViewModelLocator.CreateMain();
                }
                return _main;
            }
        }

        /// <summary>
        /// Every locator instance returns the same static view model.
        /// </summary>
        public MainViewModel Main
        {
            get
            {
                return ViewModelLocator.MainStatic;
            }
        }

        public static void ClearMain()
        {
            _main = null;
        }

        public static void CreateMain()
        {
            // Repeated calls keep the existing instance rather than replacing it.
            if (_main == null)
            {
                _main = new MainViewModel();
            }
        }

        public static void Cleanup()
        {
            ViewModelLocator.ClearMain();
        }
    }
}
