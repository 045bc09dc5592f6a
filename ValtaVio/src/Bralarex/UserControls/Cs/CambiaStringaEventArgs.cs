/*
 * Carries one string as event data, possibly null, set once by the constructor and read through
 * Valore.
 */
using System;

namespace Bralarex.UserControls.Cs
{
    public class CambiaStringaEventArgs : EventArgs
    {
        private string valore;
        public CambiaStringaEventArgs(string value)
        {
            valore = value;
        }
        public string Valore
        {
            get
            {
                return valore;

            }
        }
    }
}
