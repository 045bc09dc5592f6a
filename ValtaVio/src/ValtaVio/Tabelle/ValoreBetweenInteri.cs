/*
 * Integer min–max pair grouped under MIN-MAX for property-grid display, whose description falls
 * back to a generated label.
 */
using System;
using System.ComponentModel;

namespace ValtaVio.Tabelle
{
        public class ValoreBetweenInteri
        {
            [Category("MIN-MAX"), DisplayName("Minimo")]
            public int Minimo { get; set; }
            [Category("MIN-MAX"), DisplayName("Massimo")]
            public int Massimo { get; set; }

            [Category("MIN-MAX"), DisplayName("DescrizioneMinMax")]
            public string Descrizione
            {
                get
                {
                        // Empty or whitespace text falls back to Minimo-Massimo, so 5 and 10 give
                        // 5-10; assigning blank text restores the fallback.
                        if (string.IsNullOrWhiteSpace(_Descrizione))
                        {
                           return  Minimo.ToString() + "-" + Massimo.ToString();
                        }
                    return _Descrizione;
                }
                set { _Descrizione = value; }
            }
            private string _Descrizione = "";

            public ValoreBetweenInteri()
            {
            }
        }
    }
