/*
 * Plain holder for contact details; the calculation page fills name, email, address, post address
 * and both phones, and leaves YourReference and Project unset.
 */
namespace ThermoCalc2012.Data
{
    public class Customer
    {
        public string Name { get; set; }
        public string Address { get; set; }
        public string PostAddress { get; set; }
        public string Email { get; set; }
        public string MobilePhone { get; set; }
        public string Telefax { get; set; }
        public string YourReference { get; set; }
        public string Project { get; set; }
    }
}
