/*
 * Reads a PDB-format text file by fixed columns and returns space-separated pieces of it. These
 * are the chain letter of every ATOM record, the one-letter residue sequence from the SEQRES
 * records, and the ID code from the HEADER record. ExtractAA also adds each chain's residue count
 * to the length field. code_chains turns the per-atom letters from ExtractSeq into one letter per
 * run of equal letters. Each reader opens the path itself and reads to the end, so the calls need
 * no fixed order.
 */
using System;

namespace Binding_Sites_Prediction
{
    class ExtractClass
    {

        public string chains=""; //链 A B 数组
        /// <summary>
        /// Only ExtractAA writes this field, and it only appends, so a second call adds its counts
        /// after those of the first.
        /// </summary>
        public string length = ""; //链 A B 长度
        
        public string ExtractSeq(string str_Seq)
        {
            string outPut = "";
            // The path is opened here and read line by line. An ATOM line shorter than 22
            // characters makes Substring throw.
            System.IO.TextReader tr = new System.IO.StreamReader(str_Seq); //读取文件str_Seq
            string All;
            while ((All = tr.ReadLine()) != null)
            {
                if (All.StartsWith("ATOM"))
                {
                    // Index 21 is column 22, the chain letter, so the result holds one letter per
                    // atom, for example "A A A B B ".
                    outPut = outPut  + All.Substring(21, 1) + " ";
                }
            }
            tr.Close();

            return outPut;
        }

        public string ExtractAA(string str_Seq)
        {
            string outPut = "",seqres="",SEQRES="";
            System.IO.TextReader tr = new System.IO.StreamReader(str_Seq);
            string All;

            while ((All = tr.ReadLine()) != null)
            {
                if (All.StartsWith("SEQRES"))
                {
                    // A chain's first SEQRES line carries its residue count in columns 14 to 17.
                    if (!SEQRES.EndsWith(All.Substring(11, 1))) length += All.Substring(13, 4).Trim() + " ";
                    // Residue names start at column 20 in groups of three, and column 12 holds the
                    // chain letter. A space ends each line, so its last name stays apart from the
                    // next line's first when the line has no trailing spaces.
                    seqres += All.Substring(19) + " "; //取出第20个字符起的氨基酸类型(以3个一组)
                    SEQRES += All.Substring(11, 1); //取出第12个字符(为A,B)
                }
            }
            tr.Close();

            // Splitting on single spaces leaves empty tokens where spaces repeat. Those tokens,
            // and any name outside the twenty below, add nothing to the output.
            string[] residue_names = seqres.Split(' ');

            //提取氨基酸
            for (int i = 0; i < residue_names.Length; i++)
            {
                // Example: the tokens "ALA", "MSE", "GLY" give "A G ". The length counts are read
                // from SEQRES and not from this output, so the two can differ.
                switch (residue_names[i])
                {
                    case "ALA":
                        outPut = outPut + "A ";
                        break;
                    case "ARG":
                        outPut = outPut + "R ";
                        break;
                    case "ASN":
                        outPut = outPut + "N ";
                        break;
                    case "ASP":
                        outPut = outPut + "D ";
                        break;
                    case "CYS":
                        outPut = outPut + "C ";
                        break;
                    case "GLN":
                        outPut = outPut + "Q ";
                        break;
                    case "GLU":
                        outPut = outPut + "E ";
                        break;
                    case "GLY":
                        outPut = outPut + "G ";
                        break;
                    case "HIS":
                        outPut = outPut + "H ";
                        break;
                    case "ILE":
                        outPut = outPut + "I ";
                        break;
                    case "LEU":
                        outPut = outPut + "L ";
                        break;
                    case "LYS":
                        outPut = outPut + "K ";
                        break;
                    case "MET":
                        outPut = outPut + "M ";
                        break;
                    case "PHE":
                        outPut = outPut + "F ";
                        break;
                    case "PRO":
                        outPut = outPut + "P ";
                        break;
                    case "SER":
                        outPut = outPut + "S ";
                        break;
                    case "THR":
                        outPut = outPut + "T ";
                        break;
                    case "TRP":
                        outPut = outPut + "W ";
                        break;
                    case "TYR":
                        outPut = outPut + "Y ";
                        break;
                    case "VAL":
                        outPut = outPut + "V ";
                        break;
                    case " ":
                        outPut = outPut + "";
                        break;
                    default:
                        outPut = outPut + "";
                        break;
                }
            }
            return outPut;
        }

        public string Header(string str_Seq)
        {
            string outPut = "";
            System.IO.TextReader tr = new System.IO.StreamReader(str_Seq);
            string All;

            while ((All = tr.ReadLine()) != null)
            {
                if (All.StartsWith("HEADER"))
                {
                    // Characters 62 to 65 are columns 63 to 66 of a HEADER line. A line shorter
                    // than 66 characters makes Substring throw.
                    outPut += All.Substring(62, 4);
                }
            }
            tr.Close();
            return outPut;
        }

        public string code_chains(string str_chains)
        {
            string[]str_ch=str_chains.Split(' ');
            string chains = "";

            // A letter is emitted when the next token differs from it. The trailing space leaves
            // an empty last token, which flushes the final run. Example: "A A B B " splits into A,
            // A, B, B and an empty token, giving "A B ". A letter that returns later is emitted
            // again, so "A B A " stays "A B A ".
            for (int i = 1; i < str_ch.Length; i++)
            {
                if (str_ch[i] != str_ch[i - 1])
                {
                    chains += str_ch[i - 1] + " ";
                }
            }
            return chains;
        }
    }
}
