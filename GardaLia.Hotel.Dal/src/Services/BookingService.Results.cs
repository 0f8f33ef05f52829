using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal.Dto;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Enums;
using GardaLia.Hotel.Dal.Helpers;
using NHibernate.Linq;
using GardaLia.Hotel.Dal.Validators;

namespace GardaLia.Hotel.Dal.Services
{
	public partial class BookingService : BaseService, IRoomValidationValidation, IUniqueShortcutService, IUniqueNameService
	{
		/// <summary>
		/// Gets the all failing booking items.
		/// </summary>
		/// <returns></returns>
		public IEnumerable<BookingDiagramItem> GetAllFailingBookingItems()
		{
			// Chart entries for failing schedule items come first, then one entry per open booked
			// room that still has a check-in that is neither deleted nor checked out. Rooms
			// without such a check-in get no entry.
			List<BookingDiagramItem> diagramItems = new List<BookingDiagramItem>();

			InTransaction(session =>
			{
				IEnumerable<BookingDiagramItem> failingScheduleItems = GetFailingScheduleItems(session);

				diagramItems.AddRange(failingScheduleItems);

				// Eager fetching loads confirm type, payer type, owner and rooms in one query; the
				// check-ins are loaded per room in the loop (two bags cannot be fetched at once).
				// The room join can repeat headers.
				var headers = session.Query<BookingHeader>()
					.Fetch(header => header.ConfirmType)
					.Fetch(header => header.PayerType)
					.Fetch(header => header.Owner)
					.FetchMany(header => header.Rooms)
					.Where(c => c.DeleteStatus == BookingDeleteStatus.None)
					.ToList();

				foreach (BookingHeader header in headers)
				{
					var bookingId = header.Id;
					var bookingNr = header.Number;
					var isConfirmed = header.ConfirmType != null;
					// Rooms are kept only when not deleted and not completed. Distinct removes
					// repeats that the joined fetch can yield.
					var rooms =
						header.Rooms.Where(bookedRoom => bookedRoom.DeleteStatus == BookingDeleteStatus.None && !bookedRoom.IsCompleted).Distinct().
							ToList();
					// A booking counts as a group only when more than one open room remains, e.g.
					// two open rooms plus one completed room still gives a group.
					var isGroup = rooms.Count > 1;
					foreach (BookingRoomDetail detail in rooms)
					{
						var bookedRooms =
							detail.CheckIns.Where(checkIn => checkIn.DeleteStatus == BookingDeleteStatus.None && !checkIn.IsCheckedOut).ToList();
						if (bookedRooms.Any())
						{
							// A room shows as checked in when any of its open check-ins is marked
							// checked in.
							bool isCheckIn = bookedRooms.Any(c => c.IsCheckedIn && !c.IsCheckedOut);
							// Check-ins without a guest add no last name to the description.
							string description =
								DiagramItemHelper.GetItemDescription(bookingNr,
								bookedRooms.Where(checkIn => checkIn.Guest != null).Select(c => c.Guest.LastName));
							diagramItems.Add(
								new BookingDiagramItem
									{
										BookingId = bookingId,
										Number = bookingNr,
										BookingDetailId = detail.Id,
										RoomId = detail.Room.Id,
										BookingFrom = detail.BookingFrom,
										BookingTo = detail.BookingTo,
										IsGroup = isGroup,
										IsConfirmed = isConfirmed,
										IsCheckIn = isCheckIn,
										Description = description
									});
						}
					}
				}
			});
			return diagramItems;
		}

		/// <summary>
		/// Gets the inserted payer type.
		/// </summary>
		/// <param name="payerTypeId">The payer type id.</param>
		/// <param name="payerType">Type of the payer.</param>
		/// <returns></returns>
		public Result GetInsertedPayerType(int payerTypeId, out BookingPayerType payerType)
		{
			const string methodName = "GetInsertedPayerType";
			payerType = null;
			BookingPayerType loadedPayerType = null;

			try
			{
				InTransaction(session =>
				{
					// SingleOrDefault leaves the payer type null when no row has this id. Any
					// exception is caught below and returned as a failed Result.
					loadedPayerType = session.QueryOver<BookingPayerType>().Where(c => c.Id == payerTypeId).SingleOrDefault();
				});
				payerType = loadedPayerType;
			}
			catch (Exception ex)
			{
				LogError(methodName, GetType().Name, ex);
				return new Result(ex.Message);
			}

			return new Result();
		}

		/// <summary>
		/// Gets the inserted check in.
		/// </summary>
		/// <returns></returns>
		public Result GetInsertedCheckIn(out List<BookingCheckIn> checkIns)
		{
			const string methodName = "GetInsertedCheckIn";
			checkIns = new List<BookingCheckIn>();
			// The lambda cannot assign an out parameter, so it fills the same list through this
			// local.
			List<BookingCheckIn> loadedCheckIns = checkIns;
			try
			{
				InTransaction(session =>
				{
					// At most 1000 check-ins are returned, and no ordering is given.
					List<BookingCheckIn> models = session.Query<BookingCheckIn>()
						.Fetch(c => c.BookingRoomDetail)
						.ThenFetch(c => c.BookingHeader)
						.Skip(0)
						.Take(1000)
						.ToList();
					loadedCheckIns.AddRange(models);
				});
			}
			catch (Exception ex)
			{
				LogError(methodName, GetType().Name, ex);
				return new Result(ex.Message);
			}

			return new Result();
		}

		/// <summary>
		/// Gets the guests by company.
		/// </summary>
		/// <param name="companyId">The company id.</param>
		/// <param name="guests">The guests.</param>
		/// <returns></returns>
		public Result GetGuestsByCompany(int companyId, out List<Guest> guests)
		{
			const string methodName = "GetGuestsByCompany";
			guests = new List<Guest>();
			List<Guest> loadedGuests = guests;

			try
			{
				InTransaction(session =>
				{
					IList<Guest> models = session.QueryOver<Guest>().Where(c => c.GuestCompany.Id == companyId).List();
					loadedGuests.AddRange(models);
				});
			}
			catch (Exception ex)
			{
				LogError(methodName, GetType().Name, ex);
				return new Result(ex.Message);
			}

			return new Result();
		}

		/// <summary>
		/// Gets the extra.
		/// </summary>
		/// <param name="extraServices">The extra services.</param>
		/// <returns></returns>
		public Result GetExtra(out List<ExtraService> extraServices)
		{
			const string methodName = "GetExtra";
			extraServices = new List<ExtraService>();
			List<ExtraService> loadedExtraServices = extraServices;

			try
			{
				InTransaction(session =>
				{
					// At most 100 extra services are loaded, with their products fetched in the
					// same query.
					List<ExtraService> models = session.Query<ExtraService>().Skip(0).Take(100).Fetch(c => c.Product).ToList();
					loadedExtraServices.AddRange(models);
				});
			}
			catch (Exception ex)
			{
				LogError(methodName, GetType().Name, ex);
				return new Result(ex.Message);
			}
			return new Result();
		}
	}

	public partial class BookingService
	{
		#region Validation

		/// <summary>
		///	Validates if there is duplicated roomnumbers(not including the room being edited) in the room table.
		/// </summary>
		/// <param name="roomId">The room id.</param>
		/// <param name="roomNumber">The room number.</param>
		/// <returns></returns>
		public bool IsUniqueRoomNumber(int roomId, int roomNumber)
		{
			bool isUnique = false;
			InTransaction(session =>
			{
				// The lock number is compared after an int cast, against the room number argument.
				// As above, the room being edited is excluded, and more than one match throws.
				var item = session.QueryOver<Room>().Where(c =>
					   c.Id != roomId
					&& (int)c.LockNumber == roomNumber
					).SingleOrDefault();
				isUnique = (item == null);
			});
			return isUnique;
		}
		#endregion
	}
}
