/*
 * Contract for a report with one setup call that takes no arguments and returns nothing.
 */
namespace GardaLia.Hotel.ViewModel.Interfaces
{
    public interface IBaseReport
    {
        void SetUpReport();
    }
}
