/*
 * Pairs an integer Id with an IsChecked flag.
 */
namespace GardaLia.Hotel.Dal.Entities
{
    public class RoleBf
    {
        public int Id { get; set; }

        public bool IsChecked { get; set; }
    }
}
