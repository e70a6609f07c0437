/*
 * Holds one line of the quantity list, with a total derived from price, quantity and discount.
 */
namespace ThermoCalc2012.Data
{
    public class Varelinje
    {
        public string NobbBr { get; set; }
        public string ArtikkelNavn { get; set; }
        public double Antall { get; set; }
        public string Enhet { get; set; }
        public double UnitPrice { get; set; }
        public double DiscountPercentage { get; set; }
        public bool Discountable { get; set; }
        /// <summary>
        /// Computed on every read. A 25 percent discount with price 100 and quantity 4 gives (100 -
        /// 25) / 100 * 100 * 4 = 300.
        /// </summary>
        public double TotalPrice { get { return ((100 - DiscountPercentage) / 100) * UnitPrice * Antall; } }
        public Varelinje()
        {
            Discountable = true;
        }
    }
}
