/*
 * Turns booking data into an integer diagram color code and a comma-separated guest-name label.
 * Each has one overload for a diagram item and one for a room detail. The color starts from the
 * group and confirmation flags, and later checks override it.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using System.Text;

namespace GardaLia.Hotel.Dal.Helpers
{
    public class DiagramItemHelper
    {
        /// <summary>
        /// A null item gives 0. The group/confirmed pair picks a base code, a failing item
        /// overrides it, and a check-in is tested last, so a failing checked-in item returns 16.
        /// </summary>
        public static Int32 GetDiagramColor(Dto.Bookings.BookingDiagramItem checkIn)
        {
            if (checkIn == null)
            {
                return 0;
            }
            Int32 RetVal = 0;

            if (checkIn.IsGroup)
            {
                RetVal = checkIn.IsConfirmed ? 14 : 13;
            }
            else
            {
                RetVal = checkIn.IsConfirmed ? 12 : 11;
            }

            if (checkIn.IsFailing)
            {
                RetVal = 17;
            }

            if (checkIn.IsCheckIn)
            {
                RetVal = 16;
            }

            return RetVal;
        }

        public static Int32 GetDiagramColor(Dto.Bookings.BookingRoomDetail roomDetail)
        {
            if (roomDetail == null)
            {
                return 0;
            }
            
            Int32 RetVal = 0;

            // Here both flags come from the booking header: more than one room means group, and
            // any non-null ConfirmType means confirmed. There is no failing check.
            Boolean isGroup = roomDetail.BookingHeader.Rooms.Count > 1;
            Boolean isConfirmed = roomDetail.BookingHeader.ConfirmType != null;

            if (isGroup)
            {
                RetVal = isConfirmed ? 14 : 13;
            }
            else
            {
                RetVal = isConfirmed ? 12 : 11;
            }

            if (roomDetail.IsCheckIn)
            {
                RetVal = 16;
            }

            return RetVal;
        }


        /// <summary>
        /// Names are joined in enumeration order, and an empty sequence gives an empty string.
        /// </summary>
        public static String GetItemDescription(Int64 number, IEnumerable<String> guestNames)
        {
            StringBuilder stbResult = new StringBuilder();
            Boolean found = false;

            foreach (String name in guestNames)
            {
                stbResult.AppendFormat("{0}, ", name);
                found = true;
            }
            if (found)
            {   //* Cutting the last ", " from the string
                // Each name appends ", ", so A and B give "A, B, " (length 6). pos 5 is a space,
                // pos moves to 4, and removing two characters leaves "A, B".
                Int32 pos = stbResult.Length - 1;
                if (stbResult[pos] == ' ')
                {
                    Int32 szCut = found ? 2 : 1;
                    pos = found ? pos - 1 : pos;
                    stbResult.Remove(pos, szCut);
                }
            }
            return stbResult.ToString();
        }

        public static String GetItemDescription(Dto.Bookings.BookingRoomDetail roomDetail)
        {
            StringBuilder stbResult = new StringBuilder();
            Boolean found = false;

            // Only check-ins with a Guest add their LastName, trimmed as in the other overload.
            IEnumerable<String> names = roomDetail.CheckIns.Where(c => c.Guest != null).Select(c => c.Guest.LastName);

            foreach (String name in names)
            {
                stbResult.AppendFormat("{0}, ", name);
                found = true;
            }
            if (found)
            {   //* Cutting the last ", " from the string
                Int32 pos = stbResult.Length - 1;
                if (stbResult[pos] == ' ')
                {
                    Int32 szCut = found ? 2 : 1;
                    pos = found ? pos - 1 : pos;
                    stbResult.Remove(pos, szCut);
                }
            }
            return stbResult.ToString();
        }
    }
}
