using System;
using System.Drawing;
using System.Windows.Forms;

namespace cviko5
{
	public partial class Form_main
	{
  void pictureBox1_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (e.Button != MouseButtons.Left || vyber_akcie == 7 || open_image == null)
    return;
   // A press over the placed sample starts a drag; anywhere else the sample is placed there.
   if (menim == 1 && transformator.inside_check(e.X - bod.Value.X, e.Y - bod.Value.Y, open_image.daj_hranice()))
   {
    vzdialenost_od_bodu = new Point(e.X - bod.Value.X, e.Y - bod.Value.Y);
    return;
   }
   bod = new Point(e.X, e.Y);
   menim = 1;
   vykresli_vzorku();
   ukaz_vzorku();
  }

  void pictureBox1_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (e.Button == MouseButtons.Left && vzdialenost_od_bodu != null && menim == 1)
   {
    bod = new Point(e.X - vzdialenost_od_bodu.Value.X, e.Y - vzdialenost_od_bodu.Value.Y);
    ukaz_vzorku();
   }
  }

  void pictureBox1_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   vzdialenost_od_bodu = null;
  }

  void pictureBox1_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (e.Button == MouseButtons.Right && menim == 1)
   {
    // The placed sample is stamped into the picture and stays loaded for further copies.
    spat = new Bitmap(hmfinalbmp);
    hmfinal.DrawImage(temp, bod.Value.X - sirka_utvarov, bod.Value.Y - vyska_utvarov, temp.Width, temp.Height);
    zapisane_do_hmfinal = 1;
    menim = 0;
    bod = null;
    p.Color = Color.Black;
    hmtemp.Clear(Color.Transparent);
    hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
    pictureBox1.Refresh();
   }
   else if (e.Button == MouseButtons.Left && vyber_akcie == 7)
   {
    spat = new Bitmap(hmfinalbmp);
    // grafika writes through LockBits, which libgdiplus shows only on a bitmap no Graphics has
    // drawn on, so the fill goes into a clone that is then drawn over the picture.
    Bitmap vyplnena = (Bitmap)hmfinalbmp.Clone();
    Color povodna = vyplnena.GetPixel(e.X, e.Y);
    grafika.fill(vyplnena, e.X, e.Y, farba, povodna);
    hmfinal.DrawImage(vyplnena, 0, 0, vyplnena.Width, vyplnena.Height);
    zapisane_do_hmfinal = 1;
    pictureBox1.Refresh();
   }
  }

  void pictureBox2_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (open_image == null)
    return;
   // The grid is 2 columns by 3 rows of 82-pixel cells, numbered row by row.
   int bunka = e.Y / 82 * 2 + e.X / 82;
   vyber_akcie = bunka + 1;
   switch (bunka)
   {
    case 0: zmen_vzorku(open_image.skaluj(2, open_image), 2); break;
    case 1: zmen_vzorku(open_image.skaluj(0.5f, open_image), 0.5f); break;
    case 2: zmen_vzorku(open_image.rotuj(-90, open_image), 1); break;
    case 3: zmen_vzorku(open_image.rotuj(90, open_image), 1); break;
    case 4: zmen_vzorku(open_image.preklop_horizontal(open_image), 1); break;
    case 5: zmen_vzorku(open_image.preklop_vertical(open_image), 1); break;
   }
  }

  void rotaciaToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   rotacia pom = new rotacia();
   pom.ShowDialog();
   if (pom.Ide())
   {
    uhol_otocenia = pom.Vrat_uhol();
    if (open_image != null)
     zmen_vzorku(open_image.rotuj(uhol_otocenia, open_image), 1);
   }
   pom.Dispose();
  }

  void skalovanieToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   skalovanie pom = new skalovanie();
   pom.ShowDialog();
   if (pom.Ide())
   {
    skalovaci_koeficient = pom.Vrat_skalovaci_koef();
    if (open_image != null)
     zmen_vzorku(open_image.skaluj(skalovaci_koeficient, open_image), skalovaci_koeficient);
   }
   pom.Dispose();
  }

  // The transformed sample replaces the loaded one; a zoom grows the margin of temp with it, and
  // the margin reaches every corner of the sample's square, wherever a turn or flip moved it.
  void zmen_vzorku(pole_utvarov upravena, float koeficient)
  {
   open_image = upravena;
   transformator.nacitaj(open_image);
   sirka_utvarov = sirka_utvarov * koeficient;
   vyska_utvarov = vyska_utvarov * koeficient;
   foreach (PointF roh in open_image.daj_hranice())
   {
    sirka_utvarov = Math.Max(sirka_utvarov, Math.Abs(roh.X));
    vyska_utvarov = Math.Max(vyska_utvarov, Math.Abs(roh.Y));
   }
   if (menim == 1)
   {
    vykresli_vzorku();
    ukaz_vzorku();
   }
  }

  // Renders the loaded sample into a fresh transparent temp, its origin at (sirka_utvarov, vyska_utvarov).
  void vykresli_vzorku()
  {
   temp = new Bitmap((int)(pictureBox1.Width + 2 * sirka_utvarov), (int)(pictureBox1.Height + 2 * vyska_utvarov), System.Drawing.Imaging.PixelFormat.Format32bppArgb);
   transformator.vykresli((int)sirka_utvarov, (int)vyska_utvarov, temp, progressBar1);
  }

  // Shows the rendered sample on the overlay with its origin at bod.
  void ukaz_vzorku()
  {
   p.Color = Color.Black;
   hmtemp.Clear(Color.Transparent);
   hmtemp.DrawImage(temp, bod.Value.X - sirka_utvarov, bod.Value.Y - vyska_utvarov, temp.Width, temp.Height);
   hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
   pictureBox1.Refresh();
  }
	}
}
