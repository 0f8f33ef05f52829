/*
 * Holds an in-memory list of booking template headers and finds the one whose AllowFrom date
 * equals a given day.
 */
using System;
using System.Collections.Generic;
using System.Linq;
using GardaLia.Hotel.Dal.Interfaces;

namespace GardaLia.Hotel.Dal.Services
{
    /// <summary>
    /// TemplateManager.
    /// </summary>
    public class TemplateManager:ITemplateManager
    {
        private List<ITemplateHeader> _templates;

        public TemplateManager()
        {
            _templates = new List<ITemplateHeader>();
        }

        public IList<ITemplateHeader> Templates
        {
            get
            {
                if (_templates == null)
                {
                    _templates = new List<ITemplateHeader>();
                }
                return _templates;
            }
        }
        
        public ITemplateHeader GetTemplateByStartDate(DateTime startDate)
        {
            // Only the date part of startDate is compared, so a 14:30 start matches a template
            // whose AllowFrom is midnight of that day but not one with a time set; the first match
            // in list order wins, else null.
            return Templates.Where(c => c.AllowFrom == startDate.Date).FirstOrDefault();
        }
    }
}
