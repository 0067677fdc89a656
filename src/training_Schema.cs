namespace Binding_Sites_Prediction
{
    class training_Schema
    {
        /// <summary>
        /// Builds one labelled line per position: the flag of the residue whose index is read from
        /// validseq, then up to eleven "k:value" features taken from the neighbouring entries of
        /// testing.
        /// </summary>
        public string schema(string testing, string flag, string validseq)
        {
            string schemas = "";
                string[] seq_string = testing.Split('\n');
                string[] flag_string = flag.Split('\n');
                string[] validseq_string = validseq.Split(' ');

                int tag_num = 0; //索引值
                for (int i = 0; i < seq_string.Length; i++)
                {
                    // validseq must hold at least as many space-separated indices as testing has
                    // lines, or int.Parse or the index throws.
                    tag_num = int.Parse(validseq_string[i]);

                    // The first five positions have no five entries to their left, so the window
                    // starts at 0. For i = 2 it covers entries 0 to 7, giving eight features, and
                    // it stops at the last entry.
                    if (i>=0&&i<=4) //氨基酸序列的索引值从0---length-1
                    {
                        string seq_with11 = "";
                        for (int a = 0; a <= i + 5 && a < seq_string.Length; a++)
                        {
                            seq_with11 += seq_string[a] + " ";
                        }

                        string[] seq_11 = seq_with11.Split(' ');
                        schemas += flag_string[tag_num] + " ";
                        // The joined text ends in a space, so the last split element is empty and
                        // the loop stops one short of it.
                        for (int n = 0; n < seq_11.Length - 1; n++)
                        {
                            int k = n + 1;
                            schemas += k + ":" + seq_11[n] + " ";
                        }
                        schemas += "\n";
                    }
                    // Middle positions take exactly five entries on each side, eleven features in
                    // all.
                    if (i >= 5 && i < seq_string.Length - 5) //中间的11个为一组
                    {
                        string seq11 = "";
                        for (int b = -5; b <= 5; b++)
                        {
                            seq11 += seq_string[i + b] + " ";
                        }
                        string[] seq_11 = seq11.Split(' ');
                        schemas += flag_string[tag_num] + " ";
                        for (int n = 0; n < seq_11.Length - 1; n++)
                        {
                            int k = n + 1;
                            schemas += k + ":" + seq_11[n] + " ";
                        }
                        schemas += "\n";
                    }
                    // The last five positions have no five entries to their right, so the window
                    // runs from i - 5 to the end. The first five positions are left to the first
                    // test, so none gives two output lines.
                    if (i >= 5 && i >= seq_string.Length - 5 && i < seq_string.Length)
                    {

                        string seq_11_end = "";
                        for (int c = i - 5; c < seq_string.Length; c++)
                        {
                            seq_11_end += seq_string[c] + " ";
                        }

                        string[] seq_11 = seq_11_end.Split(' ');
                        schemas += flag_string[tag_num] + " ";
                        for (int n = 0; n < seq_11.Length - 1; n++)
                        {
                            int k = n + 1;
                            schemas += k + ":" + seq_11[n] + " ";
                        }
                        schemas += "\n";
                    }
                }
                return schemas;
        }
    }
}
