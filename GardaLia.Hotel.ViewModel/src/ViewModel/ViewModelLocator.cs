using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;

namespace GardaLia.Hotel.ViewModel.ViewModel
{
    /// <summary>
    /// This class contains static references to all the view models in the
    /// application and provides an entry point for the bindings.
    /// <para>
    /// See http://www.galasoft.ch/mvvm/getstarted
    /// </para>
    /// </summary>
    public class ViewModelLocator
    {
        /// <summary>
        /// Initializes a new instance of the ViewModelLocator class.
        /// </summary>
        public ViewModelLocator()
        {
            // The locator provider must be set before any GetInstance call, so this runs first in
            // the constructor.
            ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
            SimpleIoc.Default.Register<MainViewModel>();
        }

        /// <summary>
        /// Gets the Main property.
        /// </summary>
        /// <returns></returns>
        public MainViewModel Main
        {
            // SimpleIoc returns the same registered instance on every call unless a key is given.
            get { return ServiceLocator.Current.GetInstance<MainViewModel>(); }
        }

        public static void Cleanup()
        {
        }
    }
}
