/*
 * Four text fields of a postal address, each a data member; PayerInfo holds one.
 */
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class AddressInfo
    {

        [DataMember]
        public string City { get; set; }

        [DataMember]
        public string ZipCode { get; set; }

        [DataMember]
        public string Street { get; set; }

        [DataMember]
        public string Country { get; set; }
    }
}
