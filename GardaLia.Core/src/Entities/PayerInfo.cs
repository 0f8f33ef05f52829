/*
 * Identifies a payer or seller by id, name, EuVat and address; the address object is created up
 * front so its fields can be set directly.
 */
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public class PayerInfo
    {
        public PayerInfo()
        {
            Address = new AddressInfo();
        }

        [DataMember]
        public string PayerId { get; set; }

        [DataMember]
        public string Name { get; set; }

        [DataMember]
        public string EuVat { get; set; }

        [DataMember]
        public AddressInfo Address { get; set; }
    }
}
