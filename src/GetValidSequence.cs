/*
 * Picks the sequence positions fit for later use. It takes newline-separated per-position lists in
 * str_ent, str_con and optionally str_asa, and collects the indices where any list holds "*". It
 * returns the other indices, from 0 upward, as one space-separated string. UnionValue and
 * DiffValue do the set work on string arrays of indices, both through the linear search in
 * HasValue.
 */
using System;
using System.Text;

namespace Binding_Sites_Prediction
{
    /// <summary>
    /// 得到符合条件的氨基酸序列
    /// </summary>
    class GetValidSequence
    {
        public string validSeq(string str_ent,string str_con, string str_asa)
        {
            string Str = "";

            // An ASA text of two characters or fewer, such as an empty string, is treated as
            // absent, and only the other two lists are used.
            if (str_asa.Length > 2)
            {
                string[] ent_string1 = str_ent.Split('\n');
                string[] con_string1 = str_con.Split('\n');
                string[] asa_string1 = str_asa.Split('\n');

                string strS = "", strS1 = "", strS2 = "";
                int tag = 0;

                // tag is the smallest item count of the three splits, so every index tested below
                // exists in all three arrays.
                if ((ent_string1.Length) > (con_string1.Length))
                {
                    tag = con_string1.Length;
                }
                else
                {
                    tag = ent_string1.Length;
                }

                if (tag > (asa_string1.Length))
                {
                    tag = asa_string1.Length;
                }

                for (int i = 0; i < tag; i++)
                {
                    if (ent_string1[i] == "*")
                    {
                        strS += i + " ";
                    }

                    if (con_string1[i] == "*")
                    {
                        strS1 += i + " ";
                    }


                    if (asa_string1[i] == "*")
                    {
                        strS2 += i + " ";
                    }
                }

                string[] ent_string2 = strS.Split(' ');
                string[] con_string2 = strS1.Split(' ');
                string[] asa_string2 = strS2.Split(' ');

                string strS3 = "";
                //entropy或conservation中为*的位点
                strS3 = UnionValue(ent_string2, con_string2, " ");

                string[] seqcon_string = strS3.Split(' ');


                string strS4 = "";
                //并上ASA值为*的位点
                strS4 = UnionValue(seqcon_string, asa_string2, " ");

                //求序列的值
                int length = tag-1;
                // Each list ends with a newline, so its split has an empty last item, and tag - 1
                // is the position count. Example: "1\n*\n3\n", "2\n2\n*\n" and "5\n5\n5\n" give
                // tag 4, positions 0 to 2, starred indices 1 and 2, and the result "0".
                string[] str_s1 = new string[length];
                string[] str_s2 = strS4.Split(' ');
                for (int i = 0; i < str_s1.Length; i++)
                {
                    str_s1[i] = (i).ToString();
                }

                //对asa非空的序列筛选
                Str = DiffValue(str_s1, str_s2, " ");
            }
            else
            {
                string[] ent_string1 = str_ent.Split('\n');
                string[] con_string1 = str_con.Split('\n');

                string strS = "", strS1 = "";
                // Only positions present in both inputs are tested, as in the branch above.
                for (int i = 0; i < ent_string1.Length && i < con_string1.Length; i++)
                {
                    if (ent_string1[i] == "*")
                    {
                        strS += i + " ";
                    }

                    if (con_string1[i] == "*")
                    {
                        strS1 += i + " ";
                    }
                }

                string[] ent_string2 = strS.Split(' ');
                string[] con_string2 = strS1.Split(' ');

                string strS3 = "";
                //entropy或conservation中为*的位点
                strS3 = UnionValue(ent_string2, con_string2, " ");

                string[] seqcon_string = strS3.Split(' ');

                //求序列的值
                int length = Math.Min(ent_string1.Length, con_string1.Length)-1;
                string[] str_s1 = new string[length];
                for (int i = 0; i < str_s1.Length; i++)
                {
                    str_s1[i] = (i).ToString();
                }

                //对非空的序列筛选
                Str = DiffValue(str_s1, seqcon_string, " ");
            }
            return Str;
        }


        //两个数组求并集
        static string UnionValue(string[] item1, string[] item2, string separator)
        {
            // A null input gives an empty string, not the other array. Empty tokens from the
            // splits pass through as items too.
            if (item1 == null || item2 == null) return string.Empty;
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string s in item1)
            {
                // Every item of item1 is kept, duplicates included. Items of item2 are added only
                // when item1 lacks them.
                sb.Append(s);
                sb.Append(separator);
            }
            foreach (string s in item2)
            {
                if (!HasValue(item1, s))
                {
                    sb.Append(s);
                    sb.Append(separator);
                }
            }
            string result = sb.ToString();
            // Only one character is cut off, so this trimming fits one-character separators such
            // as the " " used here.
            result = (result.EndsWith(separator)) ? result.Substring(0, result.Length - 1) : result;
            return result;
        }

        //判断sv是否在item中
        public static bool HasValue(string[] item, string sv)
        {
            if (item == null) return false;

            foreach (string s in item)
            {
                if (s == sv)
                {
                    return true;
                }
            }
            return false;
        }

        //两个数组求差集
        public static string DiffValue(string[] item1, string[] item2, string separator)
        {
            System.Text.StringBuilder sb = new System.Text.StringBuilder();
            foreach (string s in item1)
            {
                // The result keeps item1's order. HasValue scans all of item2 for each item, so
                // the cost grows with the product of the two lengths.
                if (!HasValue(item2, s))
                {
                    sb.Append(s);
                    sb.Append(separator);
                }
            }
            string result = sb.ToString();
            result = (result.EndsWith(separator)) ? result.Substring(0, result.Length - 1) : result;
            return result;
        }
    }
}
