/*
 * Checks the main window by calling its private handlers directly. Samples are written as files of
 * ints and opened through the menu item, then placed, dragged, transformed and stamped on the
 * canvas, with pixels checked on the overlay (hmtempbmp) and on the picture (hmfinalbmp). Other
 * tests cover the palette, flood fill, saving, clearing, resizing the canvas, undo with spat and
 * the info dialog. The rotacia and skalovanie dialogs are answered through Odpovedz, which is set
 * up before the menu click that opens them. Each test ends by closing its window.
 */
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;
using cviko5;
using Xunit;
using static Pomoc;

public class MainWindowTests
{
    // A sample holding one black square outline from (20,20) to (80,80).
    static readonly int[] Stvorec = { 6, 1, 0, 0, 0, 20, 20, 80, 20, 80, 80, 20, 80, -999999 };

    /// <summary>
    /// The ints become a sample file, which the open menu item loads into open_image.
    /// </summary>
    static Form_main OknoSoVzorkou(int[] vzorka)
    {
        Form_main okno = Okno();
        Vyber(okno, "openFileDialog1", Subor(vzorka));
        Volaj(okno, "zoSuboruToolStripMenuItem_Click", null, EventArgs.Empty);
        return okno;
    }

    [Fact]
    public void StartShowsGridPaletteColourBoxAndBorderedCanvas()
    {
        Form_main okno = Okno();
        Assert.Equal("PG Malovanie", okno.Text);
        Assert.Same(okno.mh, Daj<PictureBox>(okno, "pictureBox2").Image);
        Assert.Same(okno.mp, Daj<PictureBox>(okno, "pictureBox3").Image);
        // Six grid cells with black gaps, twenty swatches, the black colour box, the canvas border.
        Assert.True(Cierna(okno.mh, 0, 200));
        Assert.False(Cierna(okno.mh, 120, 200));
        Assert.Equal(Color.FromArgb(255, 0, 0).ToArgb(), okno.mp.GetPixel(10, 76).ToArgb());
        Assert.Equal(Color.FromArgb(128, 128, 192).ToArgb(), okno.mp.GetPixel(32, 208).ToArgb());
        // The colour box starts black, and the canvas overlay has a black border at its left edge.
        Assert.True(Cierna(okno.vf, 20, 20));
        Assert.True(Cierna(okno.hmtempbmp, 0, 100));
        okno.Close();
    }

    [Fact]
    public void PaletteClickPicksTheColourOfTheCellAndShowsIt()
    {
        Form_main okno = Okno();
        Volaj(okno, "pictureBox3_MouseClick", null, Mys(MouseButtons.Left, 30, 73));
        Assert.Equal(Color.FromArgb(255, 255, 128, 255), okno.farba);
        // The colour box is repainted with the colour just picked.
        Assert.Equal(okno.farba.ToArgb(), okno.vf.GetPixel(20, 20).ToArgb());
        Volaj(okno, "pictureBox3_MouseClick", null, Mys(MouseButtons.Left, 5, 205));
        Assert.Equal(Color.FromArgb(255, 128, 0, 128), okno.farba);
        // Below the tenth row no colour is picked.
        Volaj(okno, "pictureBox3_MouseClick", null, Mys(MouseButtons.Left, 5, 215));
        Assert.Equal(Color.FromArgb(255, 128, 0, 128), okno.farba);
        okno.Close();
    }

    [Fact]
    public void FillColoursTheClickedAreaUpToABorderAndSpatUndoesIt()
    {
        Form_main okno = Okno();
        // Picks red, then the tool click selects the fill mode, in which pictureBox1_MouseClick
        // fills on a left click.
        Volaj(okno, "pictureBox3_MouseClick", null, Mys(MouseButtons.Left, 5, 73));
        Volaj(okno, "pictureBox4_MouseClick", null, Mys(MouseButtons.Left, 5, 5));
        Color cervena = Color.FromArgb(255, 255, 0, 0);
        // The blank canvas is larger than a fill recursing once per pixel could cover on the main
        // thread's stack.
        Volaj(okno, "pictureBox1_MouseClick", null, Mys(MouseButtons.Left, 300, 300));
        // On a blank canvas the fill reaches both opposite corners.
        Assert.Equal(cervena, okno.hmfinalbmp.GetPixel(0, 0));
        Assert.Equal(cervena, okno.hmfinalbmp.GetPixel(okno.hmfinalbmp.Width - 1, okno.hmfinalbmp.Height - 1));
        // spat holds the picture copied just before the fill, so undo gives back the white canvas.
        Volaj(okno, "spatToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Equal(Color.White.ToArgb(), okno.hmfinalbmp.GetPixel(0, 0).ToArgb());

        // The outline runs from (10,10) to (110,110), so (50,50) and (109,109) are inside it.
        okno.hmfinal.DrawRectangle(Pens.Black, 10, 10, 100, 100);
        Volaj(okno, "pictureBox4_MouseClick", null, Mys(MouseButtons.Left, 5, 5));
        Volaj(okno, "pictureBox1_MouseClick", null, Mys(MouseButtons.Left, 50, 50));
        Assert.Equal(cervena, okno.hmfinalbmp.GetPixel(50, 50));
        Assert.Equal(cervena, okno.hmfinalbmp.GetPixel(109, 109));
        // The border itself keeps its colour, and (5,5) and (200,50) outside it stay white.
        Assert.True(Cierna(okno.hmfinalbmp, 10, 10));
        Assert.Equal(Color.White.ToArgb(), okno.hmfinalbmp.GetPixel(5, 5).ToArgb());
        Assert.Equal(Color.White.ToArgb(), okno.hmfinalbmp.GetPixel(200, 50).ToArgb());
        okno.Close();
    }

    [Fact]
    public void UlozSavesThePictureNovyClearsItKoniecCloses()
    {
        Form_main okno = Okno();
        // A black 50 by 50 block, so (10,10) is black in the saved file and (100,100) is not.
        okno.hmfinal.FillRectangle(Brushes.Black, 0, 0, 50, 50);
        string cesta = Cesta(".bmp");
        Vyber(okno, "saveFileDialog1", cesta);
        Volaj(okno, "ulozToolStripMenuItem_Click", null, EventArgs.Empty);
        using (Bitmap ulozeny = new Bitmap(cesta))
        {
            Assert.Equal(okno.hmfinalbmp.Size, ulozeny.Size);
            Assert.True(Cierna(ulozeny, 10, 10));
            Assert.False(Cierna(ulozeny, 100, 100));
        }
        Volaj(okno, "novyToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Equal(Color.White.ToArgb(), okno.hmfinalbmp.GetPixel(10, 10).ToArgb());
        Volaj(okno, "koniecToolStripMenuItem_Click", null, EventArgs.Empty);
        // Koniec closes the window, which disposes it.
        Assert.True(okno.IsDisposed);
    }

    [Fact]
    public void SampleIsPlacedDraggedStampedWithRightClickAndSpatTakesItAway()
    {
        Form_main okno = OknoSoVzorkou(Stvorec);
        // The square lies 20 to 80 right of and below bod, so its left edge is at x = 120 with y
        // from 120 to 180.
        Volaj(okno, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, 100, 100));
        Assert.True(Cierna(okno.hmtempbmp, 120, 150));
        // A press farther away than the sample's square places it anew; one over it drags it.
        Volaj(okno, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, 500, 100));
        Assert.Equal(new Point(500, 100), (Point)okno.bod);
        Assert.False(Cierna(okno.hmtempbmp, 120, 150));
        // The offset (50,50) is inside, so this press only records it as the drag offset.
        Volaj(okno, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, 550, 150));
        // bod becomes (600 - 50, 170 - 50) = (550,120).
        Volaj(okno, "pictureBox1_MouseMove", null, Mys(MouseButtons.Left, 600, 170));
        Volaj(okno, "pictureBox1_MouseUp", null, Mys(MouseButtons.Left, 600, 170));
        // The release cleared the drag offset, so a later move leaves bod where it is.
        Volaj(okno, "pictureBox1_MouseMove", null, Mys(MouseButtons.None, 700, 300));
        Assert.Equal(new Point(550, 120), (Point)okno.bod);
        // The left edge is now at 550 + 20 = 570, and y = 170 lies in 140 to 200.
        Assert.True(Cierna(okno.hmtempbmp, 570, 170));

        // A right click stamps the sample into the picture, clears the overlay and ends placing.
        Volaj(okno, "pictureBox1_MouseClick", null, Mys(MouseButtons.Right, 0, 0));
        Assert.True(Cierna(okno.hmfinalbmp, 570, 170));
        Assert.False(Cierna(okno.hmtempbmp, 570, 170));
        Assert.Equal(0, okno.menim);
        // spat restores the copy taken just before stamping.
        Volaj(okno, "spatToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.False(Cierna(okno.hmfinalbmp, 570, 170));
        okno.Close();
    }

    [Fact]
    public void GridCellsZoomTurnAndFlipTheLoadedSample()
    {
        Form_main prazdne = Okno();
        // With no sample loaded the click returns before vyber_akcie is set, so it stays 0.
        Volaj(prazdne, "pictureBox2_MouseClick", null, Mys(MouseButtons.Left, 10, 10));
        Assert.Null(prazdne.open_image);
        Assert.Equal(0, prazdne.vyber_akcie);
        prazdne.Close();

        Form_main okno = OknoSoVzorkou(Stvorec);
        Func<pole_utvarov, pole_utvarov>[] ocakavane =
        {
            v => v.skaluj(2, v), v => v.skaluj(0.5f, v), v => v.rotuj(-90, v),
            v => v.rotuj(90, v), v => v.preklop_horizontal(v), v => v.preklop_vertical(v),
        };
        for (int bunka = 0; bunka < 6; bunka++)
        {
            pole_utvarov pred = okno.open_image.kopiruj_pole(okno.open_image);
            // Cell bunka is in column bunka % 2 and row bunka / 2, and 40 is about the middle of
            // an 82-pixel cell.
            Volaj(okno, "pictureBox2_MouseClick", null, Mys(MouseButtons.Left, bunka % 2 * 82 + 40, bunka / 2 * 82 + 40));
            Assert.Equal(bunka + 1, okno.vyber_akcie);
            // Each result must equal the same transform applied to a copy taken before the click.
            Assert.Equal(ocakavane[bunka](pred).Prvy().daj_pole(), okno.open_image.Prvy().daj_pole());
        }
        // The zoom in and zoom out cells cancel, and no corner lies farther out than 350, so the
        // margin ends where it began.
        Assert.Equal(350, okno.sirka_utvarov);

        // A placed sample is drawn again at once: zoomed in, the square's left edge is at 40.
        Volaj(okno, "spatToolStripMenuItem_Click", null, EventArgs.Empty);
        Volaj(okno, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, 100, 100));
        // Cell 0 zooms by 2: the margin doubles from 350 to 700 and the corners move to 40 to 160,
        // so the left edge is at 100 + 40 = 140 and y = 200 lies on it.
        Volaj(okno, "pictureBox2_MouseClick", null, Mys(MouseButtons.Left, 10, 10));
        Assert.Equal(700, okno.sirka_utvarov);
        Assert.True(Cierna(okno.hmtempbmp, 140, 200));
        Assert.False(Cierna(okno.hmtempbmp, 120, 150));
        okno.Close();
    }

    [Fact]
    public void SampleMovedPastTheMarginOfTempStillShowsAndStamps()
    {
        // The square with a red fill inside; turned right and flipped it lies 620 to 680 left of bod.
        Form_main okno = OknoSoVzorkou(new[] { 6, 1, 0, 0, 0, 20, 20, 80, 20, 80, 80, 20, 80, -999999, 3, 1, 255, 0, 0, 255, 0, 0, 50, 50, -999999 });
        Color cervena = Color.FromArgb(255, 255, 0, 0);
        Volaj(okno, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, 750, 100));
        // (122,122) is column 1, row 1, which is cell 3 and turns the sample by 90; (40,204) is
        // column 0, row 2, which is cell 4, a horizontal flip.
        Volaj(okno, "pictureBox2_MouseClick", null, Mys(MouseButtons.Left, 122, 122));
        Volaj(okno, "pictureBox2_MouseClick", null, Mys(MouseButtons.Left, 40, 204));
        // With bod at x = 750, the sample lies 620 to 680 to the left, at x 70 to 130, so the edge
        // is at 70 and the red fill point at 100.
        Assert.True(Cierna(okno.hmtempbmp, 70, 150));
        Assert.Equal(cervena, okno.hmtempbmp.GetPixel(100, 150));
        Volaj(okno, "pictureBox1_MouseClick", null, Mys(MouseButtons.Right, 0, 0));
        Assert.Equal(cervena, okno.hmfinalbmp.GetPixel(100, 150));

        // Skalovanie by -1 mirrors it through bod.
        Volaj(okno, "spatToolStripMenuItem_Click", null, EventArgs.Empty);
        Volaj(okno, "pictureBox1_MouseDown", null, Mys(MouseButtons.Left, 500, 300));
        Odpovedz<skalovanie>(d =>
        {
            Daj<TextBox>(d, "textBox1").Text = "-1";
            Volaj(d, "button1_Click", null, EventArgs.Empty);
        });
        Volaj(okno, "skalovanieToolStripMenuItem_Click", null, EventArgs.Empty);
        // Scaling by -1 puts the square at -80 to -20 around bod (500,300), so its edge is at x =
        // 420 and the fill point (50,50) lands at (450,250).
        Assert.True(Cierna(okno.hmtempbmp, 420, 250));
        Assert.Equal(cervena, okno.hmtempbmp.GetPixel(450, 250));
        okno.Close();
    }

    [Fact]
    public void RotaciaAndSkalovanieTransformBySampleByTheTypedValue()
    {
        Form_main okno = OknoSoVzorkou(Stvorec);
        bool otvoreny = false;
        Odpovedz<rotacia>(d =>
        {
            Daj<TextBox>(d, "textBox1").Text = "devat";
            Volaj(d, "button1_Click", null, EventArgs.Empty);
            // Text that is not a number leaves the dialog open and Ide false; 90 is then accepted.
            otvoreny = d.Visible && !d.Ide();
            Daj<TextBox>(d, "textBox1").Text = "90";
            Volaj(d, "button1_Click", null, EventArgs.Empty);
        });
        Volaj(okno, "rotaciaToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.True(otvoreny);
        Assert.Equal(90, okno.uhol_otocenia);
        PointF roh = okno.open_image.Prvy().daj_pole()[0];
        Assert.Equal(-20, roh.X, 3);
        // Turning by 90 moves the corner (20,20) to (-20,20).
        Assert.Equal(20, roh.Y, 3);

        pole_utvarov pred = okno.open_image;
        Odpovedz<skalovanie>(d =>
        {
            Daj<TextBox>(d, "textBox1").Text = "dva";
            Volaj(d, "button1_Click", null, EventArgs.Empty);
            otvoreny = d.Visible;
            Volaj(d, "button2_Click", null, EventArgs.Empty);
        });
        Volaj(okno, "skalovanieToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.True(otvoreny);
        // After Storno (button2) the sample is left as it was, the same object.
        Assert.Same(pred, okno.open_image);

        Odpovedz<skalovanie>(d =>
        {
            Daj<TextBox>(d, "textBox1").Text = "2";
            Volaj(d, "button1_Click", null, EventArgs.Empty);
        });
        Volaj(okno, "skalovanieToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Equal(2, okno.skalovaci_koeficient);
        // Zooming by 2 doubles the margin from 350 to 700 and moves the corner from -20 to -40.
        Assert.Equal(700, okno.sirka_utvarov);
        Assert.Equal(-40, okno.open_image.Prvy().daj_pole()[0].X, 3);

        // Where the decimal point is a dot, "1,5" is refused rather than read as 15, and the
        // default factor reads as 1.2.
        CultureInfo kultura = CultureInfo.CurrentCulture;
        CultureInfo.CurrentCulture = new CultureInfo("en-US");
        try
        {
            bool uhol_otvoreny = false;
            Odpovedz<rotacia>(d =>
            {
                Daj<TextBox>(d, "textBox1").Text = "1,5";
                Volaj(d, "button1_Click", null, EventArgs.Empty);
                uhol_otvoreny = d.Visible;
                Volaj(d, "button2_Click", null, EventArgs.Empty);
            });
            Volaj(okno, "rotaciaToolStripMenuItem_Click", null, EventArgs.Empty);
            Odpovedz<skalovanie>(d =>
            {
                string predvoleny = Daj<TextBox>(d, "textBox1").Text;
                Daj<TextBox>(d, "textBox1").Text = "1,5";
                Volaj(d, "button1_Click", null, EventArgs.Empty);
                otvoreny = d.Visible;
                Daj<TextBox>(d, "textBox1").Text = predvoleny;
                Volaj(d, "button1_Click", null, EventArgs.Empty);
            });
            Volaj(okno, "skalovanieToolStripMenuItem_Click", null, EventArgs.Empty);
            Assert.True(uhol_otvoreny && otvoreny);
            // The angle dialog was cancelled, so the earlier 90 stays.
            Assert.Equal(90, okno.uhol_otocenia);
            Assert.Equal(1.2f, okno.skalovaci_koeficient);
        }
        finally
        {
            // Restored in finally so that a failed check does not leave en-US for other tests.
            CultureInfo.CurrentCulture = kultura;
        }
        okno.Close();
    }

    [Fact]
    public void DraggingTheCanvasCornerResizesItAndSpatRestoresIt()
    {
        Form_main okno = Okno();
        PictureBox platno = Daj<PictureBox>(okno, "pictureBox1");
        Size povodna = platno.Size;
        Bitmap pred_tahom = okno.hmfinalbmp;
        // A press 3 pixels past the canvas's bottom-right corner grabs that corner.
        Volaj(okno, "Form_main_MouseDown", null, Mys(MouseButtons.Left, platno.Right + 3, platno.Bottom + 3));
        Volaj(okno, "Form_main_MouseMove", null, Mys(MouseButtons.Left, platno.Left + 500, platno.Top + 400));
        // Each move releases the picture that it replaced.
        Assert.Throws<ArgumentException>(() => pred_tahom.Width);
        Volaj(okno, "Form_main_MouseUp", null, Mys(MouseButtons.Left, platno.Left + 500, platno.Top + 400));
        // The corner was dragged to 500 by 400 from the canvas's top-left, so both canvas and
        // picture take that size.
        Assert.Equal(new Size(500, 400), platno.Size);
        Assert.Equal(new Size(500, 400), okno.hmfinalbmp.Size);
        Volaj(okno, "spatToolStripMenuItem_Click", null, EventArgs.Empty);
        // spat also restores the size from before the drag.
        Assert.Equal(povodna, platno.Size);
        okno.Close();
    }

    [Fact]
    public void InfoShowsTheInfoDialog()
    {
        Form_main okno = Okno();
        string nazov = null;
        // Closing the dialog lets the call that showed it return, and the title counts only if the
        // background image and icon are set.
        Odpovedz<Form_info>(d => { nazov = d.BackgroundImage != null && d.Icon != null ? d.Text : null; d.Close(); });
        Volaj(okno, "infoToolStripMenuItem_Click", null, EventArgs.Empty);
        Assert.Equal("Info", nazov);
        okno.Close();
    }
}
