/*
 * Turns an eight-digit number into a short text code and back, through seven parallel pairs of
 * static methods. Each CreaCodice variant splits the decimal digits of datavalidita, maps six of
 * them to fixed letter groups and interleaves filler from RandomString. The matching CreaData
 * variant reads those groups back from fixed offsets and adds each digit's place value to
 * 20000000. The pairs differ in prefix letters, group tables and lengths, so a code must be
 * decoded by the CreaData method with the same suffix as the method that made it. Both halves work
 * only when pwd equals the fixed passphrase, and every Controlla method returns false.
 */
namespace ValtaVio.Funzioni
{
    /// <summary>
    /// Has no fields and only static members, so an instance made with the public constructor
    /// carries no state and callers use the methods on the type itself. No method here calls
    /// another, and the encode/decode pairs agree only because their tables and offsets mirror each
    /// other by hand.
    /// </summary>
    public sealed class CeckDataFineValidita
    {
        public CeckDataFineValidita()
        {
        }
        /// <summary>
        /// Returns false on every call, takes no input and does not consult CreaData or any code
        /// produced by CreaCodice.
        /// </summary>
        public static bool Controlla()
        {
            bool res = false;
            return res;
        }

        /// <summary>
        /// Builds a 13-character code from the eight decimal digits of datavalidita, called d0 to
        /// d7 by position. In order it writes one letter for d6, two letters for d7, two filler
        /// characters, the digit 9 minus d2, one filler character, two letters for d5, two letters
        /// for d3, one letter for d4 and one final filler character. d0 and d1 are not written, and
        /// CreaData restores them as the leading 2 and 0 of its 20000000 base. A non-matching pwd
        /// returns the empty res.
        /// </summary>
        public static string CreaCodice(string pwd, int datavalidita)
        {
            string res = "";
            // int.ToString gives the decimal digits here. A value with fewer than eight characters
            // makes one of the Substring calls below throw ArgumentOutOfRangeException, and a
            // minus sign counts as a character. Digits after the eighth are never read. dum first
            // holds this digit text and is later reused to hold the code as it is built.
            string dum = datavalidita.ToString();

            // The passphrase test guards all of the encoding. string == compares ordinally and is
            // case-sensitive, so a pwd that differs only in letter case is rejected.
            if (pwd == "gilgamesh")
            {
                // Each of the eight locals holds one digit as a one-character string, taken by
                // position only: giorno is d0, giorno2 d1, mese d2, mese2 d3, anno d4, anno2 d5,
                // anno3 d6 and anno4 d7. The decoder's place values show which place each one
                // fills, and that place does not always match the name.
                string giorno = dum.Substring(0, 1);
                string giorno2 = dum.Substring(1, 1);
                string mese = dum.Substring(2, 1);
                string mese2 = dum.Substring(3, 1);
                string anno = dum.Substring(4, 1);
                string anno2 = dum.Substring(5, 1);
                string anno3 = dum.Substring(6, 1);
                string anno4 = dum.Substring(7, 1);

                // The first group replaces dum instead of appending to it, which drops the digit
                // text held so far. That happens only when d0 is 2 and d6 is 0 to 3. Otherwise dum
                // still holds the whole digit string, and every later group is appended after it,
                // so the result no longer lines up with CreaData's offsets.
                switch (giorno)
                {
                    case "2":
                        switch (anno3)
                        {
                            case "0":
                                dum = "A";
                                break;
                            case "1":
                                dum = "E";
                                break;
                            case "2":
                                dum = "I";
                                break;
                            case "3":
                                dum = "O";
                                break;
                        }

                        break;
                }
                // Appends two letters for d7, but only when d1 is 0, as it is for any 20xxxxxx
                // input. CreaData reads them at offsets 1–2 and adds 0 to 9, the units place. For
                // example, a d7 of 7 appends cL, which decodes to +7.
                switch (giorno2)
                {
                    case "0":
                        switch (anno4)
                        {
                            case "0":
                                dum = dum + "aC";
                                break;
                            case "1":
                                dum = dum + "nD";
                                break;
                            case "2":
                                dum = dum + "dE";
                                break;
                            case "3":
                                dum = dum + "rF";
                                break;
                            case "4":
                                dum = dum + "aG";
                                break;
                            case "5":
                                dum = dum + "cH";
                                break;
                            case "6":
                                dum = dum + "iI";
                                break;
                            case "7":
                                dum = dum + "cL";
                                break;
                            case "8":
                                dum = dum + "cM";
                                break;
                            case "9":
                                dum = dum + "hN";
                                break;
                        }
                        break;
                }
                // The two filler characters from RandomString sit at offsets 3–4, and CreaData
                // skips over them. CreaData's fixed offsets assume that this call adds exactly two
                // characters and that the later calls add exactly one each.
                RandomString b = new RandomString();
                dum = dum + b.GetRandomString(2,false);
                // d2 is stored as its complement, 9 minus d2, so 2 is written as 7 and 0 as 9.
                // CreaData reverses this at offset 5 and adds d2 × 100000. A d2 outside the table
                // appends nothing and shifts every later offset left by one.
                switch (mese)
                {
                    case "0":
                        dum = dum + "9";
                        break;
                    case "1":
                        dum = dum + "8";
                        break;
                    case "2":
                        dum = dum + "7";
                        break;
                    case "3":
                        dum = dum + "6";
                        break;
                    case "4":
                        dum = dum + "5";
                        break;
                    case "5":
                        dum = dum + "4";
                        break;
                    case "6":
                        dum = dum + "3";
                        break;
                    case "7":
                        dum = dum + "2";
                        break;
                    case "8":
                        dum = dum + "1";
                        break;
                    case "9":
                        dum = dum + "0";
                        break;
                }
                // A single filler character at offset 6, which the decoder skips.
                dum = dum + b.GetRandomString(1,true);

                // d5 becomes two lower-case letters at offsets 7–8. CreaData decodes them as d5 ×
                // 100, the hundreds place, so 2 → de → +200.
                switch (anno2)
                {
                    case "0":
                        dum = dum + "ab";
                        break;
                    case "1":
                        dum = dum + "no";
                        break;
                    case "2":
                        dum = dum + "de";
                        break;
                    case "3":
                        dum = dum + "rs";
                        break;
                    case "4":
                        dum = dum + "ac";
                        break;
                    case "5":
                        dum = dum + "cd";
                        break;
                    case "6":
                        dum = dum + "il";
                        break;
                    case "7":
                        dum = dum + "cb";
                        break;
                    case "8":
                        dum = dum + "cm";
                        break;
                    case "9":
                        dum = dum + "hi";
                        break;
                }
                // d3 becomes two upper-case letters at offsets 9–10, decoded as d3 × 10000. This
                // table differs from the mese2 tables in the P22, P20, CRM, QLTY and PROD encoders
                // at 3 only: it writes AC where those write WW.
                switch (mese2)
                {
                    case "0":
                        dum = dum + "NX";
                        break;
                    case "1":
                        dum = dum + "DE";
                        break;
                    case "2":
                        dum = dum + "RS";
                        break;
                    case "3":
                        dum = dum + "AC";
                        break;
                    case "4":
                        dum = dum + "CD";
                        break;
                    case "5":
                        dum = dum + "IL";
                        break;
                    case "6":
                        dum = dum + "CB";
                        break;
                    case "7":
                        dum = dum + "CM";
                        break;
                    case "8":
                        dum = dum + "HI";
                        break;
                    case "9":
                        dum = dum + "XX";
                        break;
                }
                // Only a d4 of 0 or 1 is handled, giving A or D at offset 11, which decodes to +0
                // or +1000. Any other d4 appends nothing, so offset 11 then holds the closing
                // filler character and CreaData reads that instead.
                switch (anno)
                {
                    case "0":
                        dum = dum + "A";
                        break;
                    case "1":
                        dum = dum + "D";
                        break;
                }
                // The closing filler character at offset 12 brings the code to 13 characters when
                // every group was written.
                dum = dum + b.GetRandomString(1,false);

                // Worked example: 20251207 gives A, cL, two filler characters, 7, one filler
                // character, de, IL, D and one filler character. CreaData adds 0 + 7 + 200000 +
                // 200 + 50000 + 1000 to 20000000 and returns 20251207.
                res = dum;
            }
            return res;
        }

        /// <summary>
        /// Rebuilds the number from a CreaCodice code by reading six fixed slices and adding a
        /// place value for each one to 20000000. The filler at offsets 3–4, 6 and 12 is skipped. A
        /// slice that matches no entry adds 0, so a foreign or altered code still yields a number
        /// and no error is raised. A code shorter than 12 characters throws
        /// ArgumentOutOfRangeException, and a null codice throws NullReferenceException once pwd
        /// matches.
        /// </summary>
        public static int CreaData(string pwd, string codice)
        {
            // Returned unchanged when pwd does not match. The same value comes back when every
            // group decodes to zero, so the result alone does not show which of the two happened.
            int res = 20000000;

            if (pwd == "gilgamesh")
            {
                string giorno = codice.Substring(0, 1);
                switch (giorno)
                {
                    case "A":
                        res = res + 0;
                        break;
                    case "E":
                        res = res + 10;
                        break;
                    case "I":
                        res = res + 20;
                        break;
                    case "O":
                        res = res + 30;
                        break;
                }

                // Offsets 1–2 give the units place, 0 to 9. The default branch adds 0, the same as
                // aC, so an unknown pair and a real 0 decode alike.
                string giorno2 = codice.Substring(1, 2);
                switch (giorno2)
                {
                    case "aC":
                        res = res + 0;
                        break;
                    case "nD":
                        res = res + 1;
                        break;
                    case "dE":
                        res = res + 2;
                        break;
                    case "rF":
                        res = res + 3;
                        break;
                    case "aG":
                        res = res + 4;
                        break;
                    case "cH":
                        res = res + 5;
                        break;
                    case "iI":
                        res = res + 6;
                        break;
                    case "cL":
                        res = res + 7;
                        break;
                    case "cM":
                        res = res + 8;
                        break;
                    case "hN":
                        res = res + 9;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // Offset 5 holds 9 minus d2, and this table undoes that: 9 adds 0, and each step
                // down adds another 100000, up to 900000 for 0. For example, the character 7 gives
                // +200000.
                string anno = codice.Substring(5, 1);
                switch (anno)
                {
                    case "9":
                        res = res + 0;
                        break;
                    case "8":
                        res = res + 100000;
                        break;
                    case "7":
                        res = res + 200000;
                        break;
                    case "6":
                        res = res + 300000;
                        break;
                    case "5":
                        res = res + 400000;
                        break;
                    case "4":
                        res = res + 500000;
                        break;
                    case "3":
                        res = res + 600000;
                        break;
                    case "2":
                        res = res + 700000;
                        break;
                    case "1":
                        res = res + 800000;
                        break;
                    case "0":
                        res = res + 900000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // Offsets 7–8 give the hundreds place, read with the same lower-case pair table
                // that CreaCodice uses for d5.
                string anno2 = codice.Substring(7, 2);
                switch (anno2)
                {
                    case "ab":
                        res = res + 0;
                        break;
                    case "no":
                        res = res + 100;
                        break;
                    case "de":
                        res = res + 200;
                        break;
                    case "rs":
                        res = res + 300;
                        break;
                    case "ac":
                        res = res + 400;
                        break;
                    case "cd":
                        res = res + 500;
                        break;
                    case "il":
                        res = res + 600;
                        break;
                    case "cb":
                        res = res + 700;
                        break;
                    case "cm":
                        res = res + 800;
                        break;
                    case "hi":
                        res = res + 900;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offsets 9–10 give the ten-thousands place. Here AC means 3, which matches
                // CreaCodice but not the variants that use WW for 3.
                string mese = codice.Substring(9, 2);
                switch (mese)
                {
                    case "NX":
                        res = res + 0;
                        break;
                    case "DE":
                        res = res + 10000;
                        break;
                    case "RS":
                        res = res + 20000;
                        break;
                    case "AC":
                        res = res + 30000;
                        break;
                    case "CD":
                        res = res + 40000;
                        break;
                    case "IL":
                        res = res + 50000;
                        break;
                    case "CB":
                        res = res + 60000;
                        break;
                    case "CM":
                        res = res + 70000;
                        break;
                    case "HI":
                        res = res + 80000;
                        break;
                    case "XX":
                        res = res + 90000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offset 11 gives the thousands place: D adds 1000, and A or any other character
                // adds 0. With every maximum added, the largest possible return is 20991939, which
                // is well inside int range.
                string anno3 = codice.Substring(11, 1);
                switch (anno3)
                {
                    case "A":
                        res = res + 0;
                        break;
                    case "D":
                        res = res + 1000;
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns false on every call and reads neither CreaCodiceP22 output nor any other input.
        /// </summary>
        public static bool ControllaP22()
        {
            bool res = false;
            return res;
        }

        /// <summary>
        /// Builds a 16-character code in the same digit order as CreaCodice, but with wider groups.
        /// In order it writes P plus A, E, Z or O for d6, three characters for d7, two filler
        /// characters, 9 minus d2, one filler character, three characters for d5, two for d3, A or
        /// U for d4 and one closing filler character. Only CreaDataP22 uses these offsets. A
        /// non-matching pwd returns an empty string.
        /// </summary>
        public static string CreaCodiceP22(string pwd, int datavalidita)
        {
            string res = "";
            // As in CreaCodice, a value with fewer than eight characters throws
            // ArgumentOutOfRangeException at the Substring calls below, and only the first eight
            // characters count.
            string dum = datavalidita.ToString();

            if (pwd == "gilgamesh")
            {
                // The same positional split as in CreaCodice: giorno through anno4 are d0 through
                // d7.
                string giorno = dum.Substring(0, 1);
                string giorno2 = dum.Substring(1, 1);
                string mese = dum.Substring(2, 1);
                string mese2 = dum.Substring(3, 1);
                string anno = dum.Substring(4, 1);
                string anno2 = dum.Substring(5, 1);
                string anno3 = dum.Substring(6, 1);
                string anno4 = dum.Substring(7, 1);

                // Replaces dum with a two-character prefix, P followed by A, E, Z or O for a d6 of
                // 0 to 3. CreaDataP22 reads only the second character. When d0 is not 2, dum keeps
                // the digit string instead, and the offsets below no longer hold.
                switch (giorno)
                {
                    case "2":
                        switch (anno3)
                        {
                            case "0":
                                dum = "PA";
                                break;
                            case "1":
                                dum = "PE";
                                break;
                            case "2":
                                dum = "PZ";
                                break;
                            case "3":
                                dum = "PO";
                                break;
                        }

                        break;
                }
                // d7 becomes three characters at offsets 2–4, used only when d1 is 0. Most entries
                // put a 2 in the middle of the CreaCodice pair, but 1 gives n2Y.
                switch (giorno2)
                {
                    case "0":
                        switch (anno4)
                        {
                            case "0":
                                dum = dum + "a2C";
                                break;
                            case "1":
                                dum = dum + "n2Y";
                                break;
                            case "2":
                                dum = dum + "d2E";
                                break;
                            case "3":
                                dum = dum + "r2F";
                                break;
                            case "4":
                                dum = dum + "a2G";
                                break;
                            case "5":
                                dum = dum + "c2H";
                                break;
                            case "6":
                                dum = dum + "i2I";
                                break;
                            case "7":
                                dum = dum + "c2L";
                                break;
                            case "8":
                                dum = dum + "c2M";
                                break;
                            case "9":
                                dum = dum + "h2N";
                                break;
                        }
                        break;
                }
                // Two filler characters at offsets 5–6, which CreaDataP22 skips.
                RandomString b = new RandomString();
                dum = dum + b.GetRandomString(2, false);
                // 9 minus d2 goes to offset 7, so a d2 of 5 writes 4.
                switch (mese)
                {
                    case "0":
                        dum = dum + "9";
                        break;
                    case "1":
                        dum = dum + "8";
                        break;
                    case "2":
                        dum = dum + "7";
                        break;
                    case "3":
                        dum = dum + "6";
                        break;
                    case "4":
                        dum = dum + "5";
                        break;
                    case "5":
                        dum = dum + "4";
                        break;
                    case "6":
                        dum = dum + "3";
                        break;
                    case "7":
                        dum = dum + "2";
                        break;
                    case "8":
                        dum = dum + "1";
                        break;
                    case "9":
                        dum = dum + "0";
                        break;
                }
                // One filler character at offset 8.
                dum = dum + b.GetRandomString(1, true);

                // d5 becomes three characters at offsets 9–11, each a CreaCodice pair with 2 in
                // the middle, and decodes as d5 × 100.
                switch (anno2)
                {
                    case "0":
                        dum = dum + "a2b";
                        break;
                    case "1":
                        dum = dum + "n2o";
                        break;
                    case "2":
                        dum = dum + "d2e";
                        break;
                    case "3":
                        dum = dum + "r2s";
                        break;
                    case "4":
                        dum = dum + "a2c";
                        break;
                    case "5":
                        dum = dum + "c2d";
                        break;
                    case "6":
                        dum = dum + "i2l";
                        break;
                    case "7":
                        dum = dum + "c2b";
                        break;
                    case "8":
                        dum = dum + "c2m";
                        break;
                    case "9":
                        dum = dum + "h2i";
                        break;
                }
                // d3 becomes two characters at offsets 12–13. WW stands for 3 here, unlike AC in
                // CreaCodice.
                switch (mese2)
                {
                    case "0":
                        dum = dum + "NX";
                        break;
                    case "1":
                        dum = dum + "DE";
                        break;
                    case "2":
                        dum = dum + "RS";
                        break;
                    case "3":
                        dum = dum + "WW";
                        break;
                    case "4":
                        dum = dum + "CD";
                        break;
                    case "5":
                        dum = dum + "IL";
                        break;
                    case "6":
                        dum = dum + "CB";
                        break;
                    case "7":
                        dum = dum + "CM";
                        break;
                    case "8":
                        dum = dum + "HI";
                        break;
                    case "9":
                        dum = dum + "XX";
                        break;
                }
                // d4 becomes A or U at offset 14. A d4 other than 0 or 1 appends nothing and pulls
                // the closing filler character into that offset.
                switch (anno)
                {
                    case "0":
                        dum = dum + "A";
                        break;
                    case "1":
                        dum = dum + "U";
                        break;
                }
                // The closing filler character at offset 15.
                dum = dum + b.GetRandomString(1, false);

                // Worked example: 20251207 gives PA, c2L, two filler characters, 7, one filler
                // character, d2e, IL, U and one filler character. CreaDataP22 adds 0 + 7 + 200000
                // + 200 + 50000 + 1000 to 20000000 and returns 20251207.
                res = dum;
            }
            return res;
        }

        /// <summary>
        /// Decodes a CreaCodiceP22 code by reading offsets 1, 2–4, 7, 9–11, 12–13 and 14, and
        /// adding each place value to 20000000. The leading P and the filler at 5–6, 8 and 15 are
        /// not read. The code needs at least 15 characters, or Substring throws. Unmatched slices
        /// add 0.
        /// </summary>
        public static int CreaDataP22(string pwd, string codice)
        {
            int res = 20000000;

            if (pwd == "gilgamesh")
            {
                // Offset 1, after the P, gives the tens place: A, E, Z and O add 0 to 30.
                string giorno = codice.Substring(1, 1);
                switch (giorno)
                {
                    case "A":
                        res = res + 0;
                        break;
                    case "E":
                        res = res + 10;
                        break;
                    case "Z":
                        res = res + 20;
                        break;
                    case "O":
                        res = res + 30;
                        break;
                }

                // Three characters at offsets 2–4 give the units place. The default branch adds 0,
                // the same as a2C.
                string giorno2 = codice.Substring(2, 3);
                switch (giorno2)
                {
                    case "a2C":
                        res = res + 0;
                        break;
                    case "n2Y":
                        res = res + 1;
                        break;
                    case "d2E":
                        res = res + 2;
                        break;
                    case "r2F":
                        res = res + 3;
                        break;
                    case "a2G":
                        res = res + 4;
                        break;
                    case "c2H":
                        res = res + 5;
                        break;
                    case "i2I":
                        res = res + 6;
                        break;
                    case "c2L":
                        res = res + 7;
                        break;
                    case "c2M":
                        res = res + 8;
                        break;
                    case "h2N":
                        res = res + 9;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // Offset 7 holds 9 minus d2. The table restores d2 × 100000, so the character 4
                // adds 500000.
                string anno = codice.Substring(7, 1);
                switch (anno)
                {
                    case "9":
                        res = res + 0;
                        break;
                    case "8":
                        res = res + 100000;
                        break;
                    case "7":
                        res = res + 200000;
                        break;
                    case "6":
                        res = res + 300000;
                        break;
                    case "5":
                        res = res + 400000;
                        break;
                    case "4":
                        res = res + 500000;
                        break;
                    case "3":
                        res = res + 600000;
                        break;
                    case "2":
                        res = res + 700000;
                        break;
                    case "1":
                        res = res + 800000;
                        break;
                    case "0":
                        res = res + 900000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The triplet at offsets 9–11 gives the hundreds place.
                string anno2 = codice.Substring(9, 3);
                switch (anno2)
                {
                    case "a2b":
                        res = res + 0;
                        break;
                    case "n2o":
                        res = res + 100;
                        break;
                    case "d2e":
                        res = res + 200;
                        break;
                    case "r2s":
                        res = res + 300;
                        break;
                    case "a2c":
                        res = res + 400;
                        break;
                    case "c2d":
                        res = res + 500;
                        break;
                    case "i2l":
                        res = res + 600;
                        break;
                    case "c2b":
                        res = res + 700;
                        break;
                    case "c2m":
                        res = res + 800;
                        break;
                    case "h2i":
                        res = res + 900;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // The pair at offsets 12–13 gives the ten-thousands place, with WW for 3 to match
                // CreaCodiceP22.
                string mese = codice.Substring(12, 2);
                switch (mese)
                {
                    case "NX":
                        res = res + 0;
                        break;
                    case "DE":
                        res = res + 10000;
                        break;
                    case "RS":
                        res = res + 20000;
                        break;
                    case "WW":
                        res = res + 30000;
                        break;
                    case "CD":
                        res = res + 40000;
                        break;
                    case "IL":
                        res = res + 50000;
                        break;
                    case "CB":
                        res = res + 60000;
                        break;
                    case "CM":
                        res = res + 70000;
                        break;
                    case "HI":
                        res = res + 80000;
                        break;
                    case "XX":
                        res = res + 90000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offset 14 gives the thousands place: U adds 1000, and A or anything else adds 0.
                string anno3 = codice.Substring(14, 1);
                switch (anno3)
                {
                    case "A":
                        res = res + 0;
                        break;
                    case "U":
                        res = res + 1000;
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns false on every call without reading any input.
        /// </summary>
        public static bool ControllaP20()
        {
            bool res = false;
            return res;
        }

        /// <summary>
        /// Builds an 18-character code. In order it writes a three-character prefix P, f/g/h/i and
        /// 2 for d6, the P22 triplet for d7, two filler characters, 9 minus d2, one filler
        /// character, the P22 triplet for d5, two characters for d3, 0W or 0Y for d4 and one
        /// closing filler character. The longer prefix moves every later group one place right
        /// compared with P22, so CreaDataP22 cannot read these codes. A non-matching pwd returns an
        /// empty string.
        /// </summary>
        public static string CreaCodiceP20(string pwd, int datavalidita)
        {
            string res = "";
            // The digit text must have at least eight characters, or Substring throws
            // ArgumentOutOfRangeException.
            string dum = datavalidita.ToString();

            if (pwd == "gilgamesh")
            {
                // The same split by position, with giorno through anno4 as d0 through d7.
                string giorno = dum.Substring(0, 1);
                string giorno2 = dum.Substring(1, 1);
                string mese = dum.Substring(2, 1);
                string mese2 = dum.Substring(3, 1);
                string anno = dum.Substring(4, 1);
                string anno2 = dum.Substring(5, 1);
                string anno3 = dum.Substring(6, 1);
                string anno4 = dum.Substring(7, 1);

                // For a d6 of 0 to 3 the prefix is Pf2, Pg2, Ph2 or Pi2. Its second character
                // carries the value and its third is a fixed 2.
                switch (giorno)
                {
                    case "2":
                        switch (anno3)
                        {
                            case "0":
                                dum = "Pf2";
                                break;
                            case "1":
                                dum = "Pg2";
                                break;
                            case "2":
                                dum = "Ph2";
                                break;
                            case "3":
                                dum = "Pi2";
                                break;
                        }

                        break;
                }
                // The same d7 triplets as P22, here at offsets 3–5 and written only when d1 is 0.
                switch (giorno2)
                {
                    case "0":
                        switch (anno4)
                        {
                            case "0":
                                dum = dum + "a2C";
                                break;
                            case "1":
                                dum = dum + "n2Y";
                                break;
                            case "2":
                                dum = dum + "d2E";
                                break;
                            case "3":
                                dum = dum + "r2F";
                                break;
                            case "4":
                                dum = dum + "a2G";
                                break;
                            case "5":
                                dum = dum + "c2H";
                                break;
                            case "6":
                                dum = dum + "i2I";
                                break;
                            case "7":
                                dum = dum + "c2L";
                                break;
                            case "8":
                                dum = dum + "c2M";
                                break;
                            case "9":
                                dum = dum + "h2N";
                                break;
                        }
                        break;
                }
                // Filler at offsets 6–7.
                RandomString b = new RandomString();
                dum = dum + b.GetRandomString(2, false);
                // 9 minus d2 at offset 8.
                switch (mese)
                {
                    case "0":
                        dum = dum + "9";
                        break;
                    case "1":
                        dum = dum + "8";
                        break;
                    case "2":
                        dum = dum + "7";
                        break;
                    case "3":
                        dum = dum + "6";
                        break;
                    case "4":
                        dum = dum + "5";
                        break;
                    case "5":
                        dum = dum + "4";
                        break;
                    case "6":
                        dum = dum + "3";
                        break;
                    case "7":
                        dum = dum + "2";
                        break;
                    case "8":
                        dum = dum + "1";
                        break;
                    case "9":
                        dum = dum + "0";
                        break;
                }
                // A single filler character at offset 9.
                dum = dum + b.GetRandomString(1, true);

                // The d5 triplet at offsets 10–12, using the same table as P22.
                switch (anno2)
                {
                    case "0":
                        dum = dum + "a2b";
                        break;
                    case "1":
                        dum = dum + "n2o";
                        break;
                    case "2":
                        dum = dum + "d2e";
                        break;
                    case "3":
                        dum = dum + "r2s";
                        break;
                    case "4":
                        dum = dum + "a2c";
                        break;
                    case "5":
                        dum = dum + "c2d";
                        break;
                    case "6":
                        dum = dum + "i2l";
                        break;
                    case "7":
                        dum = dum + "c2b";
                        break;
                    case "8":
                        dum = dum + "c2m";
                        break;
                    case "9":
                        dum = dum + "h2i";
                        break;
                }
                // The d3 pair at offsets 13–14, with WW for 3.
                switch (mese2)
                {
                    case "0":
                        dum = dum + "NX";
                        break;
                    case "1":
                        dum = dum + "DE";
                        break;
                    case "2":
                        dum = dum + "RS";
                        break;
                    case "3":
                        dum = dum + "WW";
                        break;
                    case "4":
                        dum = dum + "CD";
                        break;
                    case "5":
                        dum = dum + "IL";
                        break;
                    case "6":
                        dum = dum + "CB";
                        break;
                    case "7":
                        dum = dum + "CM";
                        break;
                    case "8":
                        dum = dum + "HI";
                        break;
                    case "9":
                        dum = dum + "XX";
                        break;
                }
                // d4 becomes 0W or 0Y at offsets 15–16. CreaDataP20 reads only offset 16, so the
                // leading 0 is padding there.
                switch (anno)
                {
                    case "0":
                        dum = dum + "0W";
                        break;
                    case "1":
                        dum = dum + "0Y";
                        break;
                }
                // The closing filler character at offset 17.
                dum = dum + b.GetRandomString(1, false);

                // Worked example: 20251207 gives Pf2, c2L, two filler characters, 7, one filler
                // character, d2e, IL, 0Y and one filler character. Decoding adds 0 + 7 + 200000 +
                // 200 + 50000 + 1000 to 20000000 and returns 20251207.
                res = dum;
            }
            return res;
        }

        /// <summary>
        /// Decodes a CreaCodiceP20 code from offsets 1, 3–5, 8, 10–12, 13–14 and 16. It skips the
        /// prefix letters at 0 and 2, the filler and the 0 at offset 15. The code needs at least 17
        /// characters. Unmatched slices add 0.
        /// </summary>
        public static int CreaDataP20(string pwd, string codice)
        {
            int res = 20000000;

            if (pwd == "gilgamesh")
            {
                // Offset 1 gives the tens place: f, g, h and i add 0, 10, 20 and 30.
                string giorno = codice.Substring(1, 1);
                switch (giorno)
                {
                    case "f":
                        res = res + 0;
                        break;
                    case "g":
                        res = res + 10;
                        break;
                    case "h":
                        res = res + 20;
                        break;
                    case "i":
                        res = res + 30;
                        break;
                }

                // The triplet at offsets 3–5 gives the units place.
                string giorno2 = codice.Substring(3, 3);
                switch (giorno2)
                {
                    case "a2C":
                        res = res + 0;
                        break;
                    case "n2Y":
                        res = res + 1;
                        break;
                    case "d2E":
                        res = res + 2;
                        break;
                    case "r2F":
                        res = res + 3;
                        break;
                    case "a2G":
                        res = res + 4;
                        break;
                    case "c2H":
                        res = res + 5;
                        break;
                    case "i2I":
                        res = res + 6;
                        break;
                    case "c2L":
                        res = res + 7;
                        break;
                    case "c2M":
                        res = res + 8;
                        break;
                    case "h2N":
                        res = res + 9;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The complemented d2 digit at offset 8 gives the hundred-thousands place.
                string anno = codice.Substring(8, 1);
                switch (anno)
                {
                    case "9":
                        res = res + 0;
                        break;
                    case "8":
                        res = res + 100000;
                        break;
                    case "7":
                        res = res + 200000;
                        break;
                    case "6":
                        res = res + 300000;
                        break;
                    case "5":
                        res = res + 400000;
                        break;
                    case "4":
                        res = res + 500000;
                        break;
                    case "3":
                        res = res + 600000;
                        break;
                    case "2":
                        res = res + 700000;
                        break;
                    case "1":
                        res = res + 800000;
                        break;
                    case "0":
                        res = res + 900000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The triplet at offsets 10–12 gives the hundreds place.
                string anno2 = codice.Substring(10, 3);
                switch (anno2)
                {
                    case "a2b":
                        res = res + 0;
                        break;
                    case "n2o":
                        res = res + 100;
                        break;
                    case "d2e":
                        res = res + 200;
                        break;
                    case "r2s":
                        res = res + 300;
                        break;
                    case "a2c":
                        res = res + 400;
                        break;
                    case "c2d":
                        res = res + 500;
                        break;
                    case "i2l":
                        res = res + 600;
                        break;
                    case "c2b":
                        res = res + 700;
                        break;
                    case "c2m":
                        res = res + 800;
                        break;
                    case "h2i":
                        res = res + 900;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // The pair at offsets 13–14 gives the ten-thousands place, with WW for 3.
                string mese = codice.Substring(13, 2);
                switch (mese)
                {
                    case "NX":
                        res = res + 0;
                        break;
                    case "DE":
                        res = res + 10000;
                        break;
                    case "RS":
                        res = res + 20000;
                        break;
                    case "WW":
                        res = res + 30000;
                        break;
                    case "CD":
                        res = res + 40000;
                        break;
                    case "IL":
                        res = res + 50000;
                        break;
                    case "CB":
                        res = res + 60000;
                        break;
                    case "CM":
                        res = res + 70000;
                        break;
                    case "HI":
                        res = res + 80000;
                        break;
                    case "XX":
                        res = res + 90000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offset 16 is the second character of 0W or 0Y: Y adds 1000, and W or any other
                // character adds 0.
                string anno3 = codice.Substring(16, 1);
                switch (anno3)
                {
                    case "W":
                        res = res + 0;
                        break;
                    case "Y":
                        res = res + 1000;
                        break;
                }
            }
            return res;
        }
        /// <summary>
        /// Returns false on every call without reading any input.
        /// </summary>
        public static bool ControllaCRM()
        {
            bool res = false;
            return res;
        }

        /// <summary>
        /// Builds a 19-character code. In order it writes C, f/g/h/i and 2 for d6, the P22 triplet
        /// for d7, two filler characters, 9 minus d2 followed by R, one filler character, an
        /// R-centred triplet for d5, two characters for d3, MW or MY for d4 and one closing filler
        /// character. A non-matching pwd returns an empty string.
        /// </summary>
        public static string CreaCodiceCRM(string pwd, int datavalidita)
        {
            string res = "";
            // As in the other encoders, a digit text shorter than eight characters makes Substring
            // throw.
            string dum = datavalidita.ToString();

            if (pwd == "gilgamesh")
            {
                // The same split by position, with giorno through anno4 as d0 through d7.
                string giorno = dum.Substring(0, 1);
                string giorno2 = dum.Substring(1, 1);
                string mese = dum.Substring(2, 1);
                string mese2 = dum.Substring(3, 1);
                string anno = dum.Substring(4, 1);
                string anno2 = dum.Substring(5, 1);
                string anno3 = dum.Substring(6, 1);
                string anno4 = dum.Substring(7, 1);

                // The prefix is Cf2 to Ci2. The letter at offset 1 matches the P20 prefix, so for
                // the same d6 a CRM code and a P20 code differ at offset 0 only.
                switch (giorno)
                {
                    case "2":
                        switch (anno3)
                        {
                            case "0":
                                dum = "Cf2";
                                break;
                            case "1":
                                dum = "Cg2";
                                break;
                            case "2":
                                dum = "Ch2";
                                break;
                            case "3":
                                dum = "Ci2";
                                break;
                        }

                        break;
                }
                // The d7 triplet goes at offsets 3–5, using the same table as P22 and P20.
                switch (giorno2)
                {
                    case "0":
                        switch (anno4)
                        {
                            case "0":
                                dum = dum + "a2C";
                                break;
                            case "1":
                                dum = dum + "n2Y";
                                break;
                            case "2":
                                dum = dum + "d2E";
                                break;
                            case "3":
                                dum = dum + "r2F";
                                break;
                            case "4":
                                dum = dum + "a2G";
                                break;
                            case "5":
                                dum = dum + "c2H";
                                break;
                            case "6":
                                dum = dum + "i2I";
                                break;
                            case "7":
                                dum = dum + "c2L";
                                break;
                            case "8":
                                dum = dum + "c2M";
                                break;
                            case "9":
                                dum = dum + "h2N";
                                break;
                        }
                        break;
                }
                // Filler at offsets 6–7.
                RandomString b = new RandomString();
                dum = dum + b.GetRandomString(2, false);
                // Appends 9 minus d2 followed by a fixed R, at offsets 8–9. CreaDataCRM reads only
                // offset 8.
                switch (mese)
                {
                    case "0":
                        dum = dum + "9R";
                        break;
                    case "1":
                        dum = dum + "8R";
                        break;
                    case "2":
                        dum = dum + "7R";
                        break;
                    case "3":
                        dum = dum + "6R";
                        break;
                    case "4":
                        dum = dum + "5R";
                        break;
                    case "5":
                        dum = dum + "4R";
                        break;
                    case "6":
                        dum = dum + "3R";
                        break;
                    case "7":
                        dum = dum + "2R";
                        break;
                    case "8":
                        dum = dum + "1R";
                        break;
                    case "9":
                        dum = dum + "0R";
                        break;
                }
                // A single filler character at offset 10.
                dum = dum + b.GetRandomString(1, true);

                // d5 becomes a triplet with R in the middle at offsets 11–13, decoded as d5 × 100.
                switch (anno2)
                {
                    case "0":
                        dum = dum + "aRb";
                        break;
                    case "1":
                        dum = dum + "nRo";
                        break;
                    case "2":
                        dum = dum + "dRe";
                        break;
                    case "3":
                        dum = dum + "rRs";
                        break;
                    case "4":
                        dum = dum + "aRc";
                        break;
                    case "5":
                        dum = dum + "cRd";
                        break;
                    case "6":
                        dum = dum + "iRl";
                        break;
                    case "7":
                        dum = dum + "cRb";
                        break;
                    case "8":
                        dum = dum + "cRm";
                        break;
                    case "9":
                        dum = dum + "hRi";
                        break;
                }
                // The d3 pair at offsets 14–15, with WW for 3.
                switch (mese2)
                {
                    case "0":
                        dum = dum + "NX";
                        break;
                    case "1":
                        dum = dum + "DE";
                        break;
                    case "2":
                        dum = dum + "RS";
                        break;
                    case "3":
                        dum = dum + "WW";
                        break;
                    case "4":
                        dum = dum + "CD";
                        break;
                    case "5":
                        dum = dum + "IL";
                        break;
                    case "6":
                        dum = dum + "CB";
                        break;
                    case "7":
                        dum = dum + "CM";
                        break;
                    case "8":
                        dum = dum + "HI";
                        break;
                    case "9":
                        dum = dum + "XX";
                        break;
                }
                // d4 becomes MW or MY at offsets 16–17. The decoder reads only the second
                // character.
                switch (anno)
                {
                    case "0":
                        dum = dum + "MW";
                        break;
                    case "1":
                        dum = dum + "MY";
                        break;
                }
                // The closing filler character at offset 18.
                dum = dum + b.GetRandomString(1, false);

                // Worked example: 20251207 gives Cf2, c2L, two filler characters, 7R, one filler
                // character, dRe, IL, MY and one filler character. CreaDataCRM adds 0 + 7 + 200000
                // + 200 + 50000 + 1000 to 20000000 and returns 20251207.
                res = dum;
            }
            return res;
        }

        /// <summary>
        /// Decodes a CreaCodiceCRM code from offsets 1, 3–5, 8, 11–13, 14–15 and 17, skipping the
        /// prefix, filler and padding characters. The code needs at least 18 characters, or
        /// Substring throws. Unmatched slices add 0.
        /// </summary>
        public static int CreaDataCRM(string pwd, string codice)
        {
            int res = 20000000;

            if (pwd == "gilgamesh")
            {
                // Offset 1 gives the tens place: f, g, h and i add 0 to 30.
                string giorno = codice.Substring(1, 1);
                switch (giorno)
                {
                    case "f":
                        res = res + 0;
                        break;
                    case "g":
                        res = res + 10;
                        break;
                    case "h":
                        res = res + 20;
                        break;
                    case "i":
                        res = res + 30;
                        break;
                }

                // The triplet at offsets 3–5 gives the units place.
                string giorno2 = codice.Substring(3, 3);
                switch (giorno2)
                {
                    case "a2C":
                        res = res + 0;
                        break;
                    case "n2Y":
                        res = res + 1;
                        break;
                    case "d2E":
                        res = res + 2;
                        break;
                    case "r2F":
                        res = res + 3;
                        break;
                    case "a2G":
                        res = res + 4;
                        break;
                    case "c2H":
                        res = res + 5;
                        break;
                    case "i2I":
                        res = res + 6;
                        break;
                    case "c2L":
                        res = res + 7;
                        break;
                    case "c2M":
                        res = res + 8;
                        break;
                    case "h2N":
                        res = res + 9;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // Offset 8 is the complemented d2 digit before the R, and it gives d2 × 100000.
                string anno = codice.Substring(8, 1);
                switch (anno)
                {
                    case "9":
                        res = res + 0;
                        break;
                    case "8":
                        res = res + 100000;
                        break;
                    case "7":
                        res = res + 200000;
                        break;
                    case "6":
                        res = res + 300000;
                        break;
                    case "5":
                        res = res + 400000;
                        break;
                    case "4":
                        res = res + 500000;
                        break;
                    case "3":
                        res = res + 600000;
                        break;
                    case "2":
                        res = res + 700000;
                        break;
                    case "1":
                        res = res + 800000;
                        break;
                    case "0":
                        res = res + 900000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The R-centred triplet at offsets 11–13 gives the hundreds place.
                string anno2 = codice.Substring(11, 3);
                switch (anno2)
                {
                    case "aRb":
                        res = res + 0;
                        break;
                    case "nRo":
                        res = res + 100;
                        break;
                    case "dRe":
                        res = res + 200;
                        break;
                    case "rRs":
                        res = res + 300;
                        break;
                    case "aRc":
                        res = res + 400;
                        break;
                    case "cRd":
                        res = res + 500;
                        break;
                    case "iRl":
                        res = res + 600;
                        break;
                    case "cRb":
                        res = res + 700;
                        break;
                    case "cRm":
                        res = res + 800;
                        break;
                    case "hRi":
                        res = res + 900;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // The pair at offsets 14–15 gives the ten-thousands place.
                string mese = codice.Substring(14, 2);
                switch (mese)
                {
                    case "NX":
                        res = res + 0;
                        break;
                    case "DE":
                        res = res + 10000;
                        break;
                    case "RS":
                        res = res + 20000;
                        break;
                    case "WW":
                        res = res + 30000;
                        break;
                    case "CD":
                        res = res + 40000;
                        break;
                    case "IL":
                        res = res + 50000;
                        break;
                    case "CB":
                        res = res + 60000;
                        break;
                    case "CM":
                        res = res + 70000;
                        break;
                    case "HI":
                        res = res + 80000;
                        break;
                    case "XX":
                        res = res + 90000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offset 17 is the second character of MW or MY: Y adds 1000, and anything else
                // adds 0.
                string anno3 = codice.Substring(17, 1);
                switch (anno3)
                {
                    case "W":
                        res = res + 0;
                        break;
                    case "Y":
                        res = res + 1000;
                        break;
                }
            }
            return res;
        }
        /// <summary>
        /// Returns false on every call without reading any input.
        /// </summary>
        public static bool ControllaQLTY()
        {
            bool res = false;
            return res;
        }

        /// <summary>
        /// Builds a 20-character code. In order it writes QL, u/v/z/y and 2 for d6, a T-centred
        /// triplet for d7, two filler characters, 9 minus d2 followed by Y, one filler character, a
        /// Y-centred triplet for d5, two characters for d3, YW or YY for d4 and one closing filler
        /// character. A non-matching pwd returns an empty string.
        /// </summary>
        public static string CreaCodiceQLTY(string pwd, int datavalidita)
        {
            string res = "";
            // A digit text shorter than eight characters makes Substring throw
            // ArgumentOutOfRangeException.
            string dum = datavalidita.ToString();

            if (pwd == "gilgamesh")
            {
                // The same split by position, with giorno through anno4 as d0 through d7.
                string giorno = dum.Substring(0, 1);
                string giorno2 = dum.Substring(1, 1);
                string mese = dum.Substring(2, 1);
                string mese2 = dum.Substring(3, 1);
                string anno = dum.Substring(4, 1);
                string anno2 = dum.Substring(5, 1);
                string anno3 = dum.Substring(6, 1);
                string anno4 = dum.Substring(7, 1);

                // The four-character prefix puts the value letter at offset 2, and CreaDataQLTY
                // reads only that letter.
                switch (giorno)
                {
                    case "2":
                        switch (anno3)
                        {
                            case "0":
                                dum = "QLu2";
                                break;
                            case "1":
                                dum = "QLv2";
                                break;
                            case "2":
                                dum = "QLz2";
                                break;
                            case "3":
                                dum = "QLy2";
                                break;
                        }

                        break;
                }
                // d7 becomes a triplet at offsets 4–6 with T in the middle.
                switch (giorno2)
                {
                    case "0":
                        switch (anno4)
                        {
                            case "0":
                                dum = dum + "aTC";
                                break;
                            case "1":
                                dum = dum + "nTY";
                                break;
                            case "2":
                                dum = dum + "dTE";
                                break;
                            case "3":
                                dum = dum + "rTF";
                                break;
                            case "4":
                                dum = dum + "aTG";
                                break;
                            case "5":
                                dum = dum + "cTH";
                                break;
                            case "6":
                                dum = dum + "iTI";
                                break;
                            case "7":
                                dum = dum + "cTL";
                                break;
                            case "8":
                                dum = dum + "cTM";
                                break;
                            case "9":
                                dum = dum + "hTN";
                                break;
                        }
                        break;
                }
                // Filler at offsets 7–8.
                RandomString b = new RandomString();
                dum = dum + b.GetRandomString(2, false);
                // Appends the complemented d2 digit followed by Y at offsets 9–10. Only offset 9
                // is decoded.
                switch (mese)
                {
                    case "0":
                        dum = dum + "9Y";
                        break;
                    case "1":
                        dum = dum + "8Y";
                        break;
                    case "2":
                        dum = dum + "7Y";
                        break;
                    case "3":
                        dum = dum + "6Y";
                        break;
                    case "4":
                        dum = dum + "5Y";
                        break;
                    case "5":
                        dum = dum + "4Y";
                        break;
                    case "6":
                        dum = dum + "3Y";
                        break;
                    case "7":
                        dum = dum + "2Y";
                        break;
                    case "8":
                        dum = dum + "1Y";
                        break;
                    case "9":
                        dum = dum + "0Y";
                        break;
                }
                // A single filler character at offset 11.
                dum = dum + b.GetRandomString(1, true);

                // The d5 triplet goes at offsets 12–14. The PROD encoder uses the same Y-centred
                // table.
                switch (anno2)
                {
                    case "0":
                        dum = dum + "aYb";
                        break;
                    case "1":
                        dum = dum + "nYo";
                        break;
                    case "2":
                        dum = dum + "dYe";
                        break;
                    case "3":
                        dum = dum + "rYs";
                        break;
                    case "4":
                        dum = dum + "aYc";
                        break;
                    case "5":
                        dum = dum + "cYd";
                        break;
                    case "6":
                        dum = dum + "iYl";
                        break;
                    case "7":
                        dum = dum + "cYb";
                        break;
                    case "8":
                        dum = dum + "cYm";
                        break;
                    case "9":
                        dum = dum + "hYi";
                        break;
                }
                // The d3 pair at offsets 15–16, with WW for 3.
                switch (mese2)
                {
                    case "0":
                        dum = dum + "NX";
                        break;
                    case "1":
                        dum = dum + "DE";
                        break;
                    case "2":
                        dum = dum + "RS";
                        break;
                    case "3":
                        dum = dum + "WW";
                        break;
                    case "4":
                        dum = dum + "CD";
                        break;
                    case "5":
                        dum = dum + "IL";
                        break;
                    case "6":
                        dum = dum + "CB";
                        break;
                    case "7":
                        dum = dum + "CM";
                        break;
                    case "8":
                        dum = dum + "HI";
                        break;
                    case "9":
                        dum = dum + "XX";
                        break;
                }
                // d4 becomes YW or YY at offsets 17–18, and the decoder reads only offset 18.
                switch (anno)
                {
                    case "0":
                        dum = dum + "YW";
                        break;
                    case "1":
                        dum = dum + "YY";
                        break;
                }
                // The closing filler character at offset 19.
                dum = dum + b.GetRandomString(1, false);

                // Worked example: 20191231 gives QLy2, nTY, two filler characters, 8Y, one filler
                // character, dYe, XX, YY and one filler character. Decoding adds 30 + 1 + 100000 +
                // 200 + 90000 + 1000 to 20000000 and returns 20191231.
                res = dum;
            }
            return res;
        }

        /// <summary>
        /// Decodes a CreaCodiceQLTY code from offsets 2, 4–6, 9, 12–14, 15–16 and 18, skipping the
        /// QL, the fixed 2, the filler and the padding characters. The code needs at least 19
        /// characters. Unmatched slices add 0.
        /// </summary>
        public static int CreaDataQLTY(string pwd, string codice)
        {
            int res = 20000000;

            if (pwd == "gilgamesh")
            {
                // Offset 2 gives the tens place: u, v, z and y add 0, 10, 20 and 30.
                string giorno = codice.Substring(2, 1);
                switch (giorno)
                {
                    case "u":
                        res = res + 0;
                        break;
                    case "v":
                        res = res + 10;
                        break;
                    case "z":
                        res = res + 20;
                        break;
                    case "y":
                        res = res + 30;
                        break;
                }

                // The T-centred triplet at offsets 4–6 gives the units place.
                string giorno2 = codice.Substring(4, 3);
                switch (giorno2)
                {
                    case "aTC":
                        res = res + 0;
                        break;
                    case "nTY":
                        res = res + 1;
                        break;
                    case "dTE":
                        res = res + 2;
                        break;
                    case "rTF":
                        res = res + 3;
                        break;
                    case "aTG":
                        res = res + 4;
                        break;
                    case "cTH":
                        res = res + 5;
                        break;
                    case "iTI":
                        res = res + 6;
                        break;
                    case "cTL":
                        res = res + 7;
                        break;
                    case "cTM":
                        res = res + 8;
                        break;
                    case "hTN":
                        res = res + 9;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The complemented digit at offset 9 gives the hundred-thousands place.
                string anno = codice.Substring(9, 1);
                switch (anno)
                {
                    case "9":
                        res = res + 0;
                        break;
                    case "8":
                        res = res + 100000;
                        break;
                    case "7":
                        res = res + 200000;
                        break;
                    case "6":
                        res = res + 300000;
                        break;
                    case "5":
                        res = res + 400000;
                        break;
                    case "4":
                        res = res + 500000;
                        break;
                    case "3":
                        res = res + 600000;
                        break;
                    case "2":
                        res = res + 700000;
                        break;
                    case "1":
                        res = res + 800000;
                        break;
                    case "0":
                        res = res + 900000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The Y-centred triplet at offsets 12–14 gives the hundreds place.
                string anno2 = codice.Substring(12, 3);
                switch (anno2)
                {
                    case "aYb":
                        res = res + 0;
                        break;
                    case "nYo":
                        res = res + 100;
                        break;
                    case "dYe":
                        res = res + 200;
                        break;
                    case "rYs":
                        res = res + 300;
                        break;
                    case "aYc":
                        res = res + 400;
                        break;
                    case "cYd":
                        res = res + 500;
                        break;
                    case "iYl":
                        res = res + 600;
                        break;
                    case "cYb":
                        res = res + 700;
                        break;
                    case "cYm":
                        res = res + 800;
                        break;
                    case "hYi":
                        res = res + 900;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // The pair at offsets 15–16 gives the ten-thousands place.
                string mese = codice.Substring(15, 2);
                switch (mese)
                {
                    case "NX":
                        res = res + 0;
                        break;
                    case "DE":
                        res = res + 10000;
                        break;
                    case "RS":
                        res = res + 20000;
                        break;
                    case "WW":
                        res = res + 30000;
                        break;
                    case "CD":
                        res = res + 40000;
                        break;
                    case "IL":
                        res = res + 50000;
                        break;
                    case "CB":
                        res = res + 60000;
                        break;
                    case "CM":
                        res = res + 70000;
                        break;
                    case "HI":
                        res = res + 80000;
                        break;
                    case "XX":
                        res = res + 90000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offset 18 gives the thousands place: Y adds 1000, and W or any other character
                // adds 0.
                string anno3 = codice.Substring(18, 1);
                switch (anno3)
                {
                    case "W":
                        res = res + 0;
                        break;
                    case "Y":
                        res = res + 1000;
                        break;
                }
            }
            return res;
        }
        /// <summary>
        /// Returns false on every call without reading any input.
        /// </summary>
        public static bool ControllaPROD()
        {
            bool res = false;
            return res;
        }

        /// <summary>
        /// Builds a 21-character code, the longest here. In order it writes a four-character prefix
        /// for d6, a four-character group for d7, two filler characters, 9 minus d2 followed by D,
        /// one filler character, the Y-centred triplet for d5, two characters for d3, YM or YN for
        /// d4 and one closing filler character. A non-matching pwd returns an empty string.
        /// </summary>
        public static string CreaCodicePROD(string pwd, int datavalidita)
        {
            string res = "";
            // A digit text shorter than eight characters makes Substring throw.
            string dum = datavalidita.ToString();

            if (pwd == "gilgamesh")
            {
                // The same split by position, with giorno through anno4 as d0 through d7.
                string giorno = dum.Substring(0, 1);
                string giorno2 = dum.Substring(1, 1);
                string mese = dum.Substring(2, 1);
                string mese2 = dum.Substring(3, 1);
                string anno = dum.Substring(4, 1);
                string anno2 = dum.Substring(5, 1);
                string anno3 = dum.Substring(6, 1);
                string anno4 = dum.Substring(7, 1);

                // The prefix is PRxN, PRy2, PRjM or PRw1 for a d6 of 0 to 3. CreaDataPROD reads
                // only the letter at offset 2, so the fourth character differs by value but is
                // never decoded.
                switch (giorno)
                {
                    case "2":
                        switch (anno3)
                        {
                            case "0":
                                dum = "PRxN";
                                break;
                            case "1":
                                dum = "PRy2";
                                break;
                            case "2":
                                dum = "PRjM";
                                break;
                            case "3":
                                dum = "PRw1";
                                break;
                        }

                        break;
                }
                // d7 becomes four characters at offsets 4–7, compared whole by the decoder. The
                // entry for 9 is hTN8, and its middle letter differs from the O in the others.
                switch (giorno2)
                {
                    case "0":
                        switch (anno4)
                        {
                            case "0":
                                dum = dum + "aOC1";
                                break;
                            case "1":
                                dum = dum + "nOY3";
                                break;
                            case "2":
                                dum = dum + "dOE5";
                                break;
                            case "3":
                                dum = dum + "rOF7";
                                break;
                            case "4":
                                dum = dum + "aOG9";
                                break;
                            case "5":
                                dum = dum + "cOH0";
                                break;
                            case "6":
                                dum = dum + "iOI2";
                                break;
                            case "7":
                                dum = dum + "cOL4";
                                break;
                            case "8":
                                dum = dum + "cOM6";
                                break;
                            case "9":
                                dum = dum + "hTN8";
                                break;
                        }
                        break;
                }
                // Filler at offsets 8–9.
                RandomString b = new RandomString();
                dum = dum + b.GetRandomString(2, false);
                // Appends the complemented d2 digit followed by D at offsets 10–11, and only
                // offset 10 is decoded.
                switch (mese)
                {
                    case "0":
                        dum = dum + "9D";
                        break;
                    case "1":
                        dum = dum + "8D";
                        break;
                    case "2":
                        dum = dum + "7D";
                        break;
                    case "3":
                        dum = dum + "6D";
                        break;
                    case "4":
                        dum = dum + "5D";
                        break;
                    case "5":
                        dum = dum + "4D";
                        break;
                    case "6":
                        dum = dum + "3D";
                        break;
                    case "7":
                        dum = dum + "2D";
                        break;
                    case "8":
                        dum = dum + "1D";
                        break;
                    case "9":
                        dum = dum + "0D";
                        break;
                }
                // A single filler character at offset 12.
                dum = dum + b.GetRandomString(1, true);

                // The d5 triplet goes at offsets 13–15, using the same table as QLTY.
                switch (anno2)
                {
                    case "0":
                        dum = dum + "aYb";
                        break;
                    case "1":
                        dum = dum + "nYo";
                        break;
                    case "2":
                        dum = dum + "dYe";
                        break;
                    case "3":
                        dum = dum + "rYs";
                        break;
                    case "4":
                        dum = dum + "aYc";
                        break;
                    case "5":
                        dum = dum + "cYd";
                        break;
                    case "6":
                        dum = dum + "iYl";
                        break;
                    case "7":
                        dum = dum + "cYb";
                        break;
                    case "8":
                        dum = dum + "cYm";
                        break;
                    case "9":
                        dum = dum + "hYi";
                        break;
                }
                // The d3 pair at offsets 16–17, with WW for 3.
                switch (mese2)
                {
                    case "0":
                        dum = dum + "NX";
                        break;
                    case "1":
                        dum = dum + "DE";
                        break;
                    case "2":
                        dum = dum + "RS";
                        break;
                    case "3":
                        dum = dum + "WW";
                        break;
                    case "4":
                        dum = dum + "CD";
                        break;
                    case "5":
                        dum = dum + "IL";
                        break;
                    case "6":
                        dum = dum + "CB";
                        break;
                    case "7":
                        dum = dum + "CM";
                        break;
                    case "8":
                        dum = dum + "HI";
                        break;
                    case "9":
                        dum = dum + "XX";
                        break;
                }
                // d4 becomes YM or YN at offsets 18–19. The decoder reads offset 19.
                switch (anno)
                {
                    case "0":
                        dum = dum + "YM";
                        break;
                    case "1":
                        dum = dum + "YN";
                        break;
                }
                // The closing filler character at offset 20.
                dum = dum + b.GetRandomString(1, false);

                // Worked example: 20300815 gives PRy2, cOH0, two filler characters, 6D, one filler
                // character, cYm, NX, YM and one filler character. CreaDataPROD adds 10 + 5 +
                // 300000 + 800 + 0 + 0 to 20000000 and returns 20300815.
                res = dum;
            }
            return res;
        }

        /// <summary>
        /// Decodes a CreaCodicePROD code from offsets 2, 4–7, 10, 13–15, 16–17 and 19. The code
        /// needs at least 20 characters, or Substring throws. Unmatched slices add 0.
        /// </summary>
        public static int CreaDataPROD(string pwd, string codice)
        {
            int res = 20000000;

            if (pwd == "gilgamesh")
            {
                // Offset 2 gives the tens place: x, y, j and w add 0, 10, 20 and 30.
                string giorno = codice.Substring(2, 1);
                switch (giorno)
                {
                    case "x":
                        res = res + 0;
                        break;
                    case "y":
                        res = res + 10;
                        break;
                    case "j":
                        res = res + 20;
                        break;
                    case "w":
                        res = res + 30;
                        break;
                }

                // The four-character group at offsets 4–7 gives the units place.
                string giorno2 = codice.Substring(4, 4);
                switch (giorno2)
                {
                    case "aOC1":
                        res = res + 0;
                        break;
                    case "nOY3":
                        res = res + 1;
                        break;
                    case "dOE5":
                        res = res + 2;
                        break;
                    case "rOF7":
                        res = res + 3;
                        break;
                    case "aOG9":
                        res = res + 4;
                        break;
                    case "cOH0":
                        res = res + 5;
                        break;
                    case "iOI2":
                        res = res + 6;
                        break;
                    case "cOL4":
                        res = res + 7;
                        break;
                    case "cOM6":
                        res = res + 8;
                        break;
                    case "hTN8":
                        res = res + 9;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The complemented digit at offset 10 gives d2 × 100000.
                string anno = codice.Substring(10, 1);
                switch (anno)
                {
                    case "9":
                        res = res + 0;
                        break;
                    case "8":
                        res = res + 100000;
                        break;
                    case "7":
                        res = res + 200000;
                        break;
                    case "6":
                        res = res + 300000;
                        break;
                    case "5":
                        res = res + 400000;
                        break;
                    case "4":
                        res = res + 500000;
                        break;
                    case "3":
                        res = res + 600000;
                        break;
                    case "2":
                        res = res + 700000;
                        break;
                    case "1":
                        res = res + 800000;
                        break;
                    case "0":
                        res = res + 900000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The Y-centred triplet at offsets 13–15 gives the hundreds place.
                string anno2 = codice.Substring(13, 3);
                switch (anno2)
                {
                    case "aYb":
                        res = res + 0;
                        break;
                    case "nYo":
                        res = res + 100;
                        break;
                    case "dYe":
                        res = res + 200;
                        break;
                    case "rYs":
                        res = res + 300;
                        break;
                    case "aYc":
                        res = res + 400;
                        break;
                    case "cYd":
                        res = res + 500;
                        break;
                    case "iYl":
                        res = res + 600;
                        break;
                    case "cYb":
                        res = res + 700;
                        break;
                    case "cYm":
                        res = res + 800;
                        break;
                    case "hYi":
                        res = res + 900;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // The pair at offsets 16–17 gives the ten-thousands place.
                string mese = codice.Substring(16, 2);
                switch (mese)
                {
                    case "NX":
                        res = res + 0;
                        break;
                    case "DE":
                        res = res + 10000;
                        break;
                    case "RS":
                        res = res + 20000;
                        break;
                    case "WW":
                        res = res + 30000;
                        break;
                    case "CD":
                        res = res + 40000;
                        break;
                    case "IL":
                        res = res + 50000;
                        break;
                    case "CB":
                        res = res + 60000;
                        break;
                    case "CM":
                        res = res + 70000;
                        break;
                    case "HI":
                        res = res + 80000;
                        break;
                    case "XX":
                        res = res + 90000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offset 19 gives the thousands place: N adds 1000, and M or any other character
                // adds 0.
                string anno3 = codice.Substring(19, 1);
                switch (anno3)
                {
                    case "M":
                        res = res + 0;
                        break;
                    case "N":
                        res = res + 1000;
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns false on every call without reading any input.
        /// </summary>
        public static bool ControllaM20()
        {
            bool res = false;
            return res;
        }

        public static string CreaCodiceM20(string pwd, int datavalidita)
        {
            string res = "";
            // A digit text shorter than eight characters makes Substring throw
            // ArgumentOutOfRangeException.
            string dum = datavalidita.ToString();

            if (pwd == "gilgamesh")
            {
                // The same split by position, with giorno through anno4 as d0 through d7.
                string giorno = dum.Substring(0, 1);
                string giorno2 = dum.Substring(1, 1);
                string mese = dum.Substring(2, 1);
                string mese2 = dum.Substring(3, 1);
                string anno = dum.Substring(4, 1);
                string anno2 = dum.Substring(5, 1);
                string anno3 = dum.Substring(6, 1);
                string anno4 = dum.Substring(7, 1);

                switch (giorno)
                {
                    case "2":
                        switch (anno3)
                        {
                            case "0":
                                dum = "M2A";
                                break;
                            case "1":
                                dum = "M2E";
                                break;
                            case "2":
                                dum = "M2I";
                                break;
                            case "3":
                                dum = "M2O";
                                break;
                        }

                        break;
                }
                // The d7 pair goes at offsets 3–4, using the same table as CreaCodice.
                switch (giorno2)
                {
                    case "0":
                        switch (anno4)
                        {
                            case "0":
                                dum = dum + "aC";
                                break;
                            case "1":
                                dum = dum + "nD";
                                break;
                            case "2":
                                dum = dum + "dE";
                                break;
                            case "3":
                                dum = dum + "rF";
                                break;
                            case "4":
                                dum = dum + "aG";
                                break;
                            case "5":
                                dum = dum + "cH";
                                break;
                            case "6":
                                dum = dum + "iI";
                                break;
                            case "7":
                                dum = dum + "cL";
                                break;
                            case "8":
                                dum = dum + "cM";
                                break;
                            case "9":
                                dum = dum + "hN";
                                break;
                        }
                        break;
                }
                // Filler at offsets 5–6.
                RandomString b = new RandomString();
                dum = dum + b.GetRandomString(2, false);
                // 9 minus d2 at offset 7.
                switch (mese)
                {
                    case "0":
                        dum = dum + "9";
                        break;
                    case "1":
                        dum = dum + "8";
                        break;
                    case "2":
                        dum = dum + "7";
                        break;
                    case "3":
                        dum = dum + "6";
                        break;
                    case "4":
                        dum = dum + "5";
                        break;
                    case "5":
                        dum = dum + "4";
                        break;
                    case "6":
                        dum = dum + "3";
                        break;
                    case "7":
                        dum = dum + "2";
                        break;
                    case "8":
                        dum = dum + "1";
                        break;
                    case "9":
                        dum = dum + "0";
                        break;
                }
                // A single filler character at offset 8.
                dum = dum + b.GetRandomString(1, true);

                // The d5 pair at offsets 9–10, decoded as d5 × 100.
                switch (anno2)
                {
                    case "0":
                        dum = dum + "ab";
                        break;
                    case "1":
                        dum = dum + "no";
                        break;
                    case "2":
                        dum = dum + "de";
                        break;
                    case "3":
                        dum = dum + "rs";
                        break;
                    case "4":
                        dum = dum + "ac";
                        break;
                    case "5":
                        dum = dum + "cd";
                        break;
                    case "6":
                        dum = dum + "il";
                        break;
                    case "7":
                        dum = dum + "cb";
                        break;
                    case "8":
                        dum = dum + "cm";
                        break;
                    case "9":
                        dum = dum + "hi";
                        break;
                }
                // The d3 pair at offsets 11–12. Like CreaCodice, it uses AC for 3.
                switch (mese2)
                {
                    case "0":
                        dum = dum + "NX";
                        break;
                    case "1":
                        dum = dum + "DE";
                        break;
                    case "2":
                        dum = dum + "RS";
                        break;
                    case "3":
                        dum = dum + "AC";
                        break;
                    case "4":
                        dum = dum + "CD";
                        break;
                    case "5":
                        dum = dum + "IL";
                        break;
                    case "6":
                        dum = dum + "CB";
                        break;
                    case "7":
                        dum = dum + "CM";
                        break;
                    case "8":
                        dum = dum + "HI";
                        break;
                    case "9":
                        dum = dum + "XX";
                        break;
                }
                // d4 becomes V or W at offset 13. Any other d4 leaves the closing filler character
                // there instead.
                switch (anno)
                {
                    case "0":
                        dum = dum + "V";
                        break;
                    case "1":
                        dum = dum + "W";
                        break;
                }
                // The closing filler character at offset 14.
                dum = dum + b.GetRandomString(1, false);

                // Worked example: 20251207 gives M2A, cL, two filler characters, 7, one filler
                // character, de, IL, W and one filler character. CreaDataM20 adds 0 + 7 + 200000 +
                // 200 + 50000 + 1000 to 20000000 and returns 20251207.
                res = dum;
            }
            return res;
        }

        /// <summary>
        /// Decodes a CreaCodiceM20 code from offsets 2, 3–4, 7, 9–10, 11–12 and 13, skipping M2 and
        /// the filler at 5–6, 8 and 14. The code needs at least 14 characters. Unmatched slices add
        /// 0.
        /// </summary>
        public static int CreaDataM20(string pwd, string codice)
        {
            int res = 20000000;

            if (pwd == "gilgamesh")
            {
                string giorno = codice.Substring(2, 1);
                switch (giorno)
                {
                    case "A":
                        res = res + 0;
                        break;
                    case "E":
                        res = res + 10;
                        break;
                    case "I":
                        res = res + 20;
                        break;
                    case "O":
                        res = res + 30;
                        break;
                }

                // The pair at offsets 3–4 gives the units place.
                string giorno2 = codice.Substring(3, 2);
                switch (giorno2)
                {
                    case "aC":
                        res = res + 0;
                        break;
                    case "nD":
                        res = res + 1;
                        break;
                    case "dE":
                        res = res + 2;
                        break;
                    case "rF":
                        res = res + 3;
                        break;
                    case "aG":
                        res = res + 4;
                        break;
                    case "cH":
                        res = res + 5;
                        break;
                    case "iI":
                        res = res + 6;
                        break;
                    case "cL":
                        res = res + 7;
                        break;
                    case "cM":
                        res = res + 8;
                        break;
                    case "hN":
                        res = res + 9;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The complemented digit at offset 7 gives the hundred-thousands place.
                string anno = codice.Substring(7, 1);
                switch (anno)
                {
                    case "9":
                        res = res + 0;
                        break;
                    case "8":
                        res = res + 100000;
                        break;
                    case "7":
                        res = res + 200000;
                        break;
                    case "6":
                        res = res + 300000;
                        break;
                    case "5":
                        res = res + 400000;
                        break;
                    case "4":
                        res = res + 500000;
                        break;
                    case "3":
                        res = res + 600000;
                        break;
                    case "2":
                        res = res + 700000;
                        break;
                    case "1":
                        res = res + 800000;
                        break;
                    case "0":
                        res = res + 900000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }

                // The lower-case pair at offsets 9–10 gives the hundreds place.
                string anno2 = codice.Substring(9, 2);
                switch (anno2)
                {
                    case "ab":
                        res = res + 0;
                        break;
                    case "no":
                        res = res + 100;
                        break;
                    case "de":
                        res = res + 200;
                        break;
                    case "rs":
                        res = res + 300;
                        break;
                    case "ac":
                        res = res + 400;
                        break;
                    case "cd":
                        res = res + 500;
                        break;
                    case "il":
                        res = res + 600;
                        break;
                    case "cb":
                        res = res + 700;
                        break;
                    case "cm":
                        res = res + 800;
                        break;
                    case "hi":
                        res = res + 900;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // The pair at offsets 11–12 gives the ten-thousands place, with AC for 3.
                string mese = codice.Substring(11, 2);
                switch (mese)
                {
                    case "NX":
                        res = res + 0;
                        break;
                    case "DE":
                        res = res + 10000;
                        break;
                    case "RS":
                        res = res + 20000;
                        break;
                    case "AC":
                        res = res + 30000;
                        break;
                    case "CD":
                        res = res + 40000;
                        break;
                    case "IL":
                        res = res + 50000;
                        break;
                    case "CB":
                        res = res + 60000;
                        break;
                    case "CM":
                        res = res + 70000;
                        break;
                    case "HI":
                        res = res + 80000;
                        break;
                    case "XX":
                        res = res + 90000;
                        break;
                    default:
                        res = res + 0;
                        break;
                }
                // Offset 13 gives the thousands place: W adds 1000, and V or any other character
                // adds 0.
                string anno3 = codice.Substring(13, 1);
                switch (anno3)
                {
                    case "V":
                        res = res + 0;
                        break;
                    case "W":
                        res = res + 1000;
                        break;
                }
            }
            return res;
        }

        /// <summary>
        /// Returns false on every call, takes no input and has no encoder or decoder paired with it
        /// in this class.
        /// </summary>
        public static bool ControllaLite()
        {
            bool res = false;
            return res;
        }
    }
}
