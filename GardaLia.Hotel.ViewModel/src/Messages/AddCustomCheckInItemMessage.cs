/*
 * Message carrying the products, payers, sale products, booking header and booking service needed
 * to add a custom item to a check-in. The three sequences are copied into new lists when the
 * message is built, so the message keeps the elements as they were at send time even if the
 * caller's collections change later. A null sequence makes AddRange throw. The header and service
 * are stored by reference.
 */
using System.Collections.Generic;
using GardaLia.Core;
using GardaLia.Core.Entities;
using GardaLia.Hotel.Dal.Dto.Bookings;
using GardaLia.Hotel.ViewModel.Entities;
using GardaLia.Hotel.Dal.Services;
using GardaLia.Hotel.Dal.Dto;
using GalaSoft.MvvmLight.Messaging;

namespace GardaLia.Hotel.ViewModel.Messages
{
    public class AddCustomCheckInItemMessage : MessageBase
    {
        public IEnumerable<ProductInfo> ProductInfos { get; private set; }
        public IEnumerable<PayerInfoModel> 
            PayerInfos { get; private set; }
        public IEnumerable<Product> 
            SaleProducts { get; private set; }
        public BookingHeader BookingHeader { get; private set; }
        public BookingService BookingService { get; private set; }

        public AddCustomCheckInItemMessage(IEnumerable<ProductInfo> products,
            IEnumerable<PayerInfoModel> payers,
            IEnumerable<Product> saleProducts,
            BookingHeader bookingHeader, BookingService bookingService)
        {
            var productCol = new List<ProductInfo>();
            productCol.AddRange(products);
            ProductInfos = productCol;

            var productCol2 = new List<PayerInfoModel>();
            productCol2.AddRange(payers);
            PayerInfos = productCol2;

            var productCol3 = new List<Product>();
            productCol3.AddRange(saleProducts);
            SaleProducts = productCol3;

            BookingHeader = bookingHeader;
            BookingService = bookingService;
        }
    }
}
