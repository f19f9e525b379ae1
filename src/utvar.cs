/*
 * Holds one drawn shape as a node of a doubly linked chain of shapes. Each nacitaj_utvar overload
 * fills a different subset of fields and leaves the rest unchanged. The getters hand back the
 * stored values and references as they are.
 */
using System.Drawing;

public class utvar
{
    private int typ_utvaru;
    private int hrubka;
    private Color farba;
    private Color farba_pozadia;
    private float elipsa_a;
    private float elipsa_b;
    private float elipsa_alfa;
    private PointF[] pole_bodov;
    private Pole_bodov zoznam_bodov;
    /// <summary>
    /// These are the links to the neighbouring shapes, and either one is null at an end of the
    /// chain. Each setter changes only this node, so the caller must update both neighbours.
    /// </summary>
    private utvar predchadzajuci;
    private utvar dalsi;

    public utvar()
    {
    }

    public void Nastav_predch(utvar predchadzajuci)
    {
        this.predchadzajuci = predchadzajuci;
    }

    public void Nastav_dalsi(utvar dalsi)
    {
        this.dalsi = dalsi;
    }

    public utvar Predchadzajuci()
    {
        utvar utvar = this.predchadzajuci;
        return utvar;
    }

    public utvar Dalsi()
    {
        utvar utvar = this.dalsi;
        return utvar;
    }

    /// <summary>
    /// Stores the Pole_bodov reference itself and leaves pole_bodov and the ellipse fields as they
    /// were.
    /// </summary>
    public void nacitaj_utvar(int Typ, int Hrubka, Color Farba, Pole_bodov zoznam)
    {
        typ_utvaru = Typ;
        hrubka = Hrubka;
        farba = Farba;
        zoznam_bodov = zoznam;
    }

    public void nacitaj_utvar(int Typ, int Hrubka, Color Farba, PointF[] Pole, float a, float b, float alfa)
    {
        typ_utvaru = Typ;
        hrubka = Hrubka;
        farba = Farba;
        pole_bodov = Pole;
        elipsa_a = a;
        elipsa_b = b;
        elipsa_alfa = alfa;
    }

    /// <summary>
    /// This is the only overload that sets farba_pozadia.
    /// </summary>
    public void nacitaj_utvar(int Typ, int Hrubka, Color Farba, Color Farba_pozadia, PointF[] Pole)
    {
        typ_utvaru = Typ;
        hrubka = Hrubka;
        farba = Farba;
        farba_pozadia = Farba_pozadia;
        pole_bodov = Pole;
    }

    public void nacitaj_utvar(int Typ, int Hrubka, Color Farba, PointF[] Pole)
    {
        typ_utvaru = Typ;
        hrubka = Hrubka;
        farba = Farba;
        pole_bodov = Pole;
    }

    public int daj_typ()
    {
        int Typ_u = this.typ_utvaru;
        return Typ_u;
    }

    public int daj_hrubku()
    {
        int Hrubka = this.hrubka;
        return Hrubka;
    }

    public Color daj_farbu()
    {
        Color Farba = this.farba;
        return Farba;
    }

    public Color daj_farbu_pozadia()
    {
        Color Farba_pozadia = this.farba_pozadia;
        return Farba_pozadia;
    }

    public float daj_a()
    {
        float elipsa_a = this.elipsa_a;
        return elipsa_a;
    }

    public float daj_b()
    {
        float elipsa_b = this.elipsa_b;
        return elipsa_b;
    }

    public float daj_alfa()
    {
        float elipsa_alfa = this.elipsa_alfa;
        return elipsa_alfa;
    }

    /// <summary>
    /// Returns the stored array itself, so a caller's edits change this shape. Use kopiruj_pole for
    /// an independent copy.
    /// </summary>
    public PointF[] daj_pole()
    {
        PointF[] Pole_b = this.pole_bodov;
        return Pole_b;
    }

    public Pole_bodov daj_zoznam()
    {
        Pole_bodov Zoznam = this.zoznam_bodov;
        return Zoznam;
    }

    /// <summary>
    /// Copies only the first four points. pole_bodov must be non-null and hold at least four
    /// points, or an exception is thrown. Because PointF is a struct, the copy shares no points
    /// with the source.
    /// </summary>
    public PointF[] kopiruj_pole()
    {
        int i = 0;
        PointF[] pole = null;
        pole = new PointF[4];
        for (i = 0; i < 4; i++)
        {
            pole[i] = this.pole_bodov[i];
        }
        PointF[] kopia_podla_zdroja = pole;
        return kopia_podla_zdroja;
    }
}
