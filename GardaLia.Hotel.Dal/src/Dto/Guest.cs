/*
 * Person customer whose first-name and last-name setters rebuild DisplayText and raise change
 * notifications. The constructor sets the names and card number to empty, creates new nationality
 * and identity objects and leaves BirthDay null.
 */
using System;
using System.Linq.Expressions;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Sale;

namespace GardaLia.Hotel.Dal.Dto
{
	/// <summary>
	/// Guest (fiz.p)
	/// </summary>
	public class Guest : Customer
	{
	#region Constructor
		public Guest():base()
		{
			FirstName = string.Empty;
			LastName = string.Empty;
			Nationality = new Nationality();
			IdentityGuest = new IdentityGuest();
			IdentityCardNumber = string.Empty;
			BirthDay = null;
		}
	#endregion

	#region Properties

		/// <summary>
		/// Guest first name
		/// </summary>
		private string _firstName;

		public virtual string FirstName
		{
			get { return _firstName; }
			set
			{
				_firstName = value;
				// DisplayText is rebuilt before the notification, so listeners already see the new
				// text.
				SetUpDisplayText();
				NotifyPropertyChanged("FirstName");
			}
		}

		/// <summary>
		/// Guest last name
		/// </summary>
		private string _lastName;

		public virtual string LastName
		{
			get { return _lastName; }
			set
			{
				_lastName = value;
				SetUpDisplayText();
				NotifyPropertyChanged("LastName");
			}
		}

		public virtual IdentityGuest IdentityGuest { get; set; }

		public virtual Nationality Nationality { get; set; }

		public virtual string IdentityCardNumber { get; set; }

		public virtual bool IsChild { get; set; }

		public virtual bool IsFemale { get; set; }

		public virtual DateTime? BirthDay { get; set; }

		public virtual Company GuestCompany { get; set; }

		#endregion

		private void SetUpDisplayText()
		{
			// Reads both backing fields. String.Format writes a null field as empty, so right
			// after construction DisplayText is a single space. First name A and last name B give
			// "A B".
			DisplayText = String.Format("{0} {1}", _firstName, _lastName);
		}
	}
}
