/*
 * A Windows Forms tool whose Execute button reads a per-user registry value, shows it in a label,
 * then overwrites that value with an empty string. The read and the clear use two separate key
 * handles, a read-only one and then a writable one. The Exit button closes the form, and Main runs
 * it as the application's only window.
 */
using System;
using System.Drawing;
using System.ComponentModel;
using System.Windows.Forms;
using Microsoft.Win32;

namespace Herstel_InvalidObjectName
{
	public class FormInvalidObjectName : System.Windows.Forms.Form
	{
		private System.Windows.Forms.Label lbldisplay_InvalidObjectName;
		private System.Windows.Forms.Label lbl_InvalidObject;
		private System.Windows.Forms.Label lbldisplay_getError;
		private System.Windows.Forms.Button exitBtn;
		private System.Windows.Forms.Button Executebtn;
		private System.Windows.Forms.RichTextBox richTextBox1;
		
		private System.ComponentModel.Container components = null;

		public FormInvalidObjectName()
		{
			InitializeComponent();
		}

		protected override void Dispose( bool disposing )
		{
			if( disposing )
			{
				if(components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose( disposing );
		}
		
		private void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(FormInvalidObjectName));
			this.lbldisplay_InvalidObjectName = new System.Windows.Forms.Label();
			this.lbl_InvalidObject = new System.Windows.Forms.Label();
			this.lbldisplay_getError = new System.Windows.Forms.Label();
			this.exitBtn = new System.Windows.Forms.Button();
			this.Executebtn = new System.Windows.Forms.Button();
			this.richTextBox1 = new System.Windows.Forms.RichTextBox();
			this.SuspendLayout();
			// 
			// lbldisplay_InvalidObjectName
			// 
			this.lbldisplay_InvalidObjectName.BorderStyle = System.Windows.Forms.BorderStyle.Fixed3D;
			this.lbldisplay_InvalidObjectName.Location = new System.Drawing.Point(332, 318);
			this.lbldisplay_InvalidObjectName.Name = "lbldisplay_InvalidObjectName";
			this.lbldisplay_InvalidObjectName.Size = new System.Drawing.Size(250, 28);
			this.lbldisplay_InvalidObjectName.TabIndex = 20;
			this.lbldisplay_InvalidObjectName.TextAlign = System.Drawing.ContentAlignment.MiddleCenter;
			// 
			// lbl_InvalidObject
			// 
			this.lbl_InvalidObject.BackColor = System.Drawing.Color.White;
			this.lbl_InvalidObject.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.lbl_InvalidObject.Location = new System.Drawing.Point(189, 320);
			this.lbl_InvalidObject.Name = "lbl_InvalidObject";
			this.lbl_InvalidObject.Size = new System.Drawing.Size(156, 23);
			this.lbl_InvalidObject.TabIndex = 15;
			this.lbl_InvalidObject.Text = "Ongeldig object verwijderd:";
			this.lbl_InvalidObject.TextAlign = System.Drawing.ContentAlignment.MiddleLeft;
			this.lbl_InvalidObject.Click += new System.EventHandler(this.lbl_InvalidObject_Click);
			// 
			// lbldisplay_getError
			// 
			this.lbldisplay_getError.BackColor = System.Drawing.Color.White;
			this.lbldisplay_getError.Location = new System.Drawing.Point(337, 264);
			this.lbldisplay_getError.Name = "lbldisplay_getError";
			this.lbldisplay_getError.Size = new System.Drawing.Size(230, 46);
			this.lbldisplay_getError.TabIndex = 21;
			// 
			// exitBtn
			// 
			this.exitBtn.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Center;
			this.exitBtn.Location = new System.Drawing.Point(557, 399);
			this.exitBtn.Name = "exitBtn";
			this.exitBtn.Size = new System.Drawing.Size(117, 33);
			this.exitBtn.TabIndex = 22;
			this.exitBtn.Text = "Afsluiten";
			this.exitBtn.UseVisualStyleBackColor = true;
			this.exitBtn.Click += new System.EventHandler(this.exitBtn_Click);
			// 
			// Executebtn
			// 
			this.Executebtn.BackColor = System.Drawing.Color.ForestGreen;
			this.Executebtn.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Bold, System.Drawing.GraphicsUnit.Point, ((System.Byte)(0)));
			this.Executebtn.ForeColor = System.Drawing.Color.White;
			this.Executebtn.Location = new System.Drawing.Point(421, 399);
			this.Executebtn.Name = "Executebtn";
			this.Executebtn.Size = new System.Drawing.Size(117, 33);
			this.Executebtn.TabIndex = 23;
			this.Executebtn.Text = "Uitvoeren";
			this.Executebtn.UseVisualStyleBackColor = false;
			this.Executebtn.Click += new System.EventHandler(this.Executebtn_Click);
			// 
			// richTextBox1
			// 
			this.richTextBox1.BackColor = System.Drawing.Color.White;
			this.richTextBox1.BorderStyle = System.Windows.Forms.BorderStyle.None;
			this.richTextBox1.Location = new System.Drawing.Point(193, 125);
			this.richTextBox1.Name = "richTextBox1";
			this.richTextBox1.ReadOnly = true;
			this.richTextBox1.Size = new System.Drawing.Size(345, 166);
			this.richTextBox1.TabIndex = 24;
			this.richTextBox1.Text = resources.GetString("richTextBox1.Text");
			this.richTextBox1.TextChanged += new System.EventHandler(this.richTextBox1_TextChanged);
			// 
			// FormInvalidObjectName
			// 
			this.AutoScaleBaseSize = new System.Drawing.Size(5, 13);
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.None;
			this.ClientSize = new System.Drawing.Size(681, 443);
			this.Controls.Add(this.richTextBox1);
			this.Controls.Add(this.Executebtn);
			this.Controls.Add(this.exitBtn);
			this.Controls.Add(this.lbldisplay_getError);
			this.Controls.Add(this.lbldisplay_InvalidObjectName);
			this.Controls.Add(this.lbl_InvalidObject);
			this.DoubleBuffered = true;
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.Fixed3D;
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximizeBox = false;
			this.Name = "FormInvalidObjectName";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
			this.Text = "Herstel Invalid Object Name";
			this.Load += new System.EventHandler(this.Form1_Load);
			this.ResumeLayout(false);

		}

		/// <summary>
		/// Windows Forms needs a single-threaded apartment on the UI thread.
		/// </summary>
		[STAThread]
		static void Main() 
		{
			Application.Run(new FormInvalidObjectName());
		}

		private void Form1_Load(object sender, System.EventArgs e)
		{
		}

		private void lbl_InvalidObject_Click(object sender, System.EventArgs e)
		{
		}

		private void exitBtn_Click(object sender, System.EventArgs e)
		{
			Close();
		}

		private void Executebtn_Click(object sender, System.EventArgs e)
		{
			RegistryKey rKey = Registry.CurrentUser;
			rKey = rKey.OpenSubKey(@"Software\Davilex\Davilex Business\9\NL");
			// A missing key leaves both the label and the registry unchanged.
			if (rKey == null)
			{
				return;
			}
			// If the value is absent, GetValue returns null and the label shows no text.
			lbldisplay_InvalidObjectName.Text = (string)rKey.GetValue("LastUsedAdministrationName");
			rKey.Close();
			
			// The key is reopened with writable set to true, because SetValue on the earlier
			// read-only handle would throw.
			using (RegistryKey key = Registry.CurrentUser.OpenSubKey("Software\\Davilex\\Davilex Business\\9\\NL", true)) 
			{
				if (key != null)
				{
					// Writing an empty string keeps the value name in the key instead of deleting
					// it.
					key.SetValue("LastUsedAdministrationName", "");
				}
			}
		}

		private void richTextBox1_TextChanged(object sender, System.EventArgs e)
		{
		
		}

		private void button1_Click(object sender, System.EventArgs e)
		{
		
		}
	}
}
