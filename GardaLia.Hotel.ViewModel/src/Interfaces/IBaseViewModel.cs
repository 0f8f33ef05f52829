/*
 * Contract for shared view model state: editing and close-after-save flags, plus an item
 * identifier typed as object.
 */
namespace GardaLia.Hotel.ViewModel.Interfaces
{
    public interface IBaseViewModel
    {
        bool IsEditing { get; set; }
        bool CloseAfterSave { get; set; }
        object ItemId { get; set; }
    }
}
