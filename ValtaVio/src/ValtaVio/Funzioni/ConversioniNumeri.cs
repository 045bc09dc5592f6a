/*
 * Converts a boxed decimal or double to a double rounded to three places, or to an unrounded
 * decimal; any other input gives zero.
 */
using System;

namespace ValtaVio.Funzioni
{
    public class ConversioniNumeri
    {
        public ConversioniNumeri()
        {

        }

        public double ExpValore(Object valore)
        {

            // Matching uses the exact runtime type name, so a boxed int, float or string returns
            // 0, and null throws at GetType.
            switch (valore.GetType().ToString())
            {
                case "System.Decimal":
                    return Math.Round(Convert.ToDouble(Convert.ToDecimal(valore)), 3);

                case "System.Double":
                    return Math.Round(Convert.ToDouble(valore), 3);




            }

            return 0;
        }


        public decimal ExpValoreDEC(Object valore)
        {

            switch (valore.GetType().ToString())
            {
                case "System.Double":
                    return Convert.ToDecimal(Convert.ToDouble(valore));
                case "System.Decimal":
                    return Convert.ToDecimal(valore);




            }

            return Convert.ToDecimal(0);
        }
    }
}
