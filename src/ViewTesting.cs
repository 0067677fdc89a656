using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;
namespace Binding_Sites_Prediction{
/// <summary>
/// Read-only window that shows the generated test data in a text box anchored on all four sides, so
/// it grows with the form.
/// </summary>
public class ViewTesting : System.Windows.Forms.Form{
	
	private System.Windows.Forms.RichTextBox richTextBox1;
	private System.ComponentModel.IContainer components = null;
	
	public ViewTesting(string testing)
	{
		//
		// The InitializeComponent() call is required for Windows Forms designer support.
		//
		InitializeComponent();
		// testingdata is set once here and only copied into the text box; changing the field later
		// does not update what is shown.
		testingdata = testing;
		
	    richTextBox1.Text = testingdata;
	}
	
	public string testingdata;
	//clean up any resources being used.
	protected override void Dispose( bool disposing )
	{
		// Managed components are released only on an explicit Dispose, never from the finalizer
		// path.
		if( disposing )
		{
			if (components != null) 
			{
				components.Dispose();
			}
		}
		base.Dispose( disposing );
	}

	/// <summary>
	/// This method is required for Windows Forms designer support.
	/// Do not change the method contents inside the source code editor. The Forms designer might
	/// not be able to load this method if it was changed manually.
	/// </summary>
	private void InitializeComponent()
	{
		this.richTextBox1 = new System.Windows.Forms.RichTextBox();
		this.SuspendLayout();
		// 
		// richTextBox1
		// 
		this.richTextBox1.Anchor = ((System.Windows.Forms.AnchorStyles)((((System.Windows.Forms.AnchorStyles.Top | System.Windows.Forms.AnchorStyles.Bottom) 
			| System.Windows.Forms.AnchorStyles.Left) 
			| System.Windows.Forms.AnchorStyles.Right)));
		this.richTextBox1.Location = new System.Drawing.Point(12, 13);
		this.richTextBox1.Name = "richTextBox1";
		this.richTextBox1.Size = new System.Drawing.Size(840, 343);
		this.richTextBox1.TabIndex = 0;
		this.richTextBox1.Text = "";
		// 
		// ViewTesting
		// 
		this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
		this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
		this.ClientSize = new System.Drawing.Size(864, 369);
		this.Controls.Add(this.richTextBox1);
		this.Name = "ViewTesting";
		this.Text = "ViewTesting";
		this.ResumeLayout(false);
	}
}
}
