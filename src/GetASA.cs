/*
 * Gets a per-residue value for each chain of a PDB file and lines it up with that chain's
 * sequence. CalCASA first splits the ATOM records by chain through Div_pdb. For each chain it
 * writes Temp\<header>_<chain>.pdb, has the native dsRUN write a .dss file, and reads a
 * three-character value from each residue row. It then pads with "*" lines for sequence positions
 * that have no value. MaximumASA maps one-letter residue codes to fixed per-letter numbers. Both
 * methods only append to the fields MaxASA and CASA, so a second call on one object returns the
 * earlier text followed by the new text.
 */
using System;
using System.Text;
using System.Windows.Forms;

namespace Binding_Sites_Prediction
{
    partial class GetASA
    {  
        /// <summary>
        /// CalCASA refills both on each call: length_chains with the per-chain counts, and seqs
        /// with each chain's slice of the sequence.
        /// </summary>
        private string[] seqs=null, length_chains=null;

        #region HBDLL4(1)
        [System.Runtime.InteropServices.DllImport("HBDLL4(1)", EntryPoint = "dsRUN",
         CallingConvention = System.Runtime.InteropServices.CallingConvention.StdCall)]
        public static extern int dsRUN(string[] cstr, int size);
        #endregion

        //氨基酸序列
        //function:得到最大的ASA
        public string MaximumASA(string str_sequence)
        {
            // Tokens come from single-space splits, so the empty token after a trailing space
            // falls to default and adds no line. Example: "A g " appends "106\n84\n". Lower case
            // maps like upper case, and "!", "!*" and "b" give "0" lines.
            string[] seqs = str_sequence.Split(' ');
            for (int i = 0; i < seqs.Length; i++)
            {
                switch (seqs[i].Trim())
                {
                    case "A":
                        MaxASA += "106\n";
                        break;
                    case "R":
                        MaxASA += "248\n";
                        break;
                    case "N":
                        MaxASA += "157\n";
                        break;
                    case "D":
                        MaxASA += "163\n";
                        break;
                    case "C":
                        MaxASA += "135\n";
                        break;
                    case "Q":
                        MaxASA += "198\n";
                        break;
                    case "E":
                        MaxASA += "194\n";
                        break;
                    case "G":
                        MaxASA += "84\n";
                        break;
                    case "H":
                        MaxASA += "184\n";
                        break;
                    case "I":
                        MaxASA += "169\n";
                        break;
                    case "L":
                        MaxASA += "164\n";
                        break;
                    case "K":
                        MaxASA += "205\n";
                        break;
                    case "M":
                        MaxASA += "188\n";
                        break;
                    case "F":
                        MaxASA += "197\n";
                        break;
                    case "P":
                        MaxASA += "136\n";
                        break;
                    case "S":
                        MaxASA += "130\n";
                        break;
                    case "T":
                        MaxASA += "142\n";
                        break;
                    case "W":
                        MaxASA += "227\n";
                        break;
                    case "Y":
                        MaxASA += "222\n";
                        break;
                    case "V":
                        MaxASA += "142\n";
                        break;
                    case "a":
                        MaxASA += "106\n";
                        break;
                    case "r":
                        MaxASA += "248\n";
                        break;
                    case "n":
                        MaxASA += "157\n";
                        break;
                    case "d":
                        MaxASA += "163\n";
                        break;
                    case "c":
                        MaxASA += "135\n";
                        break;
                    case "q":
                        MaxASA += "198\n";
                        break;
                    case "e":
                        MaxASA += "194\n";
                        break;
                    case "g":
                        MaxASA += "84\n";
                        break;
                    case "h":
                        MaxASA += "184\n";
                        break;
                    case "i":
                        MaxASA += "169\n";
                        break;
                    case "l":
                        MaxASA += "164\n";
                        break;
                    case "k":
                        MaxASA += "205\n";
                        break;
                    case "m":
                        MaxASA += "188\n";
                        break;
                    case "f":
                        MaxASA += "197\n";
                        break;
                    case "p":
                        MaxASA += "136\n";
                        break;
                    case "s":
                        MaxASA += "130\n";
                        break;
                    case "t":
                        MaxASA += "142\n";
                        break;
                    case "w":
                        MaxASA += "227\n";
                        break;
                    case "y":
                        MaxASA += "222\n";
                        break;
                    case "v":
                        MaxASA += "142\n";
                        break;
                    case "!*":
                        MaxASA += "0\n";
                        break;
                    case "b":
                        MaxASA += "0\n";
                        break;
                    case "!":
                        MaxASA += "0\n";
                        break;
                    default:
                        break;
                }
            }
            return MaxASA;
        }

        //function:得到相对ASA
        //pdd文件的完整路径；碱基所在的链名；pdb文件的名称；氨基酸序列；链数
        public string CalCASA( string file_name,string name_chains,string str_header,string str_sequence,string num_chains )
        {
            string[] dllstr = new string[2];
            int num_chains_i = 0; //序列中的起始下标

            // Div_pdb strips spaces itself, so slot i of pdb_chains belongs to name_chains[i]
            // after the Replace below.
            string[] pdb_chains = Div_pdb(file_name, name_chains); //每条链中对应的坐标写到文件中
            name_chains = name_chains.Replace(" ", ""); 

            //ASA

            string[] str_num_chains = num_chains.Split(' '); //存放每条链的序列碱基数
            // name_chains, num_chains and str_sequence must list the chains in the same order.
            // Chain i takes length_chains[i] letters of the space-free sequence, starting at
            // num_chains_i.
            length_chains = str_num_chains;
            seqs = new string[str_num_chains.Length];
            num_chains_i = 0; //序列中的起始下标

            //注意数组下标所在位置以及值
            for (int i = 0; i <= name_chains.Length - 1; i++)
            {
                string fileName = str_header + "_" + name_chains[i].ToString() + ".pdb";

                // The Temp folder under the application base must already exist, or FileStream
                // throws DirectoryNotFoundException. FileMode.Create overwrites any file left by
                // an earlier run.
                string file = AppDomain.CurrentDomain.BaseDirectory + "\\Temp\\" + fileName;

                System.IO.FileStream Fs = new System.IO.FileStream(file, System.IO.FileMode.Create, System.IO.FileAccess.Write);

                System.IO.StreamWriter Sw = new System.IO.StreamWriter(Fs);
                // A chain letter with no ATOM records has a null slot, which writes an empty line.
                Sw.WriteLine(pdb_chains[i]);
                Sw.Close();

                string fileOut = System.AppDomain.CurrentDomain.BaseDirectory + "\\Temp\\" + str_header + "_" + name_chains[i].ToString() + ".dss";
                dllstr[0] = file;          //pdb文件         
                dllstr[1] = fileOut;       //dll输出文件名 

                //调用dll,得到一条链的ASA
                dsRUN(dllstr, 2);
                System.IO.StreamReader sr = new System.IO.StreamReader(fileOut, Encoding.Default);
                string All = sr.ReadToEnd();
                sr.Close();

                string[] strASA = All.Split('\n');

                string asa_values = "", residues = "";
                for (int a = 0; a < strASA.Length; a++)
                {
                    // Values start after the line whose characters 5 to 11 read RESIDUE. Each
                    // later line longer than 135 characters is a residue row, with its letter at
                    // index 13 and a three-character value, spaces kept, at index 35.
                    if (strASA[a].Length > 12 && strASA[a].Substring(5,7) == "RESIDUE")
                    {
                        for (int ss = a + 1; ss < strASA.Length; ss++)
                        {
                            if (strASA[ss].Length > 135)
                            {
                                residues = residues + strASA[ss].Substring(13, 1);
                                
                                //计算CASA值
                                asa_values = asa_values + strASA[ss].Substring(35, 3) + "\n";
                            }
                        }
                    }
                }


                string breaks = "";
                string[] asa_array = asa_values.Split('\n');
                for (int j = 0; j <residues.Length; j++ )
                {
                    // A '!' row marks a break. Its value becomes "!" so the values can later be
                    // cut into runs. Index j fits both arrays because residues and asa_values were
                    // filled from the same rows.
                    if(residues[j]=='!')
                    {
                        breaks += j + " ";
                        asa_array[j] = "!";
                    }
                }

                string asa_text="";
                for(int k=0;k<asa_array.Length;k++)
                {
                    // asa_array ends with the empty item after the last newline, so asa_text ends
                    // in a blank line. The break branch relies on this and later removes the blank
                    // lines.
                    asa_text = asa_text +asa_array[k] + "\n";
                }

                if (breaks.Length == 0)
                {
                    // Needs at least five residue rows, or Substring throws. These first five
                    // letters place the chain's values within its sequence slice.
                    string first = residues.Substring(0, 5);
                    //然后定位这五个在序列SEQRES中的位置
                    string[] asa_lines = asa_values.Split('\n');
                    // A first five that is not in the chain's sequence gives IndexOf -1.
                    seqs[i] = str_sequence.Replace(" ", "").Substring(num_chains_i, int.Parse(length_chains[i]));
                    num_chains_i = num_chains_i + int.Parse(length_chains[i]);
                    int offset = seqs[i].IndexOf(first);
                    for (int k = 0; k < offset; k++)
                    {
                        CASA += "*\n";
                    }
                    CASA += asa_values;
                    // asa_lines.Length - 1 is the value count, since the split leaves an empty
                    // last item. Example: a chain of 10 whose first five letters are found at 2,
                    // with 6 values, gets 2 "*" lines, then the values, then k from 8 to 9, which
                    // gives 2 more, 10 lines in all.
                    for (int k = offset + asa_lines.Length - 1; k < Convert.ToInt32(length_chains[i]); k++)
                    {
                        CASA += "*\n";
                    }
                }
                else
                {
                   //序列

                    int  length_chains_i = 0; //代表序列的长度

                    //CASA 多一个SEQRES中的空格键
                    length_chains_i = int.Parse(str_num_chains[i]);

                    string SEQRES = str_sequence.Replace(" ", "").Substring(num_chains_i, length_chains_i);

                    num_chains_i = num_chains_i + length_chains_i;

                    string[] residue_runs = residues.Split('!');
                    // Splitting on "!" cuts the values into runs between breaks, matching the runs
                    // of letters in residue_runs.
                    string[] asa_runs = asa_text.Split('!');

                    string str_starts = "";
                    for (int a = 0; a < residue_runs.Length; a++)
                    {
                        // Runs under five letters, including the empty run after a trailing break,
                        // get start 0. Longer runs get the index of their first five letters in
                        // SEQRES.
                        if (residue_runs[a].Length >= 5)
                        {
                            string first = residue_runs[a].Substring(0, 5);
                            str_starts = str_starts + SEQRES.IndexOf(first) + "\n";
                        }
                        else if (residue_runs[a].Length < 5)
                        {
                            str_starts = str_starts + 0 + "\n";
                        }
                    }

                    // run_starts[q] pairs with asa_runs[q]. The split leaves one extra empty item
                    // at the end.
                    string[] run_starts = str_starts.Split('\n'); //存放各氨基酸序列在氨基酸序列seqres中的下标

                    if (run_starts[0]!="0")
                    {
                        for (int q = 0; q < int.Parse(run_starts[0]); q++)
                        {
                            CASA += "*\n";
                        }
                    }
                    // Every run but the last is appended, then "*" lines fill the gap up to the
                    // next run's start. Example: run 0 at 0 with 6 values and run 1 starting at 8
                    // gives k from 6 to 7, so 2 "*" lines.
                    for (int q = 0; q < asa_runs.Length - 1; q++)
                    {
                        if (q == 0)
                        {
                            CASA += asa_runs[q];
                            for (int k = int.Parse(run_starts[q]) + asa_runs[q].Split('\n').Length - 1; k < int.Parse(run_starts[q + 1]); k++)
                            {
                                CASA += "*\n";
                            }
                        }
                        else if (q > 0)
                        {
                            // Runs after the first begin with the newline that followed "!".
                            // Substring drops it, and the count below subtracts 2 so the leading
                            // empty item is not counted.
                            string run = asa_runs[q].Substring(1, asa_runs[q].Length - 1);

                            CASA += run;
                            for (int k = int.Parse(run_starts[q]) + asa_runs[q].Split('\n').Length - 2; k < int.Parse(run_starts[q + 1]); k++)
                            {
                                CASA += "*\n";
                            }
                        }
                    }

                    int last = asa_runs.Length - 1;
                    CASA = CASA + asa_runs[last] + "\n";
                    // The last run also carries the blank line from the end of asa_text, so its
                    // count minus 2 is one over its values, and the inclusive bound makes up for
                    // it. Example: start 8, 2 values, chain of 12: the run splits into 5 items, k
                    // goes from 11 to 12, and positions 10 and 11 get "*".
                    for (int k = int.Parse(run_starts[last]) + asa_runs[last].Split('\n').Length - 2; k <= SEQRES.Replace(" ", "").Length; k++)
                    {
                        CASA += "*\n";
                    }

                    // Each pass halves a run of newlines, rounding up, so three passes bring runs
                    // of up to eight down to one. This acts on all of CASA, earlier chains
                    // included.
                    CASA = CASA.Replace("\n\n", "\n");
                    CASA = CASA.Replace("\n\n", "\n");
                    CASA = CASA.Replace("\n\n", "\n");
                }
            }
            return CASA;
        }

        /// <summary>
        /// CalCASA adds each chain's lines to CASA in name_chains order.
        /// </summary>
        private string MaxASA="",CASA="";

        /// <summary>
        /// Returns the ATOM records of each chain letter in name_chains, one text per chain, in
        /// that order.
        /// </summary>
        private string[] Div_pdb(string file_name, string name_chains)
        {
            name_chains = name_chains.Replace(" ", "");
            string[] pdb_chains = new string[name_chains.Length];
            foreach (string All in System.IO.File.ReadAllLines(file_name))
            {
                // IndexOf gives the first slot for a letter, so a letter repeated in name_chains
                // leaves its later slots null. A line shorter than 22 characters throws.
                if (All.StartsWith("ATOM") && name_chains.IndexOf(All[21]) >= 0)
                {
                    pdb_chains[name_chains.IndexOf(All[21])] += All + "\n";
                }
            }
            return pdb_chains;
        }
    }
}
