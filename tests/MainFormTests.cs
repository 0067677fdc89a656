using System;
using System.IO;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

namespace Binding_Sites_Prediction.Tests
{
    public class MainFormTests
    {
        static readonly string Here = AppDomain.CurrentDomain.BaseDirectory + "/";

        // Fills the named boxes, clicks the button, and gives the entry shown in the main window
        // and the rows of the ViewTesting window that opens.
        static string[] Click(string button, out string entry, params string[] boxesAndFiles)
        {
            MainForm form = new MainForm();
            form.Show();
            for (int i = 0; i < boxesAndFiles.Length; i += 2)
                form.Controls["textBox" + boxesAndFiles[i]].Text = Here + boxesAndFiles[i + 1];
            ((Button)form.Controls["button" + button]).PerformClick();
            entry = form.Controls["textBoxEntry"].Text;
            ViewTesting view = Application.OpenForms.OfType<ViewTesting>().Single();
            string rows = view.Controls["richTextBox1"].Text;
            view.Close();
            form.Close();
            return rows.Split(new[] { '\n' }, StringSplitOptions.RemoveEmptyEntries);
        }

        [Fact]
        public void TestingDataFromThePdbEntry()
        {
            string entry;
            string[] rows = Click("Testing", out entry, "Protein", "example/9XYZ.pdb",
                "Shape", "example/9XYZ.shape", "Curvedness", "example/9XYZ.curvedness");

            Assert.Contains("Code: 9XYZ\r\nChains: A B \r\nChain lengths: 14 15 \r\nSequence: M K T A Y I A K Q R Q I S F G", entry);
            // 29 residues, less two without entropy, two without conservation and three missing
            // from the structure.
            Assert.Equal(23, rows.Length);
            // The first residue, M: hydropathy, its profile, entropy and conservation from DAT,
            // its ASA over M's maximum (DSSP gives 125), shape and curvedness.
            Assert.StartsWith("1 1:", rows[0]);
            Assert.Contains(" 2:1.9 3:4 4:5 5:1 ", rows[0]);
            Assert.Contains(" 23:1.039 24:0.582 25:" + 125.0 / 188 + " 26:0.319 27:0.582 28:", rows[0]);
            // A middle row: eleven residues of 27 values each.
            Assert.Equal(1 + 11 * 27, rows[10].Trim().Split(' ').Length);

            // SEQRES lines without trailing spaces give the same sequence.
            string trimmed = Path.GetTempFileName();
            File.WriteAllLines(trimmed, File.ReadAllLines(Here + "example/9XYZ.pdb").Select(line => line.TrimEnd()));
            Assert.Equal(new ExtractClass().ExtractAA(Here + "example/9XYZ.pdb"), new ExtractClass().ExtractAA(trimmed));

            // Fewer than eleven residues: one row each, the window cut at both ends.
            string[] shortRows = new schemaClass().schema("a\nb\nc\nd\ne\nf\ng", "", "0 1 2 3 4 5 6").Split('\n');
            Assert.Equal(7 + 1, shortRows.Length);
            Assert.Equal("1 1:a 2:b 3:c 4:d 5:e 6:f ", shortRows[0]);
            Assert.Equal("1 1:b 2:c 3:d 4:e 5:f 6:g ", shortRows[6]);
        }

        [Fact]
        public void TestingDataFromTheFastaFileAndNamedFiles()
        {
            string entry;
            string[] rows = Click("Testing", out entry, "Protein", "example/9XYZ.fasta",
                "Entropy", "DAT/SeqEntropy.dat", "Profile", "DAT/SeqProfile.dat", "Conservation", "DAT/SeqConservation.dat");

            // The file has no final newline; both records are read whole, in file order.
            Assert.Equal("Code: 9XYZ\r\nChains: A B \r\nChain lengths: 14 15 \r\nTotal length: 29 \r\n"
                + "Sequence: M K T A Y I A K Q R Q I S F G S H M L E D P V A G L I K K ", entry);
            Assert.Equal(25, rows.Length);
            // No ASA: the second residue, K, follows the first one's conservation.
            Assert.Contains(" 2:1.9 3:4 4:5 5:1 ", rows[0]);
            Assert.Contains(" 23:1.039 24:0.582 25:" + 0.4938775510204082 + " 26:-3.9 ", rows[0]);

            // Windows line endings give the same sequence and chain lengths.
            string crlf = Path.GetTempFileName();
            File.WriteAllText(crlf, File.ReadAllText(Here + "example/9XYZ.fasta").Replace("\n", "\r\n"));
            ExtractFromFASTA extract = new ExtractFromFASTA();
            Assert.Equal(extract.ExtractSequence(Here + "example/9XYZ.fasta"), extract.ExtractSequence(crlf));
            Assert.Equal("14 15 ", extract.num(crlf));
            Assert.Equal("29 ", extract.chain(crlf));
        }

        [Fact]
        public void TrainingDataTakesEachValidResiduesLabel()
        {
            string entry;
            string[] rows = Click("Training", out entry, "Protein", "example/9XYZ.pdb", "Label", "example/9XYZ.labels");

            string[] labels = File.ReadAllLines(Here + "example/9XYZ.labels");
            int[] valid = { 0, 1, 3, 4, 5, 6, 7, 8, 10, 11, 12, 13, 14, 15, 16, 17, 18, 22, 23, 24, 25, 26, 28 };
            Assert.Equal(valid.Select(i => labels[i]), rows.Select(row => row.Split(' ')[0]));

            // Fewer than eleven residues: one labelled row each.
            string[] shortRows = new training_Schema().schema("a\nb\nc\nd\ne\nf\ng", "1\n-1\n1\n1\n-1\n-1\n1\n1", "0 2 3 4 5 6 7").Split('\n');
            Assert.Equal(new[] { "1", "1", "1", "-1", "-1", "1", "1", "" }, shortRows.Select(row => row.Split(' ')[0]));
            Assert.Equal("1 1:b 2:c 3:d 4:e 5:f 6:g ", shortRows[6]);
        }

        [Fact]
        public void AnEmptyProteinFileBoxAsksForTheFile()
        {
            MainForm form = new MainForm();
            form.Show();
            string said = null;
            Timer timer = new Timer { Interval = 100 };
            timer.Tick += (s, e) =>
            {
                Form box = Application.OpenForms.Cast<Form>().FirstOrDefault(f => f != form);
                if (box == null) return;
                timer.Stop();
                said = (string)box.GetType().GetField("msgbox_text", BindingFlags.NonPublic | BindingFlags.Instance).GetValue(box);
                box.Close();
            };
            timer.Start();
            ((Button)form.Controls["buttonTesting"]).PerformClick();

            Assert.Contains("protein file", said);
            Assert.Equal("", form.Controls["textBoxEntry"].Text);
            Assert.Empty(Application.OpenForms.OfType<ViewTesting>());
            form.Close();
        }
    }
}
