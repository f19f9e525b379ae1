using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using Xunit;
using static Pomoc;

public class SampleTests
{
    static Bitmap Vykresli(pole_utvarov vzorka, int x, int y, int velkost)
    {
        Bitmap bmp = new Bitmap(velkost, velkost, PixelFormat.Format32bppArgb);
        main_graphics transformator = new main_graphics();
        transformator.nacitaj(vzorka);
        transformator.vykresli(x, y, bmp, new ProgressBar());
        return bmp;
    }

    static bool Kreslene(Bitmap bmp, int x, int y)
    {
        return bmp.GetPixel(x, y).A != 0;
    }

    [Fact]
    public void EllipsesAreDrawnAtEveryAngle()
    {
        // Centre (100,100), a = 60, b = 20: at angle 0 by drawellipse, at 90 by the Bezier arcs of
        // drawellipse_S, which stand it upright.
        pole_utvarov lezi = Nacitaj(Subor(7, 1, 0, 0, 0, 100, 100, 60, 20, -999999));
        Bitmap vodorovna = Vykresli(lezi, 0, 0, 350);
        Assert.True(Kreslene(vodorovna, 160, 100));
        Assert.True(Kreslene(vodorovna, 100, 120));
        Assert.False(Kreslene(vodorovna, 100, 160));

        Bitmap zvisla = Vykresli(lezi.rotuj(90, lezi), 200, 0, 350);
        Assert.True(Kreslene(zvisla, 200 - 100, 160));
        Assert.True(Kreslene(zvisla, 200 - 120, 100));
        Assert.False(Kreslene(zvisla, 200 - 160, 100));
    }

    [Fact]
    public void FillOfASampleStaysInsideItsSquare()
    {
        pole_utvarov vyplna = Nacitaj(Subor(3, 1, 255, 0, 0, 255, 0, 0, 10, 10, -999999));
        Bitmap bmp = Vykresli(vyplna, 100, 100, 600);
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), bmp.GetPixel(110, 110));
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), bmp.GetPixel(449, 449));
        Assert.False(Kreslene(bmp, 460, 200));
        Assert.False(Kreslene(bmp, 50, 50));

        // A named colour equal to the area by value alone changes nothing, and both fills end.
        grafika graf = new grafika();
        graf.fill(bmp, 110, 110, Color.Red, bmp.GetPixel(110, 110));
        graf.checked_fill(bmp, 110, 110, Color.Red, bmp.GetPixel(110, 110), vyplna.daj_hranice(), new ProgressBar());
        Assert.Equal(Color.FromArgb(255, 255, 0, 0), bmp.GetPixel(449, 449));
    }

    [Fact]
    public void TransformsKeepBothColoursOfAFill()
    {
        pole_utvarov vzorka = Nacitaj(Subor(3, 1, 255, 0, 0, 0, 0, 255, 10, 10, -999999));
        foreach (Func<pole_utvarov, pole_utvarov> zmena in new Func<pole_utvarov, pole_utvarov>[] { v => v.kopiruj_pole(v), v => v.rotuj(90, v), v => v.skaluj(2, v), v => v.preklop_vertical(v), v => v.preklop_horizontal(v) })
        {
            utvar vypln = zmena(vzorka).Prvy();
            Assert.Equal(Color.FromArgb(255, 255, 0, 0), vypln.daj_farbu());
            Assert.Equal(Color.FromArgb(255, 0, 0, 255), vypln.daj_farbu_pozadia());
        }
    }

    [Fact]
    public void CopyKeepsItsBoundaryWhenTheOriginalIsFlipped()
    {
        pole_utvarov vzorka = Nacitaj(Subor(4, 3, 0, 0, 0, 10, 100, 300, 100, -999999));
        pole_utvarov kopia = vzorka.kopiruj_pole(vzorka);
        vzorka.preklop_vertical(vzorka);
        vzorka.preklop_horizontal(vzorka);
        Assert.Equal(new PointF(350, 350), kopia.daj_hranice()[2]);
        // The flips leave the corners of the list they were called on as they were.
        Assert.Equal(kopia.daj_hranice(), vzorka.daj_hranice());
        // Reset from the copy, as Uprav > Spat does, the line still draws.
        Bitmap bmp = Vykresli(kopia.kopiruj_pole(kopia), 0, 0, 350);
        Assert.True(Kreslene(bmp, 150, 100));
    }

    [Fact]
    public void FlippedEllipseStaysAlignedWithTheRestOfTheSample()
    {
        // An ellipse and a line along its major axis, turned by 30 and mirrored across an edge of
        // the turned square: the line and the ellipse keep one direction.
        pole_utvarov vzorka = Nacitaj(Subor(7, 1, 0, 0, 0, 100, 100, 60, 20, -999999, 4, 1, 0, 0, 0, 0, 100, 200, 100, -999999));
        foreach (Func<pole_utvarov, pole_utvarov> preklop in new Func<pole_utvarov, pole_utvarov>[] { v => v.preklop_vertical(v), v => v.preklop_horizontal(v) })
        {
            pole_utvarov otocena = vzorka.rotuj(30, vzorka);
            pole_utvarov zrkadlo = preklop(otocena);
            PointF[] ciara = zrkadlo.Aktualny().daj_pole();
            double smer = Math.Atan2(ciara[1].Y - ciara[0].Y, ciara[1].X - ciara[0].X) * 180 / Math.PI;
            Assert.Equal(0, ((smer - zrkadlo.Prvy().daj_alfa()) % 180 + 180) % 180, 3);
        }
    }
}
