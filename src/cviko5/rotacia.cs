/*
 * Dialog that asks for a rotation angle. OK parses the text box into uhol, sets ide to 1 and
 * closes the dialog. Koniec closes it with ide at 0. Afterwards the caller reads Ide() to learn
 * whether a value was accepted, and Vrat_uhol() for the angle.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;

namespace cviko5
{
	/// <summary>
	/// Description of rotacia.
	/// </summary>
	public class rotacia : Form
	{
		/// <summary>
		/// Starts at 10 to match the text box default, so Vrat_uhol returns 10 even if no value was
		/// accepted.
		/// </summary>
		public float uhol;
		public int ide;
				
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.TextBox textBox1;
		private System.ComponentModel.Container components;
				
		
		
		public rotacia()
		{
			//
			// The InitializeComponent() call is required for Windows Forms designer support.
			//
			uhol = 10;
			InitializeComponent();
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
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(rotacia));
			this.label1 = new System.Windows.Forms.Label();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.textBox1 = new System.Windows.Forms.TextBox();
			this.SuspendLayout();
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Font = new System.Drawing.Font("Microsoft Sans Serif", 8.25F, System.Drawing.FontStyle.Regular, System.Drawing.GraphicsUnit.Point, ((byte)(238)));
			this.label1.Location = new System.Drawing.Point(12, 27);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(29, 13);
			this.label1.TabIndex = 0;
			this.label1.Text = "Uhol";
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(112, 9);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(60, 23);
			this.button1.TabIndex = 1;
			this.button1.Text = "OK";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(112, 38);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(60, 23);
			this.button2.TabIndex = 2;
			this.button2.Text = "Koniec";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// textBox1
			// 
			this.textBox1.Location = new System.Drawing.Point(47, 24);
			this.textBox1.Name = "textBox1";
			this.textBox1.Size = new System.Drawing.Size(59, 20);
			this.textBox1.TabIndex = 3;
			this.textBox1.Text = "10";
			this.textBox1.KeyPress += new System.Windows.Forms.KeyPressEventHandler(this.textBox1_KeyPress);
			// 
			// rotacia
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
			this.Name = "rotacia";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "rotacia";
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void textBox1_KeyPress(object sender, System.Windows.Forms.KeyPressEventArgs e)
		{
		}

		
		void button2_Click(object sender, System.EventArgs e)
		{
			Close();
			ide = 0;
			return;
		}
		
		void button1_Click(object sender, System.EventArgs e)
		{				
			float pom;

			// On a failed parse the dialog stays open and both uhol and ide keep their values, so
			// the user can correct the text.
			if (float.TryParse(textBox1.Text, NumberStyles.Float, CultureInfo.CurrentCulture, out pom))
				{
				uhol = pom;
				ide = 1;
				Close();
				}
						
		}
//----------------------------
// Vyber z pola rotacia		
		public float Vrat_uhol()
		{
			return uhol;
		}
//------------------------------		
		public bool Ide()
		{
			// ide is also 0 when the window is closed from its title bar, because the field
			// defaults to zero.
			if (ide == 0) return false;
			return true;
		}			

				
	}
}
