/*
 * Turns the selected GOOSE instrument mode into a matching InstrumentBase subclass. Every call
 * builds a new object, so each caller holds its own settings, including Debounce.
 */
namespace RENRILIO.Instruments
{
    public static class InstrumentFactory
    {
        /// <summary>
        /// The numbers 0 to 3 are fixed. A value cast from any other integer, such as 7, reaches
        /// the default branch.
        /// </summary>
        public enum GOOSEInstrumentModes       
        {
            MPRT = 0,
            GOOSER = 1,
            ExpandedMPRT = 2,
            FREJA = 3,
        };

        public static InstrumentBase GetInstrument (GOOSEInstrumentModes eGooseInstMode)
        {
            InstrumentBase Instrument = null;
            switch (eGooseInstMode)
            {
                case GOOSEInstrumentModes.MPRT:
                    Instrument = new InstrumentMPRT();
                    break;
                case GOOSEInstrumentModes.GOOSER:
                    Instrument = new InstrumentGOOSER();
                    break;      
                case GOOSEInstrumentModes.ExpandedMPRT:
                    Instrument = new InstrumentExpandedMPRT();
                    break;
                case GOOSEInstrumentModes.FREJA:
                    Instrument = new InstrumentFREJA();
                    break;
                // Unlisted values fall back to MPRT, so GetInstrument never returns null.
                default:
                    Instrument = new InstrumentMPRT();
                    break;
            }
            return Instrument;
        }
    }
}
