/*
 * Bundles a customer, a calculation input, a U-value and four output objects into one object so
 * they can be passed on as a unit. The values are set once in the constructor and exposed only
 * through getters.
 */
using ThermoCalc2012.Data;

namespace ThermoCalc2012.SirocSE
{
    public class SirocSEParams
    {
        private Customer _customer;
        private SirocSECalcOutput _siroc;
        private JackoporSECalcOutput _jackopor;
        private SirocSECalcInput _input;
        private double _uverdi;
        private JackofoamSECalcOutput _jackofoam;
        private ArmeringOutput _armering;

        /// <summary>
        /// Stores each argument as given, with no null checks or computation. Without setters the
        /// stored references cannot be swapped later, but ArmeringOutput and SirocSECalcInput still
        /// expose public fields that callers can change.
        /// </summary>
        public SirocSEParams(Customer customer, SirocSECalcOutput siroc, 
            JackoporSECalcOutput jackopor, SirocSECalcInput input,
            double uverdi, JackofoamSECalcOutput jackofoam, ArmeringOutput armering)
        {
            _customer = customer;
            _siroc = siroc;
            _jackopor = jackopor;
            _input = input;
            _uverdi = uverdi;
            _jackofoam = jackofoam;
            _armering = armering;
        }

        public Customer Customer { get { return _customer; } }
        public SirocSECalcOutput Siroc { get { return _siroc; } }
        public JackoporSECalcOutput Jackopor { get { return _jackopor; } }
        public SirocSECalcInput Input { get { return _input; } }
        public double Uverdi { get { return _uverdi; } }
        public JackofoamSECalcOutput Jackofoam { get { return _jackofoam; } }

        public ArmeringOutput Armering { get { return _armering; } }
    }
}
