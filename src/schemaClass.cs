/*
 * Turns newline-separated values into rows of a label and numbered index:value pairs, one row per
 * input line. Each row holds the lines in a window of up to eleven centred on it, clipped at both
 * ends of the input.
 */
using System;

namespace Binding_Sites_Prediction
{
    class schemaClass
    {
        /// <summary>
        /// validseq needs at least as many space-separated integers as testing has lines, or the
        /// parse or index throws. A trailing '\n' on testing adds an empty last line, which gets
        /// its own row.
        /// </summary>
        public string schema(string testing, string flag, string validseq)
        {
            string S4 = "";
            string[] split = testing.Split('\n');
            string[] split1 = flag.Split('\n');
            string[] split2 = validseq.Split(' ');
            int flag2 = 0;
            for (int j = 0; j < split.Length; j++)
            {
                flag2 = int.Parse(split2[j]);
                if ((j >= 0) && (j <= 4))
                {

                    string s1 = "";
                    // The first five rows have no left neighbours, so the window runs from line 0
                    // to j+5, or to the final line if that comes first (j=0 gives lines 0 to 5).
                    for (int i = 0; i <=( j + 5) && i < split.Length; i++)
                    {
                        s1 = s1 + split[i]+" ";

                    }
                    // The window text ends in a space, so its last split element is empty and the
                    // Length - 1 bound skips it.
                    string[] split3 = s1.Split(' ');
                    
                        // Every row gets the same label "1", whatever its values.
                        S4 = S4 + "1" +" ";
                        for (int i = 0; i < split3.Length - 1; i++)
                        {
                            int k = i+1;
                             // Pairs are numbered by position within the window, so for j=0 the
                             // row's own line is pair 1, while for a centre row it is pair 6.
                             S4 = S4 + k + ":" + split3[i]+ " " ;
                        }

                        S4 = S4 + "\n";
                }
                if ((j >= 5) && (j < (split.Length - 5)))
                {
                    string s1 = "";
                    for (int i = -5; i <= 5; i++)
                    {
                        s1 = s1 + split[j+i] + " ";

                    }
                    string[] split3 = s1.Split(' ');
                  
                        S4 = S4 + "1" + " ";
                        for (int i = 0; i < split3.Length - 1; i++)
                        {
                            int k = i + 1;
                            S4 = S4 + k + ":" + split3[i] + " ";                          
                        }
                        S4 = S4 + "\n"; 

                }
                // The first five rows are written above alone, so with fewer than 11 lines no j
                // writes two rows and j-5 is never negative.
                if ((j >= 5) && (j >= (split.Length - 5)) && (j < split.Length ))
                {

                    string s1 = "";
                    for (int i = (j- 5); i < (split.Length ); i++)
                    {
                        s1 = s1 + split[i] + " ";

                    }
                    string[] split3 = s1.Split(' ');
                 
                        S4 = S4 + "1" + " ";

                        for (int i = 0; i < split3.Length - 1; i++)
                        {
                            int k = i + 1;
                            S4 = S4 + k + ":" + split3[i] + " ";                          
                        }
                        S4 = S4 + "\n"; 
                    }
                }
            return S4;
        }
    
    }
}
