/*
 * Loads booking details, booking headers and price templates, each inside a session that
 * InTransaction passes to a lambda. The lambda stores the result in a local variable, which is
 * returned after InTransaction finishes. Fetch calls load related entities in the same query, so
 * they are already filled in on the returned object.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using NHibernate;
using NHibernate.Linq;
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.BookingTemplates;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.Dal.Validators;

namespace GardaLia.Hotel.Dal.Services
{
    public partial class BookingService : BaseService, IRoomValidationValidation, IUniqueShortcutService, IUniqueNameService
    {
        public BookingRoomDetail GetBookingRoom(long bookingDetailId)
        {
            BookingRoomDetail roomDetail = null;

            InTransaction(session =>
                              {
                                  // SingleOrDefault gives null when no detail has this id.
                                  // Check-ins, header and room are loaded along with the detail.
                                  roomDetail = session.Query<BookingRoomDetail>().FetchMany(c => c.CheckIns).Fetch(c => c.BookingHeader).Fetch(c=> c.Room).SingleOrDefault(c => c.Id == bookingDetailId);
                              });

            return roomDetail;
        }

        public IList<TemplateHeader> GetTemplates(DateTime bookingFrom)
        {
            var templates = new List<TemplateHeader>();
            // && binds tighter than ||, so a template matches when bookingFrom is at or after
            // AllowFrom and before AllowTo, or when it is flagged default whatever its dates.
            InTransaction(session => templates.AddRange(session.QueryOver<TemplateHeader>().Where(c => bookingFrom >= c.AllowFrom && bookingFrom < c.AllowTo || c.IsDefault).List()));
            return templates;
        }

        public TemplateHeader GetTemplate(int id)
        {
            TemplateHeader template = null;
            // ThenFetch loads each room standard's price together with the standards.
            InTransaction(session => template = session.Query<TemplateHeader>()
                .FetchMany(c => c.TemplateRoomStandards)
                .ThenFetch(c => c.TemplateRoomPrice)
                .Fetch(c => c.TemplateMealHeader)
                .SingleOrDefault(c => c.Id == id));
            return template;
        }

        public TemplateHeader GetDefaultTemplate(DateTime bookingFrom)
        {
            TemplateHeader defaultTemplate = null;
            InTransaction(session =>
            {
                // Uses the same filter as GetTemplates. The template with the latest AllowFrom
                // comes first. When AllowFrom ties, IsDefault ascending puts false before true, so
                // a non-default template wins over a default one.
                var templates = session.QueryOver<TemplateHeader>().Where(c => bookingFrom >= c.AllowFrom && bookingFrom < c.AllowTo || c.IsDefault)
                    .OrderBy(c => c.AllowFrom).Desc.ThenBy(c => c.IsDefault).Asc.List();
                defaultTemplate = templates.FirstOrDefault();
            });
            return defaultTemplate;
        }

        public BookingHeader GetBookingHeader(long bookingId)
        {
            BookingHeader bookingHeader = null;
            InTransaction(session =>
            {
                bookingHeader = session.Query<BookingHeader>()
                    .Where(c => c.Id == bookingId)
                    .FetchMany(c => c.Rooms)
                    .SingleOrDefault();
            });
            return bookingHeader;
        }
    }
}
