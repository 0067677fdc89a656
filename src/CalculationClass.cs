/*
 * Turns protein data into newline-separated numeric text. Two methods map space-separated
 * one-letter amino-acid tokens to a fixed number each. Three pull the rows for one header out of
 * fixed .dat files in the program's DAT folder, and five read a whole given file. Every file
 * reader drops the first eight characters of each kept line, so values start at column 8. The
 * methods share no state and can be called in any order.
 */
using System;
using System.Text;
using System.IO;

namespace Binding_Sites_Prediction
{
    class CalculationClass
    {
        /// <summary>
        /// Scans each space-separated token; when its trimmed text is one of twenty letters in
        /// either case, it appends that letter's fixed value and a newline. Any other token adds
        /// nothing, including the empty ones from doubled spaces. The values lie from 0 (H) to 1
        /// (Q). Example: "A c" gives 0.163265306122449, a newline, 0.04081632653061224, a newline,
        /// then one trailing space.
        /// </summary>
        public string propensity(string Str_sequence)
        {
            // Splits only on the space character, so Trim removes any tabs or newlines left in a
            // token; a two-letter token such as "AC" matches nothing.
            string[] split = Str_sequence.Split(' ');
            string value, seqvalue;
            value = "";
            seqvalue = "";
            for (int i = 0; i < split.Length; i++)
            {
                // The twenty checks are separate ifs, but a trimmed token can equal at most one
                // letter, so each token appends at most one value.
                if ((split[i].Trim() == "A") || (split[i].Trim() == "a"))
                {
                    // Concatenating a double uses its culture-dependent ToString, so the decimal
                    // separator follows the current culture.
                    seqvalue = seqvalue + 0.163265306122449 + "\n";
                }
                if ((split[i].Trim() == "R") || (split[i].Trim() == "r"))
                {
                    seqvalue = seqvalue + 0.6693877551020407 + "\n";
                }
                if ((split[i].Trim() == "N") || (split[i].Trim() == "n"))
                {
                    seqvalue = seqvalue + 0.326530612244898 + "\n";
                }
                if ((split[i].Trim() == "D") || (split[i].Trim() == "d"))
                {
                    seqvalue = seqvalue + 0.7551020408163267 + "\n";
                }
                if ((split[i].Trim() == "C") || (split[i].Trim() == "c"))
                {
                    seqvalue = seqvalue + 0.04081632653061224 + "\n";
                }
                if ((split[i].Trim() == "Q") || (split[i].Trim() == "q"))
                {
                    // 1.0 here and 0.0 for H print as "1" and "0", with no decimal part.
                    seqvalue = seqvalue + 1.0 + "\n";
                }
                if ((split[i].Trim() == "E") || (split[i].Trim() == "e"))
                {
                    seqvalue = seqvalue + 0.6204081632653062 + "\n";
                }
                if ((split[i].Trim() == "G") || (split[i].Trim() == "g"))
                {
                    seqvalue = seqvalue + 0.2734693877551021 + "\n";
                }
                if ((split[i].Trim() == "H") || (split[i].Trim() == "h"))
                {
                    seqvalue = seqvalue + 0.0 + "\n";
                }
                if ((split[i].Trim() == "I") || (split[i].Trim() == "i"))
                {
                    seqvalue = seqvalue + 0.46122448979591835 + "\n";
                }
                if ((split[i].Trim() == "L") || (split[i].Trim() == "l"))
                {
                    seqvalue = seqvalue + 0.22448979591836735 + "\n";
                }
                if ((split[i].Trim() == "K") || (split[i].Trim() == "k"))
                {
                    seqvalue = seqvalue + 0.4938775510204082 + "\n";
                }
                if ((split[i].Trim() == "M") || (split[i].Trim() == "m"))
                {
                    seqvalue = seqvalue + 0.05306122448979592 + "\n";
                }
                if ((split[i].Trim() == "F") || (split[i].Trim() == "f"))
                {
                    seqvalue = seqvalue + 0.15918367346938778 + "\n";
                }
                if ((split[i].Trim() == "P") || (split[i].Trim() == "p"))
                {
                    seqvalue = seqvalue + 0.48979591836734687 + "\n";
                }
                if ((split[i].Trim() == "S") || (split[i].Trim() == "s"))
                {
                    seqvalue = seqvalue + 0.21632653061224488 + "\n";
                }
                if ((split[i].Trim() == "T") || (split[i].Trim() == "t"))
                {
                    seqvalue = seqvalue + 0.5142857142857142 + "\n";
                }
                if ((split[i].Trim() == "W") || (split[i].Trim() == "w"))
                {
                    // W has exactly A's value, so the two letters cannot be told apart in this
                    // output.
                    seqvalue = seqvalue + 0.163265306122449 + "\n";
                }
                if ((split[i].Trim() == "Y") || (split[i].Trim() == "y"))
                {
                    seqvalue = seqvalue + 0.1510204081632653 + "\n";
                }
                if ((split[i].Trim() == "V") || (split[i].Trim() == "v"))
                {
                    seqvalue = seqvalue + 0.34285714285714286 + "\n";
                }
                // value is rebuilt from seqvalue on every pass, so only the last assignment
                // counts. The result is all appended values plus one space, and an empty input
                // still returns a single space.
                value = seqvalue + " ";
            }

            return value;
        }
        /// <summary>
        /// Uses the same token scan as propensity with a second table, running from -4.5 (R) to 4.5
        /// (I); N, D, Q and E share -3.5. Example: "I R" gives "4.5\n-4.5\n".
        /// </summary>
        public string hydro(string Str_sequence)
        {
            string[] split = Str_sequence.Split(' ');
            string value, seqvalue;
            value = "";
            seqvalue = "";
            for (int i = 0; i < split.Length; i++)
            {
                if ((split[i].Trim() == "A") || (split[i].Trim() == "a"))
                {
                    seqvalue = seqvalue + 1.8 + "\n";
                }
                if ((split[i].Trim() == "R") || (split[i].Trim() == "r"))
                {
                    seqvalue = seqvalue + -4.5 + "\n";
                }
                if ((split[i].Trim() == "N") || (split[i].Trim() == "n"))
                {
                    seqvalue = seqvalue + -3.5 + "\n";
                }
                if ((split[i].Trim() == "D") || (split[i].Trim() == "d"))
                {
                    seqvalue = seqvalue + -3.5 + "\n";
                }
                if ((split[i].Trim() == "C") || (split[i].Trim() == "c"))
                {
                    seqvalue = seqvalue + 2.5 + "\n";
                }
                if ((split[i].Trim() == "Q") || (split[i].Trim() == "q"))
                {
                    seqvalue = seqvalue + -3.5 + "\n";
                }
                if ((split[i].Trim() == "E") || (split[i].Trim() == "e"))
                {
                    seqvalue = seqvalue + -3.5 + "\n";
                }
                if ((split[i].Trim() == "G") || (split[i].Trim() == "g"))
                {
                    seqvalue = seqvalue + -0.4 + "\n";
                }
                if ((split[i].Trim() == "H") || (split[i].Trim() == "h"))
                {
                    seqvalue = seqvalue + -3.2 + "\n";
                }
                if ((split[i].Trim() == "I") || (split[i].Trim() == "i"))
                {
                    seqvalue = seqvalue + 4.5 + "\n";
                }
                if ((split[i].Trim() == "L") || (split[i].Trim() == "l"))
                {
                    seqvalue = seqvalue + 3.8 + "\n";
                }
                if ((split[i].Trim() == "K") || (split[i].Trim() == "k"))
                {
                    seqvalue = seqvalue + -3.9 + "\n";
                }
                if ((split[i].Trim() == "M") || (split[i].Trim() == "m"))
                {
                    seqvalue = seqvalue + 1.9 + "\n";
                }
                if ((split[i].Trim() == "F") || (split[i].Trim() == "f"))
                {
                    seqvalue = seqvalue + 2.8 + "\n";
                }
                if ((split[i].Trim() == "P") || (split[i].Trim() == "p"))
                {
                    seqvalue = seqvalue + -1.6 + "\n";
                }
                if ((split[i].Trim() == "S") || (split[i].Trim() == "s"))
                {
                    seqvalue = seqvalue + -0.8 + "\n";
                }
                if ((split[i].Trim() == "T") || (split[i].Trim() == "t"))
                {
                    seqvalue = seqvalue + -0.7 + "\n";
                }
                if ((split[i].Trim() == "W") || (split[i].Trim() == "w"))
                {
                    seqvalue = seqvalue + -0.9 + "\n";
                }
                if ((split[i].Trim() == "Y") || (split[i].Trim() == "y"))
                {
                    seqvalue = seqvalue + -1.3 + "\n";
                }
                if ((split[i].Trim() == "V") || (split[i].Trim() == "v"))
                {
                    seqvalue = seqvalue + 4.2 + "\n";
                }
                // No space is appended here, so the result ends in the last value's newline. An
                // input with no matching token returns an empty string.
                value = seqvalue;
            }


            return value;
        }
        /// <summary>
        /// Returns, in file order, the text from column 8 of every line in SeqProfile.dat that
        /// begins with header, one per line, or an empty string if nothing matches. The match is by
        /// prefix, so a header that starts a longer header also collects that header's lines.
        /// </summary>
        public string profile(string header)
        {
            string profiledata = "";
            // The file is found relative to the application's base directory, not the working
            // directory.
            string mypath = AppDomain.CurrentDomain.BaseDirectory + "\\DAT\\SeqProfile.dat";
            // Encoding.Default applies when the file has no byte-order mark.
            StreamReader myfile = new StreamReader(mypath, System.Text.Encoding.Default);
            string result;
            while ((result = myfile.ReadLine()) != null)
            {
                if (result.StartsWith (header))
                {
                    // Substring(8) throws if a matching line is shorter than eight characters; a
                    // line of exactly eight characters gives an empty entry.
                    profiledata = profiledata + result.Substring(8) + "\n";
                }
            }
            myfile.Close();
            return profiledata;
        }
        /// <summary>
        /// Runs the same prefix scan as profile over SeqEntropy.dat, with the same eight-character
        /// cut.
        /// </summary>
        public string entropy(string header)
        {
            string entropydata = "";
            string mypath = AppDomain.CurrentDomain.BaseDirectory + "\\DAT\\SeqEntropy.dat";
            StreamReader myfile = new StreamReader(mypath, System.Text.Encoding.Default);
            string result;
            while ((result = myfile.ReadLine()) != null)
            {
                if (result.StartsWith(header))
                {
                    entropydata = entropydata + result.Substring(8) + "\n";
                }
            }
            myfile.Close();
            return entropydata;
        }
        /// <summary>
        /// Runs the same prefix scan as profile over SeqConservation.dat.
        /// </summary>
        public string conservation(string header)
        {
            string conservationdata = "";
            string mypath = AppDomain.CurrentDomain.BaseDirectory + "\\DAT\\SeqConservation.dat";
            StreamReader myfile = new StreamReader(mypath, System.Text.Encoding.Default);
            string result;
            while ((result = myfile.ReadLine()) != null)
            {
                if (result.StartsWith(header))
                {
                    conservationdata = conservationdata + result.Substring(8) + "\n";
                }
            }
            myfile.Close();
            return conservationdata;
        }
     
        /// <summary>
        /// Reads the named file and returns every line with its first eight characters dropped,
        /// each followed by a newline; an empty file gives an empty string. No line is skipped, so
        /// any line under eight characters makes Substring throw. Unlike the header scans, this
        /// uses StreamReader's default UTF-8 decoding.
        /// </summary>
        public string Read_Entropy(string str_filename)
        {
            string str_temp = "";
            TextReader tr1 = new StreamReader(str_filename);
            string s;
            while ((s = tr1.ReadLine()) != null)
            {
                // The result ends with a newline, so splitting it on '\n' yields one extra empty
                // element after the last line.
                str_temp = str_temp + s.Substring(8) + "\n";
            }
            tr1.Close();
           
            return str_temp;
        }
        /// <summary>
        /// Behaves the same as Read_Entropy: the whole file, each line from column 8 on.
        /// </summary>
        public string Read_Profile(string str_filename)
        {
            string str_temp = "";
            TextReader tr1 = new StreamReader(str_filename);
            string s;
            while ((s = tr1.ReadLine()) != null)
            {
                str_temp = str_temp + s.Substring(8) + "\n";
            }
            tr1.Close();

            return str_temp;
        }
        /// <summary>
        /// Behaves the same as Read_Entropy, with no header filter and UTF-8 decoding.
        /// </summary>
        public string Read_Conservation(string str_filename)
        {
            string str_temp = "";
            TextReader tr1 = new StreamReader(str_filename);
            string s;
            while ((s = tr1.ReadLine()) != null)
            {
                str_temp = str_temp + s.Substring(8) + "\n";
            }
            tr1.Close();

            return str_temp;
        }
            /// <summary>
            /// Behaves the same as Read_Entropy: keeps each line from column 8.
            /// </summary>
            public string Read_Shape(string str_filename)
        {
            string str_temp = "";
            TextReader tr1 = new StreamReader(str_filename);
            string s;
            while ((s = tr1.ReadLine()) != null)
            {
                str_temp = str_temp + s.Substring(8) + "\n";
            }
            tr1.Close();
           

            return str_temp;
        }
        /// <summary>
        /// Behaves the same as Read_Entropy: the whole file, each line from column 8 on.
        /// </summary>
        public string Read_Curvedness(string str_filename)
        {
            string str_temp = "";
            TextReader tr1 = new StreamReader(str_filename);
            string s;
            while ((s = tr1.ReadLine()) != null)
            {
                str_temp = str_temp + s.Substring(8) + "\n";
            }
            tr1.Close();
          

            return str_temp;
        }
       
    }
}
