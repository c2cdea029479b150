/*
 * Chooses the service locator behind view model lookups: in the designer it is SimpleIoc, reset to
 * empty, and otherwise a Ninject adapter over the core kernel. The Test property resolves its view
 * model through that locator on every read.
 */
using GalaSoft.MvvmLight;
using GalaSoft.MvvmLight.Ioc;
using CommonServiceLocator;
using CommonServiceLocator.NinjectAdapter;

namespace DALDATIX.Core.PL.ViewModels
{
    public class ViewModelLocator
    {
        public ViewModelLocator()
        {
            if (ViewModelBase.IsInDesignModeStatic)
            {
                ServiceLocator.SetLocatorProvider(() => SimpleIoc.Default);
                SimpleIoc.Default.Reset();
            }
            else
            {
                ServiceLocator.SetLocatorProvider(() => new NinjectServiceLocator(CoreServiceLocator.Instance.Kernel));
            }
        }

        public TestViewModel Test
        {
            get
            {
                return ServiceLocator.Current.GetInstance<TestViewModel>();
            }
        }

        public static void Cleanup()
        {
        }
    }
}
