/*
 * Checks that CalCASA on the two-chain example entry returns one value per residue in sequence
 * order. Chain A's values are all numeric, while chain B's three residues absent from the
 * structure read "*" in their own positions.
 */
using System;
using System.Linq;
using Xunit;

namespace Binding_Sites_Prediction.Tests
{
    public class GetASATests
    {
        [Fact]
        public void CalCASAPutsEachChainsValuesInPlace()
        {
            string pdb = AppDomain.CurrentDomain.BaseDirectory + "/example/9XYZ.pdb";
            ExtractClass extract = new ExtractClass();
            string sequence = extract.ExtractAA(pdb);

            string[] asa = new GetASA().CalCASA(pdb, "A B ", "9XYZ", sequence, extract.length).Split('\n');

            // The 29 residues, plus the empty piece after the final newline.
            Assert.Equal(29 + 1, asa.Length);
            // Chain A is whole in the structure; chain B lacks residues 6 to 8.
            Assert.All(asa.Take(14), value => int.Parse(value));
            Assert.Equal(new[] { "100", "94", "104", "95", "89", "*", "*", "*", "100", "85", "55", "78", "87", "91", "120" },
                asa.Skip(14).Take(15).Select(value => value.Trim()));
        }
    }
}
