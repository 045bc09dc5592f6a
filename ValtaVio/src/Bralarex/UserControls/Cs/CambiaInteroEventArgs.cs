/*
 * Carries one integer as event data; it is set once by the constructor and read-only through
 * Valore.
 */
using System;

namespace Bralarex.UserControls.Cs
{
    public class CambiaInteroEventArgs : EventArgs
    {
        private int valore;
        public CambiaInteroEventArgs(int value)
        {
            valore = value;
        }
        public int Valore
        {
            get
            {
                return valore;

            }
        }
    }
}
