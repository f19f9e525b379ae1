/*
 * Sample editor. The user draws shapes of the nine types on a 350 by 350 area; they are kept in a
 * pole_utvarov and shown by rendering it with main_graphics, as the main window will draw them.
 * Uloz writes the list in the format that pole_utvarov.nacitaj_pole reads.
 */
using System;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace cviko5
{
	/// <summary>
	/// Description of Form1.
	/// </summary>
	public class Form1 : Form
	{
		/// <summary>
		/// Every finished shape is appended here with pridaj_utvar; ukaz renders the whole list and
		/// uloz writes it out.
		/// </summary>
		public pole_utvarov vzorka;
		public Color farba;
		/// <summary>
		/// Points of the shape being drawn: the pen's or eraser's stroke, or the clicks of a curve
		/// or polygon until the right click ends it.
		/// </summary>
		public Pole_bodov zoznam;
		/// <summary>
		/// Press point of a two-point drag; MouseUp pairs it with the release point.
		/// </summary>
		public Point zaciatok;
		/// <summary>
		/// Reused for every redraw, so ukaz calls nacitaj with the current list before each
		/// vykresli.
		/// </summary>
		private readonly main_graphics transformator;

		private System.Windows.Forms.PictureBox pictureBox1;
		private System.Windows.Forms.Label label1;
		private System.Windows.Forms.ComboBox comboBox1;
		private System.Windows.Forms.Label label2;
		private System.Windows.Forms.NumericUpDown numericUpDown1;
		private System.Windows.Forms.Button button3;
		private System.Windows.Forms.Button button1;
		private System.Windows.Forms.Button button2;
		private System.Windows.Forms.ProgressBar progressBar1;
		private System.Windows.Forms.SaveFileDialog saveFileDialog1;
		private System.Windows.Forms.ColorDialog colorDialog1;
		private System.ComponentModel.Container components;

		public Form1()
		{
			InitializeComponent();
			vzorka = new pole_utvarov();
			transformator = new main_graphics();
			// Opaque black, matching the initial colour of button3.
			farba = Color.FromArgb(255, 0, 0, 0);
			// Each handler adds 1 to the selected index, so the shape type numbers run from 1
			// (Pero) to 9 (Kruznica) in list order.
			comboBox1.SelectedIndex = 0;
		}

		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				if (components != null)
				{
					components.Dispose();
				}
			}
			base.Dispose(disposing);
		}

		void InitializeComponent()
		{
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.comboBox1 = new System.Windows.Forms.ComboBox();
			this.label2 = new System.Windows.Forms.Label();
			this.numericUpDown1 = new System.Windows.Forms.NumericUpDown();
			this.button3 = new System.Windows.Forms.Button();
			this.button1 = new System.Windows.Forms.Button();
			this.button2 = new System.Windows.Forms.Button();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.colorDialog1 = new System.Windows.Forms.ColorDialog();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).BeginInit();
			this.SuspendLayout();
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(12, 12);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(350, 350);
			this.pictureBox1.TabIndex = 0;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.Location = new System.Drawing.Point(375, 12);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(25, 13);
			this.label1.TabIndex = 1;
			this.label1.Text = "Typ";
			// 
			// comboBox1
			// 
			this.comboBox1.DropDownStyle = System.Windows.Forms.ComboBoxStyle.DropDownList;
			this.comboBox1.Items.AddRange(new object[] {
            "Pero",
            "Guma",
            "Vypln",
            "Priamka",
            "Krivka",
            "Obdlznik",
            "Elipsa",
            "Mnohouholnik",
            "Kruznica"});
			this.comboBox1.Location = new System.Drawing.Point(375, 28);
			this.comboBox1.Name = "comboBox1";
			this.comboBox1.Size = new System.Drawing.Size(110, 21);
			this.comboBox1.TabIndex = 2;
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.Location = new System.Drawing.Point(375, 60);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(40, 13);
			this.label2.TabIndex = 3;
			this.label2.Text = "Hrubka";
			// 
			// numericUpDown1
			// 
			this.numericUpDown1.Location = new System.Drawing.Point(375, 76);
			this.numericUpDown1.Minimum = new decimal(new int[] {1, 0, 0, 0});
			this.numericUpDown1.Maximum = new decimal(new int[] {50, 0, 0, 0});
			this.numericUpDown1.Name = "numericUpDown1";
			this.numericUpDown1.Size = new System.Drawing.Size(60, 20);
			this.numericUpDown1.TabIndex = 4;
			this.numericUpDown1.Value = new decimal(new int[] {3, 0, 0, 0});
			// 
			// button3
			// 
			this.button3.BackColor = System.Drawing.Color.Black;
			this.button3.ForeColor = System.Drawing.Color.White;
			this.button3.Location = new System.Drawing.Point(375, 108);
			this.button3.Name = "button3";
			this.button3.Size = new System.Drawing.Size(60, 23);
			this.button3.TabIndex = 5;
			this.button3.Text = "Farba";
			this.button3.UseVisualStyleBackColor = false;
			this.button3.Click += new System.EventHandler(this.button3_Click);
			// 
			// button1
			// 
			this.button1.Location = new System.Drawing.Point(375, 310);
			this.button1.Name = "button1";
			this.button1.Size = new System.Drawing.Size(60, 23);
			this.button1.TabIndex = 6;
			this.button1.Text = "Uloz";
			this.button1.UseVisualStyleBackColor = true;
			this.button1.Click += new System.EventHandler(this.button1_Click);
			// 
			// button2
			// 
			this.button2.Location = new System.Drawing.Point(375, 339);
			this.button2.Name = "button2";
			this.button2.Size = new System.Drawing.Size(60, 23);
			this.button2.TabIndex = 7;
			this.button2.Text = "Koniec";
			this.button2.UseVisualStyleBackColor = true;
			this.button2.Click += new System.EventHandler(this.button2_Click);
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(12, 368);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(350, 13);
			this.progressBar1.TabIndex = 8;
			// 
			// saveFileDialog1
			// 
			this.saveFileDialog1.Filter = "Binary Files(*.bin)|*.bin";
			this.saveFileDialog1.Title = "Uloz vzorku";
			// 
			// Form1
			// 
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.None;
			this.ClientSize = new System.Drawing.Size(500, 392);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.button2);
			this.Controls.Add(this.button1);
			this.Controls.Add(this.button3);
			this.Controls.Add(this.numericUpDown1);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.comboBox1);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox1);
			this.FormBorderStyle = System.Windows.Forms.FormBorderStyle.FixedDialog;
			this.Name = "Form1";
			this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
			this.Text = "Nova vzorka";
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.numericUpDown1)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

		void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int typ = comboBox1.SelectedIndex + 1;
			if (typ == 5 || typ == 8)
			{
				// Curve and polygon: left clicks add points, a right click ends the shape.
				if (e.Button == MouseButtons.Left)
				{
					if (zoznam == null)
						zoznam = new Pole_bodov();
					zoznam.Pridaj_bod(e.X, e.Y);
				}
				else if (zoznam != null)
				{
					// The polygon is closed by repeating its first point; drawcurve needs two points.
					if (typ == 8)
						zoznam.Pridaj_bod((int)zoznam.Prvy().Vrat_bod().X, (int)zoznam.Prvy().Vrat_bod().Y);
					// A polygon of one click already has two points after the closing point, so
					// only a one-point curve is dropped here.
					if (zoznam.Pocet() > 1)
					{
						vzorka.pridaj_utvar(typ, (int)numericUpDown1.Value, farba, zoznam);
						ukaz();
					}
					// Cleared in every case, so the next left click starts a new shape.
					zoznam = null;
				}
				return;
			}
			if (e.Button != MouseButtons.Left)
				return;
			zaciatok = e.Location;
			// The press point starts the stroke; for the pen and eraser, MouseMove extends it.
			zoznam = new Pole_bodov();
			zoznam.Pridaj_bod(e.X, e.Y);
		}

		void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int typ = comboBox1.SelectedIndex + 1;
			// The zoznam check skips drags whose press did not start a shape on the picture.
			if (e.Button == MouseButtons.Left && (typ == 1 || typ == 2) && zoznam != null)
				zoznam.Pridaj_bod(e.X, e.Y);
		}

		void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
		{
			int typ = comboBox1.SelectedIndex + 1;
			// Curves and polygons are finished in MouseDown instead; a null zoznam means no press
			// started a shape here.
			if (e.Button != MouseButtons.Left || typ == 5 || typ == 8 || zoznam == null)
				return;
			int hrubka = (int)numericUpDown1.Value;
			PointF[] pole = new PointF[4];
			pole[0] = zaciatok;
			switch (typ)
			{
				// A fill stores only its press point and passes farba as both colours.
				case 3:
					vzorka.pridaj_utvar(typ, hrubka, farba, farba, pole);
					break;
				case 6:
					// Press and release are opposite corners, stored in perimeter order.
					pole[1] = new PointF(e.X, zaciatok.Y);
					pole[2] = e.Location;
					pole[3] = new PointF(zaciatok.X, e.Y);
					vzorka.pridaj_utvar(typ, hrubka, farba, pole);
					break;
				case 7:
					// The centre, then the semi-axes a and b as the second point.
					pole[1] = new PointF(Math.Abs(e.X - zaciatok.X), Math.Abs(e.Y - zaciatok.Y));
					vzorka.pridaj_utvar(typ, hrubka, farba, pole, pole[1].X, pole[1].Y, 0);
					break;
				// A line and a circle both store the press and release points.
				case 4:
				case 9:
					pole[1] = e.Location;
					vzorka.pridaj_utvar(typ, hrubka, farba, pole);
					break;
				// The pen and eraser keep the stroke collected during the drag.
				default:
					vzorka.pridaj_utvar(typ, hrubka, farba, zoznam);
					break;
			}
			zoznam = null;
			ukaz();
		}

		// The list is rendered into a fresh bitmap, which shows grafika's writes under libgdiplus.
		void ukaz()
		{
			// Same size as pictureBox1, so the rendered list fills the picture.
			Bitmap obraz = new Bitmap(350, 350, System.Drawing.Imaging.PixelFormat.Format32bppArgb);
			transformator.nacitaj(vzorka);
			// Origin (0,0) maps shape coordinates directly onto picture pixels.
			transformator.vykresli(0, 0, obraz, progressBar1);
			pictureBox1.Image = obraz;
		}

		void button3_Click(object sender, System.EventArgs e)
		{
			if (colorDialog1.ShowDialog() == DialogResult.OK)
			{
				// Alpha is forced to 255, so a chosen colour is always opaque.
				farba = Color.FromArgb(255, colorDialog1.Color.R, colorDialog1.Color.G, colorDialog1.Color.B);
				button3.BackColor = farba;
			}
		}

		void button1_Click(object sender, System.EventArgs e)
		{
			if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName != "")
			{
				// The using block closes the file after uloz has flushed it.
				using (Stream pom = saveFileDialog1.OpenFile())
					uloz(pom);
			}
		}

		/// <summary>
		/// Writes each shape as type, thickness, R, G, B (for a fill the colour twice), its points as
		/// X, Y pairs and -999999, the records that pole_utvarov.nacitaj_pole reads.
		/// </summary>
		public void uloz(Stream data)
		{
			// Not disposed here, so closing the stream is left to the caller.
			BinaryWriter bw = new BinaryWriter(data);
			utvar akt = vzorka.Prvy();
			while (akt != null)
			{
				int typ = akt.daj_typ();
				bw.Write(typ);
				bw.Write(akt.daj_hrubku());
				// For example, a red fill at (10,10) becomes 3, thickness, 255, 0, 0, 255, 0, 0,
				// 10, 10, -999999.
				for (int i = 0; i < (typ == 3 ? 2 : 1); i++)
				{
					bw.Write((int)akt.daj_farbu().R);
					bw.Write((int)akt.daj_farbu().G);
					bw.Write((int)akt.daj_farbu().B);
				}
				// Pen, eraser, curve and polygon keep a linked point list; other types keep a
				// point array.
				if (typ == 1 || typ == 2 || typ == 5 || typ == 8)
				{
					for (Bodik bod = akt.daj_zoznam().Prvy(); bod != null; bod = bod.Dalsi())
					{
						bw.Write((int)bod.Vrat_bod().X);
						bw.Write((int)bod.Vrat_bod().Y);
					}
				}
				else
				{
					foreach (PointF bod in akt.daj_pole())
					{
						// Coordinates are truncated to whole numbers.
						bw.Write((int)bod.X);
						bw.Write((int)bod.Y);
					}
				}
				bw.Write(-999999);
				akt = akt.Dalsi();
			}
			// Pushes buffered output into the stream before the caller closes it.
			bw.Flush();
		}

		void button2_Click(object sender, System.EventArgs e)
		{
			Close();
		}
	}
}
