using System;

namespace Binding_Sites_Prediction
{
    class ExtractFromFASTA
    {
        /// <summary>
        /// Joins the sequence lines of every "&gt;" record and returns one letter per residue, each
        /// followed by a space.
        /// </summary>
        public string ExtractSequence(string str_seq)
        {
            string outPut = "", SEQRES = "";

            System.IO.TextReader tr = new System.IO.StreamReader(str_seq);
            string All = tr.ReadToEnd().Replace("\r", "");
            tr.Close();
            string[] strArray = All.Split('\n');

            int j = strArray.Length;
            // Scanning runs backwards, and j marks the header below, so each record collects only
            // its own lines. Each record's lines are put in front, so records stay in file order.
            for (int i = strArray.Length-1; i >=0; i--)
            {
                if (strArray[i].StartsWith(">"))
                {
                    for (int k = j - 1; k > i; k--)
                    {
                        SEQRES = strArray[k] + SEQRES;
                    }
                    j = i;
                }
            }

            for (int i = 0; i < SEQRES.Length; i++)
            {
                outPut = outPut + SEQRES.Substring(i, 1) + " ";
            }
            return outPut;
        }

        public string ExtractHeader(string str_Seq)
        {
            string outPut = "";
            System.IO.TextReader tr = new System.IO.StreamReader(str_Seq);
            // Takes the four characters right after the leading ">" as the header code; a shorter
            // file throws.
            outPut = tr.ReadToEnd().Substring(1, 4);
            tr.Close();
            return outPut;
        }

        public string chains=""; //链 A B 数组
        public string length = ""; //链 A B 长度
        /// <summary>
        /// Only the length of the running total is kept, so the result is the sum of every record,
        /// not a list per chain.
        /// </summary>
        public string chain(string str_Seq)
        {
            string seq = "";
            System.IO.TextReader tr = new System.IO.StreamReader(str_Seq);
            string All = tr.ReadToEnd().Replace("\r", "");
            tr.Close();
            string[] strArray = All.Split('\n');

            int j = strArray.Length;
            for (int i = strArray.Length - 1; i >= 0; i--)
            {
                if (strArray[i].StartsWith(">"))
                {
                    for (int k = i + 1; k < j; k++)
                    {
                        seq += strArray[k];
                    }
                    length = seq.Length + " ";
                   
                    j = i;
                }
            }
            return length;
        }

        public string name(string str_seq)
        {
            string outPut = "", SEQRES = "";

            System.IO.TextReader tr = new System.IO.StreamReader(str_seq);
            string All = tr.ReadToEnd();
            tr.Close();
            string[] strArray = All.Split('\n');

            for (int i = strArray.Length - 1; i >= 0; i--)
            {
                if (strArray[i].StartsWith(">"))
                {
                    // The chain name is read as the seventh character of each header line, put in
                    // front so the records stay in file order.
                    SEQRES = strArray[i].Substring(6, 1) + SEQRES;

                }
            }

            for (int i = 0; i < SEQRES.Length; i++)
            {
                outPut = outPut + SEQRES.Substring(i, 1) + " ";
            }
            return outPut;
        }


        /// <summary>
        /// Gives each record's own length as the growth of the running total, in file order.
        /// For records of 120 and 80 residues in that order, the result is "120 80 ".
        /// </summary>
        public string num(string str_seq)
        {
            int num_0 = 0, chang = 0; string chang1 = "";
            System.IO.TextReader tr = new System.IO.StreamReader(str_seq);
            string All = tr.ReadToEnd().Replace("\r", "");
            tr.Close();
            string[] strArray = All.Split('\n');
            string SEQRES = "";
            int j = strArray.Length;
            for (int i = strArray.Length - 1; i >= 0; i--)
            {
                if (strArray[i].StartsWith(">"))
                {
                    for (int k = i + 1; k < j; k++)
                    {
                        SEQRES += strArray[k];
                    }
                    num_0 = SEQRES.Length - chang;
                    chang1 = num_0 + " " + chang1;
                    chang = SEQRES.Length;
                    j = i;
                }
            }

            return chang1;
        }
    }

}
