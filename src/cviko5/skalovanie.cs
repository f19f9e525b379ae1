/*
 * Dialog that asks for a scaling factor. OK parses the text box into koef, sets ide to 1 and
 * closes the dialog. Koniec closes it with ide at 0. The caller then checks Ide() before using
 * Vrat_skalovaci_koef().
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace cviko5
{
	/// <summary>
	/// Description of skalovanie.
	/// </summary>
	public class skalovanie : Form
	{
		public float koef;
		public int ide;
		
		private System.Windows.Forms.TextBox textBox1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Label label1;
		private System.ComponentModel.Container components;
		public skalovanie()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			InitializeComponent();
			// koef keeps 1 unless a later parse succeeds.
			koef = 1;		
		}		
		
		 protected override void Dispose(bool disposing )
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
		
			void InitializeComponent()
		{
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(skalovanie));
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.button2 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.label1 = new System.Windows.Forms.Label();
			this.SuspendLayout();
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(29, 36);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(59, 20);
			this.textBox1.TabIndex = 7;
			this.textBox1.Text = 1.2f.ToString();
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(110, 41);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(60, 23);
			this.button2.TabIndex = 6;
			this.button2.Text = "Koniec";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(110, 12);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(60, 23);
			this.button1.TabIndex = 5;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(6, 16);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(103, 13);
			this.label1.TabIndex = 4;
			this.label1.Text = "Skalovaci koeficient";
			// 
			// skalovanie
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.ClientSize = new System.Drawing.Size(184, 72);
			this.Controls.Add(this.textBox1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.label1);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MaximumSize = new System.Drawing.Size(200, 110);
			this.MinimumSize = new System.Drawing.Size(200, 110);
			this.Name = "skalovanie";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "skalovanie";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

				
		void button1_Click(object sender, System.EventArgs e)
		{				
			float pom;

			// TryParse uses the current culture, as the default text 1.2 does, and takes no group
			// separators, so "1,2" never reads as 12. A failed parse leaves the dialog open with
			// koef unchanged.
			if (float.TryParse(textBox1.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out pom))
				{
				koef = pom;
				ide = 1;
				Close();
				}
						
		}

		
		void button2_Click(object sender, System.EventArgs e)
		{
			Close();
			ide = 0;
			return;
		}
		
		
		// Vyber z pola skalovanie		
		public float Vrat_skalovaci_koef()
		{
			return koef;
		}
//------------------------------		
		public bool Ide()
		{
			if (ide == 0) return false;
			return true;
		}	
		
		
	}
}
