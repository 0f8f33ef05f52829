/*
 * Sale document type entity with no members beyond its base.
 */
using System.Security.Policy;
using GardaLia.Core;

namespace GardaLia.Hotel.Dal.Dto.Payments
{
    public class SaleDocumentType : BaseEntity<int>
    {
    }
}
