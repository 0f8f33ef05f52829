/*
 * Orders business functions by their module's Id first and then, within one module, by Number
 * ascending; for example module 1 number 9 sorts before module 2 number 1.
 */
using System.Collections.Generic;
using GardaLia.Core.Entities;

namespace GardaLia.Core
{
    public class BusinessFunctionComparer : IComparer<BusinessFunction>
    {
        public int Compare(BusinessFunction x, BusinessFunction y)
        {
            if (x.Module.Id < y.Module.Id)
            {
                return -1;
            }
            if (x.Module.Id > y.Module.Id)
            {
                return 1;
            }
            if (x.Number == y.Number)
            {
                return 0;
            }
            return x.Number < y.Number ? -1 : 1;
        }
    }
}
