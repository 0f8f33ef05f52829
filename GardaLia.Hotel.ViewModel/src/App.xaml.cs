using System.Windows;

namespace GardaLia.Hotel.ViewModel
{
    public partial class App : Application
    {
        
    }
}
