/*
 * Builds per-residue feature rows for one protein and shows them in a ViewTesting window.
 * buttonData_Click reads the code, chains and sequence from a FASTA file (text starting with '>')
 * or else from a PDB file. It then gathers feature columns in this order: propensity, hydro,
 * profile, entropy, conservation, relative ASA (PDB only), shape and curvedness (the last two only
 * when their files are given). Profile, entropy and conservation come from the chosen file, or are
 * computed from the code when the box is empty.
 */
using System;
using System.Collections.Generic;
using System.IO;
using System.Windows.Forms;
namespace Binding_Sites_Prediction{
/// <summary>
/// Main window: the user names a protein (a PDB entry or a FASTA file) and the optional feature
/// files, and asks for testing or training data, shown in a ViewTesting window.
/// </summary>
public class MainForm : System.Windows.Forms.Form{

	/// <summary>
	/// Each row's label, box and button share a suffix; buttonFile_Click relies on this to find the
	/// box to fill.
	/// </summary>
	private System.Windows.Forms.Label labelProtein;
	private System.Windows.Forms.TextBox textBoxProtein;
	private System.Windows.Forms.Button buttonProtein;
	private System.Windows.Forms.Label labelEntropy;
	private System.Windows.Forms.TextBox textBoxEntropy;
	private System.Windows.Forms.Button buttonEntropy;
	private System.Windows.Forms.Label labelProfile;
	private System.Windows.Forms.TextBox textBoxProfile;
	private System.Windows.Forms.Button buttonProfile;
	private System.Windows.Forms.Label labelConservation;
	private System.Windows.Forms.TextBox textBoxConservation;
	private System.Windows.Forms.Button buttonConservation;
	private System.Windows.Forms.Label labelShape;
	private System.Windows.Forms.TextBox textBoxShape;
	private System.Windows.Forms.Button buttonShape;
	private System.Windows.Forms.Label labelCurvedness;
	private System.Windows.Forms.TextBox textBoxCurvedness;
	private System.Windows.Forms.Button buttonCurvedness;
	private System.Windows.Forms.Label labelLabel;
	private System.Windows.Forms.TextBox textBoxLabel;
	private System.Windows.Forms.Button buttonLabel;
	private System.Windows.Forms.TextBox textBoxEntry;
	private System.Windows.Forms.Button buttonTesting;
	private System.Windows.Forms.Button buttonTraining;

	public MainForm()
	{
		InitializeComponent();
	}

	// Each "..." button fills the text box of its own row.
	private void buttonFile_Click(object sender, EventArgs e)
	{
		OpenFileDialog dialog = new OpenFileDialog();
		if (dialog.ShowDialog() == DialogResult.OK)
		{
			// Dropping the six-letter "button" prefix leaves the row name, so buttonShape fills
			// textBoxShape.
			Controls["textBox" + ((Control)sender).Name.Substring(6)].Text = dialog.FileName;
		}
	}

	private void buttonData_Click(object sender, EventArgs e)
	{
		if (textBoxProtein.Text == "")
		{
			MessageBox.Show("Please choose a protein file (a PDB entry or a FASTA file).");
			return;
		}
		if (sender == buttonTraining && textBoxLabel.Text == "")
		{
			MessageBox.Show("Please choose a label file.");
			return;
		}

		string file = textBoxProtein.Text, code, sequence, chains, lengths, total = "";
		// The whole file is read only to test its first character, and any text not starting with
		// '>' takes the PDB path.
		bool fasta = File.ReadAllText(file).StartsWith(">");
		if (fasta)
		{
			ExtractFromFASTA extract = new ExtractFromFASTA();
			code = extract.ExtractHeader(file);
			sequence = extract.ExtractSequence(file);
			chains = extract.name(file);
			lengths = extract.num(file);
			total = "\r\nTotal length: " + extract.chain(file);
		}
		else
		{
			ExtractClass extract = new ExtractClass();
			code = extract.Header(file);
			sequence = extract.ExtractAA(file);
			chains = extract.code_chains(extract.ExtractSeq(file));
			lengths = extract.length;
		}
		textBoxEntry.Text = "Code: " + code + "\r\nChains: " + chains + "\r\nChain lengths: " + lengths + total + "\r\nSequence: " + sequence;

		// Per-residue values, one text a feature with one line a residue, in sequence order.
		CalculationClass calculation = new CalculationClass();
		string profile = textBoxProfile.Text == "" ? calculation.profile(code) : calculation.Read_Profile(textBoxProfile.Text);
		string entropy = textBoxEntropy.Text == "" ? calculation.entropy(code) : calculation.Read_Entropy(textBoxEntropy.Text);
		string conservation = textBoxConservation.Text == "" ? calculation.conservation(code) : calculation.Read_Conservation(textBoxConservation.Text);
		List<string> values = new List<string> { calculation.propensity(sequence), calculation.hydro(sequence), profile, entropy, conservation };
		string casa = "";
		if (!fasta)
		{
			GetASA getASA = new GetASA();
			casa = getASA.CalCASA(file, chains, code, sequence, lengths);
			string[] asa = casa.Split('\n'), maximum = getASA.MaximumASA(sequence).Split('\n');
			string relative = "";
			// The last split piece is skipped as the text after the final newline. A residue
			// marked "*" has no ASA and keeps that mark; otherwise its ASA is divided by the
			// residue's maximum, so 125 over 188 gives about 0.665.
			for (int i = 0; i < asa.Length - 1; i++)
			{
				relative += (asa[i] == "*" ? "*" : (double.Parse(asa[i]) / double.Parse(maximum[i])).ToString()) + "\n";
			}
			values.Add(relative);
		}
		if (textBoxShape.Text != "")
			values.Add(calculation.Read_Shape(textBoxShape.Text));
		if (textBoxCurvedness.Text != "")
			values.Add(calculation.Read_Curvedness(textBoxCurvedness.Text));

		string validseq = new GetValidSequence().validSeq(entropy, conservation, casa);
		// Splitting every column on '\n' lets one index pick the same residue from each feature.
		List<string[]> columns = values.ConvertAll(value => value.Split('\n'));
		List<string> testing = new List<string>();
		// validseq holds space-separated residue indexes, and each becomes one row of values in
		// column order. Adding or reordering a column shifts the positions of later features.
		foreach (string index in validseq.Split(' '))
		{
			testing.Add(string.Join(" ", columns.ConvertAll(column => column[int.Parse(index)])));
		}

		// Only training passes the label file's text; testing passes an empty label string.
		if (sender == buttonTraining)
			new ViewTesting(new training_Schema().schema(string.Join("\n", testing), File.ReadAllText(textBoxLabel.Text), validseq)).Show();
		else
			new ViewTesting(new schemaClass().schema(string.Join("\n", testing), "", validseq)).Show();
	}

	/// <summary>
	/// Both data buttons share buttonData_Click, which tells them apart by sender.
	/// </summary>
	private void InitializeComponent()
	{
		this.labelProtein = new System.Windows.Forms.Label();
		this.textBoxProtein = new System.Windows.Forms.TextBox();
		this.buttonProtein = new System.Windows.Forms.Button();
		this.labelEntropy = new System.Windows.Forms.Label();
		this.textBoxEntropy = new System.Windows.Forms.TextBox();
		this.buttonEntropy = new System.Windows.Forms.Button();
		this.labelProfile = new System.Windows.Forms.Label();
		this.textBoxProfile = new System.Windows.Forms.TextBox();
		this.buttonProfile = new System.Windows.Forms.Button();
		this.labelConservation = new System.Windows.Forms.Label();
		this.textBoxConservation = new System.Windows.Forms.TextBox();
		this.buttonConservation = new System.Windows.Forms.Button();
		this.labelShape = new System.Windows.Forms.Label();
		this.textBoxShape = new System.Windows.Forms.TextBox();
		this.buttonShape = new System.Windows.Forms.Button();
		this.labelCurvedness = new System.Windows.Forms.Label();
		this.textBoxCurvedness = new System.Windows.Forms.TextBox();
		this.buttonCurvedness = new System.Windows.Forms.Button();
		this.labelLabel = new System.Windows.Forms.Label();
		this.textBoxLabel = new System.Windows.Forms.TextBox();
		this.buttonLabel = new System.Windows.Forms.Button();
		this.textBoxEntry = new System.Windows.Forms.TextBox();
		this.buttonTesting = new System.Windows.Forms.Button();
		this.buttonTraining = new System.Windows.Forms.Button();
		this.SuspendLayout();
		// 
		// labelProtein
		// 
		this.labelProtein.Location = new System.Drawing.Point(12, 15);
		this.labelProtein.Name = "labelProtein";
		this.labelProtein.Size = new System.Drawing.Size(110, 13);
		this.labelProtein.Text = "Protein file:";
		// 
		// textBoxProtein
		// 
		this.textBoxProtein.Location = new System.Drawing.Point(128, 12);
		this.textBoxProtein.Name = "textBoxProtein";
		this.textBoxProtein.Size = new System.Drawing.Size(650, 20);
		this.textBoxProtein.TabIndex = 0;
		// 
		// buttonProtein
		// 
		this.buttonProtein.Location = new System.Drawing.Point(784, 11);
		this.buttonProtein.Name = "buttonProtein";
		this.buttonProtein.Size = new System.Drawing.Size(30, 22);
		this.buttonProtein.TabIndex = 1;
		this.buttonProtein.Text = "...";
		this.buttonProtein.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// labelEntropy
		// 
		this.labelEntropy.Location = new System.Drawing.Point(12, 43);
		this.labelEntropy.Name = "labelEntropy";
		this.labelEntropy.Size = new System.Drawing.Size(110, 13);
		this.labelEntropy.Text = "Entropy file:";
		// 
		// textBoxEntropy
		// 
		this.textBoxEntropy.Location = new System.Drawing.Point(128, 40);
		this.textBoxEntropy.Name = "textBoxEntropy";
		this.textBoxEntropy.Size = new System.Drawing.Size(650, 20);
		this.textBoxEntropy.TabIndex = 2;
		// 
		// buttonEntropy
		// 
		this.buttonEntropy.Location = new System.Drawing.Point(784, 39);
		this.buttonEntropy.Name = "buttonEntropy";
		this.buttonEntropy.Size = new System.Drawing.Size(30, 22);
		this.buttonEntropy.TabIndex = 3;
		this.buttonEntropy.Text = "...";
		this.buttonEntropy.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// labelProfile
		// 
		this.labelProfile.Location = new System.Drawing.Point(12, 71);
		this.labelProfile.Name = "labelProfile";
		this.labelProfile.Size = new System.Drawing.Size(110, 13);
		this.labelProfile.Text = "Profile file:";
		// 
		// textBoxProfile
		// 
		this.textBoxProfile.Location = new System.Drawing.Point(128, 68);
		this.textBoxProfile.Name = "textBoxProfile";
		this.textBoxProfile.Size = new System.Drawing.Size(650, 20);
		this.textBoxProfile.TabIndex = 4;
		// 
		// buttonProfile
		// 
		this.buttonProfile.Location = new System.Drawing.Point(784, 67);
		this.buttonProfile.Name = "buttonProfile";
		this.buttonProfile.Size = new System.Drawing.Size(30, 22);
		this.buttonProfile.TabIndex = 5;
		this.buttonProfile.Text = "...";
		this.buttonProfile.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// labelConservation
		// 
		this.labelConservation.Location = new System.Drawing.Point(12, 99);
		this.labelConservation.Name = "labelConservation";
		this.labelConservation.Size = new System.Drawing.Size(110, 13);
		this.labelConservation.Text = "Conservation file:";
		// 
		// textBoxConservation
		// 
		this.textBoxConservation.Location = new System.Drawing.Point(128, 96);
		this.textBoxConservation.Name = "textBoxConservation";
		this.textBoxConservation.Size = new System.Drawing.Size(650, 20);
		this.textBoxConservation.TabIndex = 6;
		// 
		// buttonConservation
		// 
		this.buttonConservation.Location = new System.Drawing.Point(784, 95);
		this.buttonConservation.Name = "buttonConservation";
		this.buttonConservation.Size = new System.Drawing.Size(30, 22);
		this.buttonConservation.TabIndex = 7;
		this.buttonConservation.Text = "...";
		this.buttonConservation.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// labelShape
		// 
		this.labelShape.Location = new System.Drawing.Point(12, 127);
		this.labelShape.Name = "labelShape";
		this.labelShape.Size = new System.Drawing.Size(110, 13);
		this.labelShape.Text = "Shape file:";
		// 
		// textBoxShape
		// 
		this.textBoxShape.Location = new System.Drawing.Point(128, 124);
		this.textBoxShape.Name = "textBoxShape";
		this.textBoxShape.Size = new System.Drawing.Size(650, 20);
		this.textBoxShape.TabIndex = 8;
		// 
		// buttonShape
		// 
		this.buttonShape.Location = new System.Drawing.Point(784, 123);
		this.buttonShape.Name = "buttonShape";
		this.buttonShape.Size = new System.Drawing.Size(30, 22);
		this.buttonShape.TabIndex = 9;
		this.buttonShape.Text = "...";
		this.buttonShape.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// labelCurvedness
		// 
		this.labelCurvedness.Location = new System.Drawing.Point(12, 155);
		this.labelCurvedness.Name = "labelCurvedness";
		this.labelCurvedness.Size = new System.Drawing.Size(110, 13);
		this.labelCurvedness.Text = "Curvedness file:";
		// 
		// textBoxCurvedness
		// 
		this.textBoxCurvedness.Location = new System.Drawing.Point(128, 152);
		this.textBoxCurvedness.Name = "textBoxCurvedness";
		this.textBoxCurvedness.Size = new System.Drawing.Size(650, 20);
		this.textBoxCurvedness.TabIndex = 10;
		// 
		// buttonCurvedness
		// 
		this.buttonCurvedness.Location = new System.Drawing.Point(784, 151);
		this.buttonCurvedness.Name = "buttonCurvedness";
		this.buttonCurvedness.Size = new System.Drawing.Size(30, 22);
		this.buttonCurvedness.TabIndex = 11;
		this.buttonCurvedness.Text = "...";
		this.buttonCurvedness.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// labelLabel
		// 
		this.labelLabel.Location = new System.Drawing.Point(12, 183);
		this.labelLabel.Name = "labelLabel";
		this.labelLabel.Size = new System.Drawing.Size(110, 13);
		this.labelLabel.Text = "Label file:";
		// 
		// textBoxLabel
		// 
		this.textBoxLabel.Location = new System.Drawing.Point(128, 180);
		this.textBoxLabel.Name = "textBoxLabel";
		this.textBoxLabel.Size = new System.Drawing.Size(650, 20);
		this.textBoxLabel.TabIndex = 12;
		// 
		// buttonLabel
		// 
		this.buttonLabel.Location = new System.Drawing.Point(784, 179);
		this.buttonLabel.Name = "buttonLabel";
		this.buttonLabel.Size = new System.Drawing.Size(30, 22);
		this.buttonLabel.TabIndex = 13;
		this.buttonLabel.Text = "...";
		this.buttonLabel.Click += new System.EventHandler(this.buttonFile_Click);
		// 
		// textBoxEntry
		// 
		this.textBoxEntry.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.textBoxEntry.Location = new System.Drawing.Point(12, 208);
		this.textBoxEntry.Multiline = true;
		this.textBoxEntry.Name = "textBoxEntry";
		this.textBoxEntry.ReadOnly = true;
		this.textBoxEntry.ScrollBars = System.Windows.Forms.ScrollBars.Vertical;
		this.textBoxEntry.Size = new System.Drawing.Size(802, 120);
		this.textBoxEntry.TabIndex = 14;
		// 
		// buttonTesting
		// 
		this.buttonTesting.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonTesting.Location = new System.Drawing.Point(588, 336);
		this.buttonTesting.Name = "buttonTesting";
		this.buttonTesting.Size = new System.Drawing.Size(110, 25);
		this.buttonTesting.TabIndex = 15;
		this.buttonTesting.Text = "Testing data";
		this.buttonTesting.Click += new System.EventHandler(this.buttonData_Click);
		// 
		// buttonTraining
		// 
		this.buttonTraining.Anchor = ((System.Windows.Forms.AnchorStyles)((System.Windows.Forms.AnchorStyles.Bottom | System.Windows.Forms.AnchorStyles.Right)));
		this.buttonTraining.Location = new System.Drawing.Point(704, 336);
		this.buttonTraining.Name = "buttonTraining";
		this.buttonTraining.Size = new System.Drawing.Size(110, 25);
		this.buttonTraining.TabIndex = 16;
		this.buttonTraining.Text = "Training data";
		this.buttonTraining.Click += new System.EventHandler(this.buttonData_Click);
		// 
		// MainForm
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(826, 373);
		this.Controls.Add(this.labelProtein);
		this.Controls.Add(this.textBoxProtein);
		this.Controls.Add(this.buttonProtein);
		this.Controls.Add(this.labelEntropy);
		this.Controls.Add(this.textBoxEntropy);
		this.Controls.Add(this.buttonEntropy);
		this.Controls.Add(this.labelProfile);
		this.Controls.Add(this.textBoxProfile);
		this.Controls.Add(this.buttonProfile);
		this.Controls.Add(this.labelConservation);
		this.Controls.Add(this.textBoxConservation);
		this.Controls.Add(this.buttonConservation);
		this.Controls.Add(this.labelShape);
		this.Controls.Add(this.textBoxShape);
		this.Controls.Add(this.buttonShape);
		this.Controls.Add(this.labelCurvedness);
		this.Controls.Add(this.textBoxCurvedness);
		this.Controls.Add(this.buttonCurvedness);
		this.Controls.Add(this.labelLabel);
		this.Controls.Add(this.textBoxLabel);
		this.Controls.Add(this.buttonLabel);
		this.Controls.Add(this.textBoxEntry);
		this.Controls.Add(this.buttonTesting);
		this.Controls.Add(this.buttonTraining);
		this.Name = "MainForm";
		this.Text = "Binding Sites Prediction";
		this.ResumeLayout(false);
		this.PerformLayout();
	}
}
}
