using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Room status
	/// Examples: cleanded, dirty, laundry
	/// </summary>
    public class RoomStatusType : BaseEntity<int>
    {
     
    }
}
