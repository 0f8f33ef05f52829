/*
 * Company customer. Its FullName setter also copies the name into the inherited DisplayText and
 * raises a FullName change notification. FullName starts empty.
 */
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Sale;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Company
	/// </summary>
	public class Company : Customer
	{
	#region Constructor
		public Company():base()
		{
			FullName = string.Empty;
		}
	#endregion

	#region Properties

		/// <summary>
		/// Company name
		/// </summary>
		private string _fullName;

		public virtual string FullName
		{
			get { return _fullName; }
			set
			{
				_fullName = value;
				DisplayText = value;
				NotifyPropertyChanged("FullName");
			}
		}

		#endregion
	}
}
