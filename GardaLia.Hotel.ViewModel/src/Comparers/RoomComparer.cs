/*
 * Orders rooms by name using string.CompareTo, which compares with the current culture's rules.
 */
using System;
using GardaLia.Hotel.Dal.Dto;
using System.Collections.Generic;

namespace GardaLia.Hotel.ViewModel.Comparers {
    public class RoomComparer : IComparer<Room> {
        #region IComparer<Room> Members

        public int Compare(Room x, Room y) {
            return x.Name.CompareTo(y.Name);
        }

        #endregion
    }
}
