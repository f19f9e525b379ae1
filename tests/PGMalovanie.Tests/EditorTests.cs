/*
 * Drives Form1 through its private mouse and button handlers in the order a user would trigger
 * them, then checks what the editor saved or showed. The helpers pick a type in the combo box and
 * feed press, move and release events for one drag or click. One test saves a shape of every type,
 * reads the file back with Nacitaj and compares each shape's type, thickness, colour and points.
 * Another checks that curves and polygons ended too early add nothing. The third compares the
 * editor's picture with the same sample placed in the main window.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using cviko5;
using Xunit;
using static Pomoc;

public class EditorTests
{
    /// <summary>
    /// The form numbers types from 1 as combo index + 1, so the index is typ - 1.
    /// </summary>
    static void Typ(Form1 editor, int typ)
    {
        Daj<ComboBox>(editor, "comboBox1").SelectedIndex = typ - 1;
    }

    /// <summary>
    /// One move halfway and one at the end, so a pen stroke from (10,10) to (30,20) records
    /// (10,10), (20,15) and (30,20).
    /// </summary>
    static void Tah(Form1 editor, int x1, int y1, int x2, int y2)
    {
        Volaj(editor, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, x1, y1));
        Volaj(editor, "pictureBox1_MouseMove", null, Mys(MouseButtons.Left, (x1 + x2) / 2, (y1 + y2) / 2));
        Volaj(editor, "pictureBox1_MouseMove", null, Mys(MouseButtons.Left, x2, y2));
        Volaj(editor, "pictureBox1_MouseUp", null, Mys(MouseButtons.Left, x2, y2));
    }

    /// <summary>
    /// For a curve or polygon the release does nothing and the press adds a point or ends the
    /// shape; for a fill the release adds it.
    /// </summary>
    static void Klik(Form1 editor, MouseButtons tlacidlo, int x, int y)
    {
        Volaj(editor, "pictureBox1_MouseDown", null, Mys(tlacidlo, x, y));
        Volaj(editor, "pictureBox1_MouseUp", null, Mys(tlacidlo, x, y));
    }

    /// <summary>
    /// Flattens a shape's points to X, Y pairs, from its point list when it has one and from its
    /// fixed array otherwise.
    /// </summary>
    static float[] Body(utvar u)
    {
        System.Collections.Generic.List<float> body = new System.Collections.Generic.List<float>();
        if (u.daj_zoznam() != null)
            for (Bodik b = u.daj_zoznam().Prvy(); b != null; b = b.Dalsi())
                body.AddRange(new[] { b.Vrat_bod().X, b.Vrat_bod().Y });
        else
            foreach (PointF b in u.daj_pole())
                body.AddRange(new[] { b.X, b.Y });
        return body.ToArray();
    }

    [Fact]
    public void ShapesOfEveryTypeAreSavedAndReadBackByNacitajPole()
    {
        Form1 editor = new Form1();
        editor.Show();
        Daj<NumericUpDown>(editor, "numericUpDown1").Value = 4;
        editor.farba = Color.FromArgb(255, 0, 128, 255);
        Typ(editor, 1); Tah(editor, 10, 10, 30, 20);
        Typ(editor, 2); Tah(editor, 12, 12, 14, 16);
        // The press and release are opposite corners, so the saved points are the four corners in
        // perimeter order.
        Typ(editor, 6); Tah(editor, 100, 100, 200, 150);
        Typ(editor, 3); Klik(editor, MouseButtons.Left, 150, 120);
        Typ(editor, 4); Tah(editor, 0, 300, 340, 310);
        Typ(editor, 5);
        // The right click at (0,0) ends the curve and adds no point of its own.
        Klik(editor, MouseButtons.Left, 20, 200); Klik(editor, MouseButtons.Left, 60, 240); Klik(editor, MouseButtons.Right, 0, 0);
        // Pressed at the centre (250,60) and released at (220,80), which makes semi-axes 30 and
        // 20.
        Typ(editor, 7); Tah(editor, 250, 60, 220, 80);
        Typ(editor, 8);
        Klik(editor, MouseButtons.Left, 260, 200); Klik(editor, MouseButtons.Left, 300, 200);
        // Ending the polygon repeats its first point (260,200), making four points.
        Klik(editor, MouseButtons.Left, 280, 240); Klik(editor, MouseButtons.Right, 0, 0);
        Typ(editor, 9); Tah(editor, 60, 60, 60, 90);

        string cesta = System.IO.Path.GetTempFileName();
        using (System.IO.FileStream fs = System.IO.File.Create(cesta))
            editor.uloz(fs);
        pole_utvarov nacitane = Nacitaj(cesta);

        // Array-based types carry four slots, and the unused ones come back as zeros.
        float[][] ocakavane =
        {
            new float[] { 10, 10, 20, 15, 30, 20 },
            new float[] { 12, 12, 13, 14, 14, 16 },
            new float[] { 100, 100, 200, 100, 200, 150, 100, 150 },
            new float[] { 150, 120, 0, 0, 0, 0, 0, 0 },
            new float[] { 0, 300, 340, 310, 0, 0, 0, 0 },
            new float[] { 20, 200, 60, 240 },
            new float[] { 250, 60, 30, 20, 0, 0, 0, 0 },
            new float[] { 260, 200, 300, 200, 280, 240, 260, 200 },
            new float[] { 60, 60, 60, 90, 0, 0, 0, 0 },
        };
        // The fill, made after the rectangle, is read back fourth, because records keep the order
        // the shapes were drawn in.
        Assert.Equal(9, nacitane.Pocet());
        utvar u = nacitane.Prvy();
        for (int i = 0; i < 9; i++, u = u.Dalsi())
        {
            Assert.Equal(new[] { 1, 2, 6, 3, 4, 5, 7, 8, 9 }[i], u.daj_typ());
            Assert.Equal(4, u.daj_hrubku());
            Assert.Equal(editor.farba, u.daj_farbu());
            Assert.Equal(ocakavane[i], Body(u));
        }
        // 30 is the ellipse's a, |220 - 250|.
        Assert.Equal(30, nacitane.Aktualny().Predchadzajuci().Predchadzajuci().daj_a());
        editor.Close();
    }

    [Fact]
    public void CurveOrPolygonEndedWithoutEnoughPointsAddsNoShape()
    {
        Form1 editor = new Form1();
        editor.Show();
        Typ(editor, 5);
        // A right click before any left click finds no list and is ignored.
        Klik(editor, MouseButtons.Right, 0, 0);
        Klik(editor, MouseButtons.Left, 20, 20);
        // One point is too few, so no curve is added and the list is dropped.
        Klik(editor, MouseButtons.Right, 0, 0);
        Typ(editor, 8);
        Klik(editor, MouseButtons.Right, 0, 0);
        Assert.Equal(0, editor.vzorka.Pocet());
        // The next curve starts afresh.
        Typ(editor, 5);
        Klik(editor, MouseButtons.Left, 30, 30);
        Klik(editor, MouseButtons.Left, 40, 50);
        Klik(editor, MouseButtons.Right, 0, 0);
        // Exactly two points shows that the dropped one-point list was not carried into this
        // curve.
        Assert.Equal(2, editor.vzorka.Prvy().daj_zoznam().Pocet());
        editor.Close();
    }

    [Fact]
    public void VytvorNovuOpensTheEditorAndItsSampleLooksTheSameInTheMainWindow()
    {
        Form_main okno = Okno();
        string cesta = Cesta(".bin");
        Bitmap v_editore = null;
        // These editor steps run in the editor window that the menu item opens, and they end by
        // saving and closing it.
        Odpovedz<Form1>(editor =>
        {
            Typ(editor, 6); Tah(editor, 20, 20, 300, 200);
            editor.farba = Color.FromArgb(255, 255, 0, 0);
            Typ(editor, 3); Klik(editor, MouseButtons.Left, 100, 100);
            Typ(editor, 7); Tah(editor, 200, 280, 260, 320);
            v_editore = (Bitmap)Daj<PictureBox>(editor, "pictureBox1").Image;
            Vyber(editor, "saveFileDialog1", cesta);
            Volaj(editor, "button1_Click", null, EventArgs.Empty);
            Volaj(editor, "button2_Click", null, EventArgs.Empty);
        });
        Volaj(okno, "vytvorNovuToolStripMenuItem_Click", null, EventArgs.Empty);
        // (20,100) lies on the rectangle's left edge, drawn black before the colour changed.
        Assert.True(Cierna(v_editore, 20, 100));
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), v_editore.GetPixel(100, 100));

        Vyber(okno, "openFileDialog1", cesta);
        Volaj(okno, "zoSuboruToolStripMenuItem_Click", null, EventArgs.Empty);
        // Placing the sample at (100,50) shifts it by that much, so each opaque editor pixel (x,y)
        // must match (100+x, 50+y) on the overlay.
        Volaj(okno, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, 100, 50));
        for (int x = 0; x < 350; x++)
            for (int y = 0; y < 350; y++)
                if (v_editore.GetPixel(x, y).A == 255)
                    Assert.Equal(v_editore.GetPixel(x, y).ToArgb(), okno.hmtempbmp.GetPixel(100 + x, 50 + y).ToArgb());
        okno.Close();
    }
}
