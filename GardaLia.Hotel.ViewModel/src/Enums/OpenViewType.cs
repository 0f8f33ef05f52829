/*
 * Three ways to open a view: dialog, modal or container.
 */
namespace GardaLia.Hotel.ViewModel.Enums
{
    public enum OpenViewType
    {
        Dialog,
        Modal,
        Container
    }
}
