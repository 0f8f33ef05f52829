using System.Globalization;
using System.Linq;
using System.Text;

namespace GardaLia.Core.Helpers
{
    public static class StringHelper
    {
        /// <summary>
        /// Replaces accented letters by their plain ones (ł and Ł too), for devices that print ASCII.
        /// </summary>
        public static string RemoveAccent(string text)
        {
            if (string.IsNullOrEmpty(text)) return text;
            var decomposed = text.Replace('ł', 'l').Replace('Ł', 'L').Normalize(NormalizationForm.FormD);
            var plain = decomposed.Where(c => CharUnicodeInfo.GetUnicodeCategory(c) != UnicodeCategory.NonSpacingMark).ToArray();
            return new string(plain).Normalize(NormalizationForm.FormC);
        }
    }
}
