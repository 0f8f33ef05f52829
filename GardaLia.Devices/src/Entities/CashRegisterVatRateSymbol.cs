/*
 * Lists cash-register VAT rate symbols A to G as 0 to 6, with Unknow as 7.
 */
namespace GardaLia.Devices.Entities
{
    public enum CashRegisterVatRateSymbol
    {
        A = 0,
        B = 1,
        C = 2,
        D = 3,
        E = 4,
        F = 5,
        G = 6,
        Unknow = 7
    }
}
