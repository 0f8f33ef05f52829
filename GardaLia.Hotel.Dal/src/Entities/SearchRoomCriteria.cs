/*
 * Room search filter made of attribute-id and standard-id lists, created empty and settable only
 * inside the class, plus a date range.
 */
using System;
using System.Collections.Generic;

namespace GardaLia.Hotel.Dal.Entities
{
    public class SearchRoomCriteria
    {

        public SearchRoomCriteria()
        {
            Attributes = new List<int>();
            Standards = new List<int>();
        }

        public IList<int> Attributes { get; private set; }
        public IList<int> Standards { get; private set; }

        public DateTime DateFrom { get; set; }
        public DateTime DateTo { get; set; }
    }
}
