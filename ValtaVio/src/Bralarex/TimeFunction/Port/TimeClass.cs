/*
 * Converts between DateTime and the yyyyMMdd integer form using the invariant culture, so results
 * don't depend on the user's regional settings.
 */
using System;
using System.Globalization;

namespace Bralarex.TimeFunction.Port
{
    /// <summary>
    /// la data matematica è la data come intero yyyyMMdd
    /// </summary>
    public class TimeClass
    {
        private const string formato = "yyyyMMdd";

        public int MathDateNow()
        {
            return Convert.ToInt32(DateTime.Now.ToString(formato, CultureInfo.InvariantCulture));
        }

        public int SommaGiorni(int dataMatematica, int giorni)
        {
            // The days are added on DateTime, so month and year boundaries roll over, and a
            // negative giorni goes back.
            return Convert.ToInt32(DammiDateTime(dataMatematica).AddDays(giorni).ToString(formato, CultureInfo.InvariantCulture));
        }

        public DateTime DammiDateTime(int dataMatematica)
        {
            return DateTime.ParseExact(dataMatematica.ToString(), formato, CultureInfo.InvariantCulture);
        }
    }
}
