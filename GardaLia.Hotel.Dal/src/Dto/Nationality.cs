using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Guest nationality
	/// </summary>
	public class Nationality : BaseEntity<int>
	{
	}
}
