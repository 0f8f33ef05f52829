/*
 * Two template price kinds numbered from 1; zero matches neither member.
 */
namespace GardaLia.Hotel.Dal.Enums {
    public enum TemplatePriceType {
        WeekPrice = 1,        
        RulePrice = 2,        
    }
}
