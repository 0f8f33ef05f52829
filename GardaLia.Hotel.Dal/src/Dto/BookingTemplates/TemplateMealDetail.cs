/*
 * Links one meal to a meal template, with IsFirst and IsLast flags that raise change notifications
 * when set, plus an IsDelete flag that raises none.
 */
using GardaLia.Core;
using GardaLia.Hotel.Dal.Dto.Payments;

namespace GardaLia.Hotel.Dal.Dto.BookingTemplates
{
    public class TemplateMealDetail : BaseEntity<int>
    {
        public TemplateMealDetail()
        {
            // Created up front so TemplateMealHeader can read Meal.Id from every detail without a
            // null check.
            Meal = new Meal();
        }
        public virtual Meal Meal { get; set; }
        private bool _isFirst;
        public virtual bool IsFirst
        {
            get
            {
                return _isFirst;
            }
            set
            {
                _isFirst = value;
                NotifyPropertyChanged("IsFirst");
            }
        }
        private bool _isLast;
        public virtual bool IsLast
        {
            get
            {
                return _isLast;
            }
            set
            {
                _isLast = value;
                NotifyPropertyChanged("IsLast");
            }
        }

        public virtual bool IsDelete { get; set; }
    }
}
