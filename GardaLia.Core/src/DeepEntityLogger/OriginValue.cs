/*
 * Pairs a field name with a value held as text.
 */
namespace GardaLia.Core.DeepEntityLogger
{
    public class OriginValue
    {
        public string FieldName { get; set; }

        public string Value { get; set; }
    }
}
