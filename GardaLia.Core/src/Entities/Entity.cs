/*
 * Abstract base that gives data-contract entities an int Id, which is 0 until assigned.
 */
using System.Runtime.Serialization;

namespace GardaLia.Core.Entities
{
    [DataContract]
    public abstract class Entity
    {
        [DataMember]
        public virtual int Id { get; set; }
    }
}
