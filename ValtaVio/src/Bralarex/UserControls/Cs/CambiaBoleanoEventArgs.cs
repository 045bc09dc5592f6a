/*
 * Carries one boolean as event data, fixed when the object is built and read back only through
 * Valore.
 */
using System;

namespace Bralarex.UserControls.Cs
{
    public class CambiaBoleanoEventArgs: EventArgs
    {
        private bool bValore;
        public CambiaBoleanoEventArgs(bool value)
        {
            bValore = value;
        }
        public bool Valore
        {
            get
            {
                return bValore;

            }
        }
    }
}
