/*
 * Gives entities an Id of any type T, a selection flag that raises PropertyChanged, a check for
 * whether the record is new based on the Id's text, and ordering by the Id parsed as a number.
 * Only IsSelected raises notifications; the other properties change silently.
 */
using System.ComponentModel;

namespace GardaLia.Core
{
    public class BaseEntity<T> : INotifyPropertyChanged, System.IComparable<T>
    {
        public virtual event PropertyChangedEventHandler PropertyChanged;

        public BaseEntity()
        {
            // Shortcut starts empty, while Name stays null until it is set.
            Shortcut = string.Empty;
        }

        public virtual T Id { get; set; }

        private bool _isSelected;

        public virtual bool IsSelected
        {
            get { return _isSelected; }
            set
            {
                _isSelected = value;
                // Raised on every assignment, even when the value is unchanged.
                NotifyPropertyChanged("IsSelected");
            }
        }

        public virtual bool IsNew
        {
            // Compares text, so an int, long or string Id of 0 all count as new.
            get { return Id.ToString() == "0"; }
        }

        public virtual string Name { get; set; }

        public virtual string Shortcut { get; set; }

        public virtual bool IsEmbedded { get; set; }

        public virtual bool IsDefault { get; set; }


        protected void NotifyPropertyChanged(string propertyName)
        {
            // Does nothing when no name is given or nothing is subscribed.
            if (!string.IsNullOrEmpty(propertyName) && PropertyChanged != null)
            {
                PropertyChanged(this, new PropertyChangedEventArgs(propertyName));
            }
        }

        public virtual int CompareTo(T other)
        {
            long thisId;

            // Both sides are parsed as long from their ToString text, and a failed parse returns
            // 0, so values that are not numbers sort as equal.
            if(!long.TryParse(Id.ToString(),out thisId))
            {
                return 0;
            }
            long otherId;
            if (!long.TryParse(other.ToString(), out otherId))
            {
                return 0;
            }

            if (thisId == otherId)
            {
                return 0;
            }
            return thisId <= otherId ? -1 : 1;
        }

    }
}
