///<summary>
///Funzioni Generiche riguardanti la gestione degli errori
///richiami a file, elaborazioni date
///</summary>

using System;
using System.Linq;
using System.Text;
using System.IO;
using System.Windows.Forms;
using System.Data;
using System.Security.Cryptography;

namespace ValtaVio.Funzioni
{
   public sealed class DebugBralarex
    {


       /// <summary>
       ///  sulla cartella temp di Bralarex crea un xml utilizzando la datatable passata, con il nome "debugmode"
       /// </summary>
       /// <param name="t">datatable</param>
       public static void DebugUserBralarex(DataTable t)
       {
           DebugUserBralarex(t, "debugmode");

       }


       /// <summary>
       ///  sulla cartella temp di Bralarex crea un xml utilizzando la dataset passata, con il nome "debugmode"
       /// </summary>
       /// <param name="dst">dataset</param>
       public static void DebugUserBralarex(DataSet dst)
       {
           DebugUserBralarex(dst, "debugmode");

       }


       /// <summary>
       /// sulla cartella temp di Bralarex crea un xml utilizzando la datatable passata e salvandola con il nome passato
       /// </summary>
       /// <param name="t">la struttura dati da salvare su file</param>
       /// <param name="nome">Nome del file da salvare</param>
       public static void DebugUserBralarex(DataTable t,string nome)
       {
           DataTable t1=t.Copy();
           DataSet dst = new DataSet();
           dst.Tables.Add(t1);
           DebugUserBralarex(dst, nome);
       }



       public static void DebugUserBralarex(DataSet dst, string nome)
       {
          
           string s = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Bralarex\Temp\" + nome + ".xml";
         try
           {
               dst.WriteXml(s);
           }
           catch
           {


           }
       }


       public static void DebugUserBralarex(DataRow r, string nome)
       {
           string s = "";

           for(int i = 0; i < r.Table.Columns.Count; i++)
           {
               s += r.Table.Columns[i].ColumnName + ";" + r[i].ToString() + Environment.NewLine ;
           }

           try
           {
               string s1 = Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\Bralarex\Temp\" + nome + ".txt";
               if (File.Exists(s1))
               {
                   File.Delete(s1);

               }
               StreamWriter sw = File.CreateText(s1);
               sw.Write(s);
               sw.Close();
           }
           catch
           {


           }
       }

       /// <summary>
       ///  sulla cartella documenti crea un xml utilizzando la datatable passata, con il nome "debugmode"
       /// </summary>
       /// <param name="t">datatable</param>
       public static void DebugUser(DataTable t)
       {
           DebugUser(t, "debugmode");

       }


       /// <summary>
       ///  sulla cartella documenti crea un xml utilizzando la dataset passata, con il nome "debugmode"
       /// </summary>
       /// <param name="dst">dataset</param>
       public static void DebugUser(DataSet dst)
       {
           DebugUser(dst, "debugmode");

       }


       /// <summary>
       /// sulla cartella documenti crea un xml utilizzando la datatable passata e salvandola con il nome passato
       /// </summary>
       /// <param name="t">la struttura dati da salvare su file</param>
       /// <param name="nome">Nome del file da salvare</param>
       public static void DebugUser(DataTable t, string nome)
       {
           DataTable t1 = t.Copy();
           DataSet dst = new DataSet();
           dst.Tables.Add(t1);
           DebugUser(dst, nome);
       }



       public static void DebugUser(DataSet dst, string nome)
       {

           string s = System.Environment.GetFolderPath(System.Environment.SpecialFolder.Personal) + @"\" + nome + ".xml";
           try
           {
               dst.WriteXml(s);
           }
           catch
           {


           }
       }

    }

  

    /// <summary>
    /// funzioni utili per la gestione dell stringhe
    /// </summary>
    public class FunzioniStringa
    {
        /// <summary>
        /// dammi una sottostringa
        /// </summary>
        /// <param name="stringa">stringa totale</param>
        /// <param name="dimensione">dimensione di ciascuna parte</param>
        /// <param name="numeroSS">indice della parte richiesta, partendo da sinistra e da zero</param>
        /// <returns>la stringa di cui abbiamo bisogno tipo la 3° parola delle dieci se chiamo la funzione come SottoStringa( totale,1,2)
        /// 2 :indica la 3° parola
        /// 1: ciaascuana parola è di 1 lettera </returns>
        public string SottoStringa(string stringa,int dimensione,int numeroSS)
        {
            string Result = "";

            if ((stringa.Length - (dimensione * numeroSS)) > dimensione )
            {
                Result = stringa.Substring(dimensione * numeroSS, dimensione);
            }
            else
            {
                Result = stringa.Substring(dimensione *numeroSS, stringa.Length-(dimensione * numeroSS) );
            }

            return Result;
        }

        /// <summary>
        /// elimina gli spazi
        /// </summary>
        /// <param name="stringa">stringa da elaborare</param>
        /// <returns>restituisce una stringa senza spazi</returns>
        public string EliminaSpazi(string stringa)
        {

            return stringa.Replace(" ", "");
        }

        /// <summary>
        /// completa con zeri la parte decimale del valore
        /// </summary>
        /// <param name="valore">valore numerico</param>
        /// <param name="numeroDecimali">numero di decimali desiderato</param>
        /// <returns></returns>
        public string StringaValutaZeriDecimali(double valore, int numeroDecimali)
        {
            return StringaValutaZeriDecimali(valore.ToString(), numeroDecimali);
        }


        /// <summary>
        /// completa con zeri la parte decimale del valore
        /// </summary>
        /// <param name="valore">valore come stringa, con la virgola come separatore decimale</param>
        /// <param name="numeroDecimali">numero di decimali desiderato</param>
        /// <returns></returns>
        public string StringaValutaZeriDecimali(string valore, int numeroDecimali)
        {
            int posSep = 0;
            posSep = valore.IndexOf(",");
            int lunghezzaS = 0;
            lunghezzaS = valore.Length;
            int cal = 0;
            if (posSep < 0)
            {

                valore = valore + ",";
                for (int i = 0; i < numeroDecimali; i++)
                {
                    valore = valore + "0";
                }

            }
            else
            {
                cal = lunghezzaS - (posSep + 1);
                if (cal >= 0)
                {
                    for (int i = cal; i < numeroDecimali; i++)
                    {
                        valore = valore + "0";

                    }
                }
            }



            return valore;
        }



        /// <summary>
        /// inserisce il punto come separatore delle migliaia nella parte intera
        /// </summary>
        /// <param name="valore">valore numerico</param>
        /// <returns>es. 2563,5 diventa 2.563,5</returns>
        public string StringaValutaPuntoInteri(double valore)
        {

            return StringaValutaPuntoInteri(valore.ToString());



        }


        /// <summary>
        /// inserisce il punto come separatore delle migliaia nella parte intera
        /// </summary>
        /// <param name="valore">valore come stringa, con la virgola come separatore decimale</param>
        /// <returns>es. 2563,5 diventa 2.563,5</returns>
        public string StringaValutaPuntoInteri(string valore)
        {
            int posSep = 0;
            // il segno meno non conta tra le cifre delle migliaia
            string segno = "";
            if (valore.StartsWith("-"))
            {
                segno = "-";
                valore = valore.Substring(1);
            }
            posSep = valore.IndexOf(",");

            int lunghezzaS = 0;
            int cal = 0;
            lunghezzaS = valore.Length;
            string decimals = "";
            string newValore = "";
            if (posSep >= 0)
            {
                for (int i = posSep; i < lunghezzaS; i++)
                {
                    decimals = decimals + valore[i];


                }
                valore = valore.Substring(0, posSep);
            }

            lunghezzaS = valore.Length;
            if (lunghezzaS > 3)
            {
                for (int i = 0; i < lunghezzaS - 1; i++)
                {
                    if ((lunghezzaS - (i + 1)) % 3 == 0)
                    {
                        newValore = newValore + valore[i] + ".";
                    }
                    else
                    {
                        newValore = newValore + valore[i];
                    }
                }
                newValore = newValore + valore[lunghezzaS - 1];
            }
            else
            {
                newValore = valore;
            }

            return segno + newValore + decimals;


        }

        /// <summary>
        /// riempie a destra la stringa fino alla lunghezza indicata
        /// </summary>
        /// <param name="valore">stringa da riempire</param>
        /// <param name="lunghezzamax">lunghezza da raggiungere</param>
        /// <param name="carattere">carattere da aggiungere a destra</param>
        /// <returns></returns>
        public string RimpieStringaDestra(string valore, int lunghezzamax, char carattere)
        {
            int i = valore.Length;
            while (i < lunghezzamax)
            {
                valore = valore + carattere.ToString();
                i = i + 1;
            }



            return valore;
        }


        /// <summary>
        /// riempie a sinistra la stringa fino alla lunghezza indicata
        /// </summary>
        /// <param name="valore">stringa da riempire</param>
        /// <param name="lunghezzamax">lunghezza da raggiungere</param>
        /// <param name="carattere">carattere da aggiungere a sinistra</param>
        /// <returns></returns>
        public string RimpieStringaSinistra(string valore, int lunghezzamax, char carattere)
        {
            int i = valore.Length;
            string newvalore = "";
            while (i < lunghezzamax)
            {
                newvalore = newvalore + carattere.ToString();
                i = i + 1;
            }



            return newvalore + valore;
        }

        /// <summary>
        /// se la stringa è vuota restituisce una stringa del carattere indicato
        /// </summary>
        /// <param name="valore">stringa da controllare</param>
        /// <param name="lunghezzamax">lunghezza della stringa di riempimento</param>
        /// <param name="carattere">carattere di riempimento</param>
        /// <returns></returns>
        public string RimpieStringaVuota(string valore, int lunghezzamax, char carattere)
        {
            string newvalore = "";
            int i = 0;
            if (valore.Trim().Length == 0)
            {
                while (i < lunghezzamax)
                {
                    newvalore = newvalore + carattere.ToString();
                    i = i + 1;
                }
                return newvalore;
            }
            else
            {
                return valore;
            }
        }

        /// <summary>
        /// metti delle stringhe dentro delle stringhe nelle posizioni che vuoi
        /// </summary>
        /// <param name="contenitore">chi deve contenere</param>
        /// <param name="daSostituire">chi  deve essere messo dentro</param>
        /// <param name="posizione">dove</param>
        /// <returns></returns>
        public string SostituisciStringaInStringa(string contenitore, string daSostituire, int posizione)
        {

            string totale = contenitore;
            if (posizione == 0)
            {
                if (contenitore.Length > daSostituire.Length)
                {
                    totale = daSostituire + contenitore.Substring(posizione + daSostituire.Length, contenitore.Length - daSostituire.Length);
                }
                else
                {
                    totale = daSostituire;
                }
            }
            else
            {
                if (contenitore.Length > daSostituire.Length)
                {
                    totale = contenitore.Substring(0, posizione) + daSostituire;
                    if (contenitore.Length > totale.Length)
                    {
                        totale = totale + contenitore.Substring(totale.Length, contenitore.Length - totale.Length);

                    }
                }
                else
                {
                    totale = contenitore.Substring(0, posizione) + daSostituire;

                }
            }

            return totale;


        }

        /// <summary>
        /// controlla se la stringa è composta solo dal carattere indicato
        /// </summary>
        /// <param name="contenitore">dentro la cui stringa</param>
        /// <param name="daCercare">cosa vuoi cercare</param>
        /// <returns>true se la stringa non è vuota e contiene solo quel carattere</returns>
        public bool SoloQuelCarattereInStringa(string contenitore, char daCercare)
        {
            if (contenitore.Length > 0)
            {
                for (int i = 0; i < contenitore.Length; i++)
                {
                    if (contenitore[i] != daCercare) return false;

                }
                return true;
            }
            return false;
        }


        /// <summary>
        /// controlla occorrenze stringa
        /// </summary>
        /// <param name="testo">dentro la cui stringa</param>
        /// <param name="ricerca">cosa vuoi cercare</param>
        /// <returns>il numero delle occorrenze più uno</returns>
        public long ContaStringInStringa(string testo, string ricerca)
        {
            long trovato = 1;
            int startIndex = 0;

            while ((startIndex = testo.IndexOf(ricerca, startIndex)) != -1)
            {
                trovato = trovato + 1;
                startIndex = startIndex + 1;
            }

            return trovato;
        }
       

        
        public string StampaTestoHTML(string testo)
        {
            testo = testo.Replace("<BR>", Environment.NewLine);
            return testo;

           
        }

        public string StampaTestoHTML(string testo, int nCharForLine)
        {
            testo = testo.Replace("<BR>", Environment.NewLine);

            string stringaTot = "";
            int nChar = 0;
            for (int i = 0; i < testo.Length; i++)
            {
                stringaTot = stringaTot + testo[i];
                nChar = nChar + 1;
                // un a capo del testo fa ripartire il conteggio della riga
                if (testo[i] == '\r' || testo[i] == '\n')
                {
                    nChar = 0;
                }
                else if (nChar == nCharForLine)
                {
                    nChar = 0;
                    stringaTot = stringaTot + Environment.NewLine;
                }
            }

            return stringaTot;
        }


        /// <summary>
        /// dammi la lunghezza massima
        /// </summary>
        /// <param name="valoriI"></param>
        /// <returns></returns>
        public int LunghezzaMax(int[] valoriI)
        {
            int max = valoriI[0];
            for (int i = 1; i < valoriI.Length; i++)
            {
                if (valoriI[i] > max)
                {
                    max = valoriI[i];
                }
            }
            return max;

        }

        public int LunghezzaMax(int s1, int s2)
        {
            int[] valoriI =  new int[2];
            valoriI[0] = s1 ;
            valoriI[1] = s2 ;
            return LunghezzaMax(valoriI);
        }

        public int LunghezzaMax(string s1, string s2)
        {
           

            return LunghezzaMax(s1.Length , s2.Length );
        }

        public int LunghezzaMax(float s1, float s2)
        {
            return LunghezzaMax(Convert.ToInt32(Math.Ceiling(s1)), Convert.ToInt32(Math.Ceiling(s2)));
        }

        public int LunghezzaMax(float [] v)
        {
            if (v.Length > 1)
            {
                int[] valoriI = new int[v.Length];
                for(int i=0;i<v.Length;i++)
                {
                    valoriI[i] = Convert.ToInt32(Math.Ceiling(v[i]));

                }
                return LunghezzaMax(valoriI);
            }
            else
            {
                if (v.Length == 1)
                {
                    return Convert.ToInt32(Math.Ceiling(v[0]));
                }
                else
                {
                    return 0;
                }

            }
        }



        public string DammiSoloINumeri(string str)
        {
            System.Text.RegularExpressions.Regex reg = new System.Text.RegularExpressions.Regex("[^0-9]");
            str = reg.Replace(str, "");
            return str;

        }


        public double DammiUnNumeroDecimale(string valore, int numDec)
        {
            valore =DammiSoloINumeri(valore);
            if (valore.Length > 0)
            {
              
                string intero = valore;
                string dec = "0";
                if (numDec > 0)
                {
                    if (valore.Length > numDec)
                    {
                        intero = valore.Substring(0, valore.Length - numDec);
                        dec = valore.Substring(intero.Length, numDec);
                    }
                    else
                    {
                        intero = "0";
                        dec = valore;
                    }
                }

                valore = intero + "," + dec;
            }
            else
            {
                valore = "0";
            }

            return  Convert.ToDouble(valore);

        }


    }




    /// <summary>
    /// classe matematica per dare una pseudo stringa casuale
    /// </summary>
    public class RandomString
    {
        StringBuilder builder;
        RandomNumberGenerator random;

        public RandomString()
        {
            builder = new StringBuilder();
            random = RandomNumberGenerator.Create();
        }

        public string GetRandomString(int size, bool lowerCase)
        {

            builder.Clear();
            byte[] buffer = new byte[4];
            for (int i = 0; i < size; i++)
            {


                char ch;
                random.GetBytes(buffer);
                double caso = BitConverter.ToUInt32(buffer, 0) / 4294967296.0;
                ch = Convert.ToChar(Convert.ToInt32(Math.Floor(26 * caso + 65)));
                builder.Append(ch);
            }

            if (lowerCase)
                return builder.ToString().ToLower();

            return builder.ToString();
        }
    }


    public sealed class RegxBralarex
    {


       // OrarioMatematico	^((0?[1-9]|1[012])([0-5][0-9]){0,2})$|^([01][0-9]|2[0-3])([0-5][0-9]){0,2}$|^(0){1}$	System.String
       
        public static string RegxOrarioMatematico()
        {
            return @"^((0?[1-9]|1[012])([0-5][0-9]){0,2})$|^([01][0-9]|2[0-3])([0-5][0-9]){0,2}$|^(0){1}$";
        }
        

    }


  
    public sealed class SostituzioniStringhe
    {

        public static string NomeFile(string t)
        {
            return t.Replace('\\', '_').Replace('/','_');
        }
    }


    public class VersioneBralarex
    {

        public VersioneBralarex()
        {

        }


        public int[] ReadVersion(string versione)
        {
            int[] toRet = new int[4];
            string[] vs = null;
           

            if (versione.Length>0)
            { }
            else
            {
                versione = "0.0.0.0";
            }

            vs = versione.Split('.');

            for (int i = 0; i < vs.Length; i++)
                toRet[i] = int.Parse(vs[i]);

            if (vs.Length < 4)
            {
                for (int i = vs.Length; i < 4; i++)
                    toRet[i] = -1;

            }

            return toRet;
        }



        public bool IsToUpdate(string versioneServer,string versioneClient)
        {
            bool toUpdate = false;

            int[] futureVersion = ReadVersion(versioneServer);
            int[] version = ReadVersion(versioneClient);

            for (int i = 0; i < 4; i++)
            {
                if (futureVersion[i] > version[i])
                {
                    toUpdate = true;
                    break;
                }
                else if (futureVersion[i] < version[i])
                {
                    toUpdate = false;
                    break;
                }
            }
            return toUpdate;
        }



    }
}
