/*
 * Static numeric helpers: rounding through a format string, and conversion from degrees to
 * radians.
 */
using System;

namespace ValtaVio.Funzioni
{
   public  sealed  class MathMec
    {
       



        public MathMec()
        {

        }


        public static double Round(double numero, int decimali)
        {
            // A value that rounds to zero at decimali or at decimali + 1 places returns 0, e.g.
            // Round(0.004, 2) gives 0; decimali has to stay within 0 to 14, since Math.Round
            // accepts at most 15 and decimali + 1 is also passed to it.
            if ((Math.Round(numero, decimali) > 0 && Math.Round(numero, decimali + 1) > 0) || (Math.Round(numero, decimali) < 0 && Math.Round(numero, decimali + 1) < 0))
            {
                if (Math.Round(numero) != numero)
                {
                    string num = "#.";
                    if (decimali > 0)
                    {
                        for (int i = 0; i < decimali; i++)
                        {
                            num = num + "#";
                        }
                    }

                    // The pattern "#." plus one "#" per decimal formats and parses back with the
                    // current culture, e.g. 1.234567 with 2 gives "1.23" and then 1.23.
                    string t = numero.ToString(num);
                    return Convert.ToDouble(t);
                }
                else
                {
                    return numero;
                }
            }
            else
            {
                return 0;
            }
        }

       /// <summary>
       ///  restituisco l'angolo trasformato da gradi a radianti
       /// </summary>
       /// <param name="angoloInGRadi">angolo in gradi</param>
       /// <returns></returns>
        public static double Converter_Da_Gradi_A_Radianti(double angoloInGRadi)
       {
         // e.g. 180 degrees gives π.
         return Math.PI * angoloInGRadi / 180.0;
       } 


    }
   



}
