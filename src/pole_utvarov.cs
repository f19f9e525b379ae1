/*
 * Keeps a doubly linked list of shapes (utvar) together with four boundary corners. It fills the
 * list from a binary stream or through the pridaj_utvar overloads, and builds transformed copies
 * of it. Every append goes after the node held in aktualny, so prvy stays the head, aktualny the
 * tail, and pocet the node count. kopiruj_pole, rotuj, skaluj and the two preklop methods each
 * walk the list passed as povodne from its Prvy node and rebuild every shape in a fresh
 * pole_utvarov through its pridaj_utvar overloads; they take the corners from this instance rather
 * than from povodne and copy povodne's operation counter. Shapes of types 1, 2, 5 and 8 carry a
 * Pole_bodov point list, while every other type carries a four-point array, with type 3 adding a
 * background colour and type 7 adding the values a, b and alfa.
 */
using System;
using System.Drawing;
using System.IO;

public class pole_utvarov
{
    /// <summary>
    /// Head of the list, null until the first append; each pridaj_utvar overload tests it to choose
    /// between starting the list and linking after aktualny.
    /// </summary>
    private utvar prvy;
    /// <summary>
    /// Tail of the list: each append links the new node after this one and then moves this
    /// reference to it, so it has to point at the last node for later appends to keep the chain
    /// intact.
    /// </summary>
    private utvar aktualny;
    /// <summary>
    /// Count of appended nodes; each pridaj_utvar call raises it by one, and nothing in this class
    /// lowers it.
    /// </summary>
    private int pocet;
    /// <summary>
    /// Four boundary corners at indices 0 to 3; the preklop methods take their mirror line from two
    /// neighbouring entries, so the order of the entries matters.
    /// </summary>
    private PointF[] hranice;
    /// <summary>
    /// Counter filled by nacitaj_pole: one per point of a point-list shape, one per array shape,
    /// and another 101 for each type 3 record. The transform methods copy it unchanged into their
    /// result.
    /// </summary>
    private int pocet_operacii;
    /// <summary>
    /// Starts with an empty list, a zero counter and the boundary square spanning (0,0) to
    /// (350,350).
    /// </summary>
    public pole_utvarov()
    {
        this.prvy = null;
        this.aktualny = null;
        this.pocet = 0;
        this.hranice = new PointF[4];
        this.pocet_operacii = 0;
        #region hranice
        PointF a, b, c, d;
        a = new PointF(350, 0);
        b = new PointF(350, 350);
        c = new PointF(0, 350);
        d = new PointF(0, 0);
        // Stored in the order (0,0), (0,350), (350,350), (350,0), so indices 0 and 1 lie on the
        // edge x = 0 and indices 1 and 2 on the edge y = 350; these pairs are the mirror lines
        // used by preklop_vertical and preklop_horizontal.
        this.hranice[0] = d;
        this.hranice[1] = c;
        this.hranice[2] = b;
        this.hranice[3] = a;
        #endregion
    }

    public int Pocet()
    {
        int p = this.pocet;
        return p;
    }

    public utvar Prvy()
    {
        utvar p = this.prvy;
        return p;
    }

    /// <summary>
    /// Returns the tail, which is the most recently appended shape, rather than a position that
    /// moves while the list is walked.
    /// </summary>
    public utvar Aktualny()
    {
        utvar p = this.aktualny;
        return p;
    }

    public int Pocet_operacii()
    {
        int p = this.pocet_operacii;
        return p;
    }

    /// <summary>
    /// Returns a new four-element array of the corner values; PointF is a struct, so writing into
    /// the result leaves hranice unchanged.
    /// </summary>
    public PointF[] daj_hranice()
    {
        int i;
        PointF[] pole = null;
        pole = new PointF[4];
        for (i = 0; i < 4; i++)
        {
            pole[i] = this.hranice[i];
        }
        return pole;
    }

    #region operacie_nacitaj
    /// <summary>
    /// Reads shape records until the stream position reaches its length. Each record is Typ, Hrubka,
    /// three ints for red, green and blue, then three more colour ints for type 3 only, then X,Y
    /// int pairs ended by the value -999999. If the stream ends inside a record, ReadInt32 throws
    /// EndOfStreamException, and the shapes read before that point stay in the list.
    /// </summary>
    public void nacitaj_pole(FileStream data)
    {
        BinaryReader br;
        br = null;

        int Typ, Hrubka, X, Y;
        // Both colours start as opaque white; Farba_pozadia keeps the value of the last type 3
        // record but is only passed on when building a type 3 shape.
        Color Farba = Color.FromArgb(255, 255, 255);
        Color Farba_pozadia = Color.FromArgb(255, 255, 255);
        PointF[] Pole = null;
        Pole = new PointF[4];
        Pole_bodov Zoznam = null;

        // Reading starts at the stream's current position, and the loop below tests the position
        // only between records.
        br = new BinaryReader(data);
        while (br.BaseStream.Position < br.BaseStream.Length)
        {
            // A fresh point list for each record, so list shapes never share points with one
            // another.
            Zoznam = new Pole_bodov();
            Typ = br.ReadInt32();
            Hrubka = br.ReadInt32();
            // The three ints go to Color.FromArgb, which throws ArgumentException for a channel
            // outside 0 to 255, so a bad colour stops the read at that record.
            Farba = Color.FromArgb(255, br.ReadInt32(), br.ReadInt32(), br.ReadInt32());
            if (Typ == 3)
            {
                // Type 3 records carry a second colour right after the first. The 101 added here
                // plus the 1 added in the default branch makes each type 3 record count 102
                // operations.
                Farba_pozadia = Color.FromArgb(255, br.ReadInt32(), br.ReadInt32(), br.ReadInt32());
                this.pocet_operacii = this.pocet_operacii + 101;
            }
            // Types 1, 2, 5 and 8 are read into a point list of any length; every other value,
            // including 3, 7 and unknown types, falls to the default branch and fills a four-slot
            // array.
            switch (Typ)
            {
                case 1:
                    {
                        // Only the X value is tested against the end marker, so a Y of -999999 is
                        // still read as a coordinate. For example, 10, 20, 30, 40, -999999 yields
                        // the points (10,20) and (30,40).
                        while (true)
                        {
                            X = br.ReadInt32();
                            if (X == -999999)
                            {
                                break;
                            }
                            else
                            {
                                Y = br.ReadInt32();
                                Zoznam.Pridaj_bod(X, Y);
                                // One operation is counted per point read, so a three-point line
                                // adds 3.
                                this.pocet_operacii = this.pocet_operacii + 1;
                            }
                        }
                        this.pridaj_utvar(Typ, Hrubka, Farba, Zoznam);
                        break;
                    }
                // Types 2, 5 and 8 are read exactly like type 1; only the stored Typ differs.
                case 2:
                    {
                        while (true)
                        {
                            X = br.ReadInt32();
                            if (X == -999999)
                            {
                                break;
                            }
                            else
                            {
                                Y = br.ReadInt32();
                                Zoznam.Pridaj_bod(X, Y);
                                this.pocet_operacii = this.pocet_operacii + 1;
                            }
                        }
                        this.pridaj_utvar(Typ, Hrubka, Farba, Zoznam);
                        break;
                    }
                case 5:
                    {
                        while (true)
                        {
                            X = br.ReadInt32();
                            if (X == -999999)
                            {
                                break;
                            }
                            else
                            {
                                Y = br.ReadInt32();
                                Zoznam.Pridaj_bod(X, Y);
                                this.pocet_operacii = this.pocet_operacii + 1;
                            }
                        }
                        this.pridaj_utvar(Typ, Hrubka, Farba, Zoznam);
                        break;
                    }
                case 8:
                    {
                        while (true)
                        {
                            X = br.ReadInt32();
                            if (X == -999999)
                            {
                                break;
                            }
                            else
                            {
                                Y = br.ReadInt32();
                                Zoznam.Pridaj_bod(X, Y);
                                this.pocet_operacii = this.pocet_operacii + 1;
                            }
                        }
                        this.pridaj_utvar(Typ, Hrubka, Farba, Zoznam);
                        break;
                    }
                default:
                    {
                        int a;

                        // A new array for each record, so no two shapes are handed the same array.
                        Pole = new PointF[4];
                        a = 0;
                        // Counted once per record, however many points follow.
                        this.pocet_operacii = this.pocet_operacii + 1;
                        while (true)
                        {

                            X = br.ReadInt32();
                            if (X == -999999)
                            {

                                break;
                            }
                            else
                            {
                                Y = br.ReadInt32();
                                // Only four slots exist, so a fifth point throws
                                // IndexOutOfRangeException, and fewer than four points leave the
                                // remaining slots at (0,0).
                                Pole[a] = new PointF(X, Y);

                                a = a + 1;
                            }
                        }
                        if (Typ == 3)
                        {
                            this.pridaj_utvar(Typ, Hrubka, Farba, Farba_pozadia, Pole);
                        }
                        else if (Typ == 7)
                        {
                            // For type 7 the second point's X and Y become the a and b values and
                            // alfa starts at 0; for example, points (100,100) and (40,25) give a =
                            // 40 and b = 25.
                            this.pridaj_utvar(Typ, Hrubka, Farba, Pole, Pole[1].X, Pole[1].Y, 0);
                        }
                        else
                        {
                            this.pridaj_utvar(Typ, Hrubka, Farba, Pole);
                        }
                        break;
                    }
            }
        }
    }
    #endregion

    #region operacie_pridaj
    /// <summary>
    /// Creates a node and lets nacitaj_utvar fill it. In an empty list the node becomes both head
    /// and tail; otherwise it is linked after the current tail in both directions and then becomes
    /// the tail itself.
    /// </summary>
    public void pridaj_utvar(int Typ, int Hrubka, Color Farba, Pole_bodov zoznam)
    {
        utvar j = null;
        j = new utvar();
        if (this.prvy == null)
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, zoznam);
            this.prvy = j;
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
        else
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, zoznam);
            // The forward link is set first and then the back link, so the list can be walked from
            // either end; aktualny moves only after both calls, because both need the old tail.
            this.aktualny.Nastav_dalsi(j);
            j.Nastav_predch(this.aktualny);
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
    }
    /// <summary>
    /// Same append as the list overload, for a four-point shape that also takes the a, b and alfa
    /// values used by type 7.
    /// </summary>
    public void pridaj_utvar(int Typ, int Hrubka, Color Farba, PointF[] Pole, float a, float b, float alfa)
    {
        utvar j = null;
        j = new utvar();
        if (this.prvy == null)
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, Pole, a, b, alfa);
            this.prvy = j;
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
        else
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, Pole, a, b, alfa);
            this.aktualny.Nastav_dalsi(j);
            j.Nastav_predch(this.aktualny);
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
    }
    /// <summary>
    /// Same append, for a four-point shape with a background colour, as built for type 3.
    /// </summary>
    public void pridaj_utvar(int Typ, int Hrubka, Color Farba, Color Farba_pozadia, PointF[] Pole)
    {
        utvar j = null;
        j = new utvar();
        if (this.prvy == null)
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, Farba_pozadia, Pole);
            this.prvy = j;
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
        else
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, Farba_pozadia, Pole);
            this.aktualny.Nastav_dalsi(j);
            j.Nastav_predch(this.aktualny);
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
    }
    /// <summary>
    /// Same append, for a four-point shape that has only a width and an outline colour.
    /// </summary>
    public void pridaj_utvar(int Typ, int Hrubka, Color Farba, PointF[] Pole)
    {
        utvar j = null;
        j = new utvar();
        if (this.prvy == null)
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, Pole);
            this.prvy = j;
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
        else
        {
            j.nacitaj_utvar(Typ, Hrubka, Farba, Pole);
            this.aktualny.Nastav_dalsi(j);
            j.Nastav_predch(this.aktualny);
            this.aktualny = j;
            this.pocet = this.pocet + 1;
        }
    }
    #endregion

    public void delete_pole(utvar posledny)
    {
    }

    /// <summary>
    /// Builds a new list holding copies of povodne's shapes in the same order. Point lists are
    /// copied through kopiruj_zoznam and arrays element by element, while the corners come from
    /// this instance and the counter from povodne.
    /// </summary>
    public pole_utvarov kopiruj_pole(pole_utvarov povodne)
    {
        utvar uk;
        int typ, hrubka, i;
        pole_utvarov kopia;
        Color farba, farba_pozadia;
        PointF[] Pole;
        PointF[] pole_kopia;
        Pole_bodov zoznam;
        farba = Color.FromArgb(255, 255, 255);
        farba_pozadia = Color.FromArgb(255, 255, 255);
        pole_kopia = null;
        Pole = null;
        kopia = null;
        uk = null;
        zoznam = null;
        pole_kopia = new PointF[4];
        kopia = new pole_utvarov();

        // The copy gets its own array of this instance's corners, so a later write into either
        // list's hranice does not show up in the other.
        kopia.hranice = this.daj_hranice();
        // Walks povodne from its head until Dalsi returns null, so an empty povodne yields an
        // empty copy with pocet 0.
        uk = povodne.Prvy();
        while (uk != null)
        {
            typ = uk.daj_typ();
            hrubka = uk.daj_hrubku();
            farba = uk.daj_farbu();
            if (typ == 3)
            {
                // farba_pozadia is read only for type 3 and passed on only for type 3, so a value
                // left over from an earlier shape never reaches another type.
                farba_pozadia = uk.daj_farbu_pozadia();
            }

            switch (typ)
            {
                case 1:
                    {
                        // kopiruj_zoznam is called on the source list with that same list as its
                        // argument, and its result becomes the copied shape's list.
                        zoznam = uk.daj_zoznam().kopiruj_zoznam(uk.daj_zoznam());
                        kopia.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 2:
                    {
                        zoznam = uk.daj_zoznam().kopiruj_zoznam(uk.daj_zoznam());
                        kopia.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 5:
                    {
                        zoznam = uk.daj_zoznam().kopiruj_zoznam(uk.daj_zoznam());
                        kopia.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 8:
                    {
                        zoznam = uk.daj_zoznam().kopiruj_zoznam(uk.daj_zoznam());
                        kopia.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                default:
                    {
                        // A new array per shape, filled with exactly four points; PointF is a
                        // struct, so the elements are copies of the source values.
                        Pole = new PointF[4];
                        //nacitaj body utvaru
                        for (i = 0; i < 4; i++)
                        {
                            Pole[i] = uk.daj_pole()[i];

                        }
                        if (typ == 3)
                        {
                            kopia.pridaj_utvar(typ, hrubka, farba, farba_pozadia, Pole);
                        }
                        else if (typ == 7)
                        {
                            // Type 7 keeps its a, b and alfa values as they are.
                            kopia.pridaj_utvar(typ, hrubka, farba, Pole, uk.daj_a(), uk.daj_b(), uk.daj_alfa());

                        }

                        else
                        {
                            kopia.pridaj_utvar(typ, hrubka, farba, Pole);
                        }
                        break;
                    }
            }
            uk = uk.Dalsi();
        }
        // pridaj_utvar leaves the counter untouched, so it is set here to povodne's value.
        kopia.pocet_operacii = povodne.pocet_operacii;
        return kopia;
    }

    /// <summary>
    /// Returns a new list in which every point of povodne's shapes, and each of this instance's
    /// corners, is rotated by uhol degrees about (0,0) using x' = x·cos − y·sin and y' = x·sin +
    /// y·cos; povodne itself is left unmodified.
    /// </summary>
    public pole_utvarov rotuj(float uhol, pole_utvarov povodne)
    {
        utvar akt;
        int i, typ, j, hrubka;
        pole_utvarov upravene;
        PointF[] Pole, upravene_pole;
        Color farba, farba_pozadia;
        Pole_bodov zoznam;
        Bodik bod;
        PointF odchylka;
        float xx, xy, yx, yy;
        PointF suradnice;
        // odchylka.X and odchylka.Y hold the cosine and sine of the angle converted to
        // radians. For example, 90 degrees becomes π/2 radians.
        odchylka = new PointF((float)Math.Cos(uhol * (Math.PI / 180)), (float)Math.Sin(uhol * (Math.PI / 180)));
        farba = Color.FromArgb(255, 255, 255);
        farba_pozadia = Color.FromArgb(255, 255, 255);
        Pole = null;
        Pole = new PointF[4];
        upravene_pole = null;
        upravene_pole = new PointF[4];
        upravene = null;
        akt = null;
        zoznam = null;
        bod = null;
        upravene = new pole_utvarov();
        akt = povodne.Prvy();
        // With the default corners and uhol = 90, cos is close to 0 and sin is 1, so corner
        // (350,0) moves to about (0,350) and corner (0,350) to about (-350,0).
        for (i = 0; i < 4; i++)
        {
            xx = odchylka.X;
            yy = odchylka.X;
            xy = (-1) * odchylka.Y;
            yx = odchylka.Y;
            Pole[i].X = xx * hranice[i].X + xy * hranice[i].Y;
            Pole[i].Y = yx * hranice[i].X + yy * hranice[i].Y;
        }
        // The rotated corners become the new list's hranice; this.hranice is only read.
        upravene.hranice = Pole;

        while (akt != null)
        {
            typ = akt.daj_typ();
            hrubka = akt.daj_hrubku();
            farba = akt.daj_farbu();
            if (typ == 3)
            {
                farba_pozadia = akt.daj_farbu_pozadia();
            }

            switch (typ)
            {
                case 1:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = odchylka.X;
                            yx = odchylka.Y;
                            xy = (-1) * odchylka.Y;
                            yy = odchylka.X;
                            // Point-list coordinates are cast to int, which truncates toward zero.
                            // Rotating (10,0) by 30 degrees gives (8.66, 5), which is stored as
                            // (8, 5).
                            zoznam.Pridaj_bod((int)(xx * suradnice.X + xy * suradnice.Y), (int)(yx * suradnice.X + yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 2:
                    {
                        // Types 2, 5 and 8 repeat the type 1 rotation unchanged.
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = odchylka.X;
                            yx = odchylka.Y;
                            xy = (-1) * odchylka.Y;
                            yy = odchylka.X;
                            zoznam.Pridaj_bod((int)(xx * suradnice.X + xy * suradnice.Y), (int)(yx * suradnice.X + yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 5:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = odchylka.X;
                            yx = odchylka.Y;
                            xy = (-1) * odchylka.Y;
                            yy = odchylka.X;
                            zoznam.Pridaj_bod((int)(xx * suradnice.X + xy * suradnice.Y), (int)(yx * suradnice.X + yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 8:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = odchylka.X;
                            yx = odchylka.Y;
                            xy = (-1) * odchylka.Y;
                            yy = odchylka.X;
                            zoznam.Pridaj_bod((int)(xx * suradnice.X + xy * suradnice.Y), (int)(yx * suradnice.X + yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                default:
                    {
                        upravene_pole = new PointF[4];
                        //nacitaj body utvaru
                        for (j = 0; j < 4; j++)
                        {
                            xx = odchylka.X; 
                            yx = odchylka.Y;
                            xy = (-1) * odchylka.Y;
                            yy = odchylka.X;
                            // Array shapes keep float coordinates, so unlike point lists their
                            // rotated points are not truncated.
                            upravene_pole[j].X = xx * akt.daj_pole()[j].X + xy * akt.daj_pole()[j].Y;
                            upravene_pole[j].Y = yx * akt.daj_pole()[j].X + yy * akt.daj_pole()[j].Y;

                        }
                        if (typ == 3)
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, farba_pozadia, upravene_pole);
                        }
                        else if (typ == 7)
                        {
                            // Type 7 keeps a and b, and uhol is added to alfa in degrees, so an
                            // alfa of 15 rotated by 30 becomes 45.
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole, akt.daj_a(), akt.daj_b(), akt.daj_alfa() + uhol);

                        }

                        else
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole);
                        }
                        break;
                    }
            }
            akt = akt.Dalsi();
        }
        // The counter is copied from povodne, as in kopiruj_pole.
        upravene.pocet_operacii = povodne.pocet_operacii;
        return upravene;
    }

    /// <summary>
    /// Returns a new list in which all coordinates of povodne's shapes and of this instance's
    /// corners are multiplied by koeficient, which scales about (0,0); povodne is left unmodified.
    /// </summary>
    public pole_utvarov skaluj(float koeficient, pole_utvarov povodne)
    {
        utvar akt;
        int typ, i, j, hrubka;
        pole_utvarov upravene;
        PointF[] Pole, upravene_pole;
        Color farba, farba_pozadia;
        Pole_bodov zoznam;
        Bodik bod;
        float xx, yy;
        PointF suradnice;
        farba = Color.FromArgb(255, 255, 255);
        farba_pozadia = Color.FromArgb(255, 255, 255);
        Pole = null;
        Pole = new PointF[4];
        upravene_pole = null;
        upravene_pole = new PointF[4];
        upravene = null;
        akt = null;
        zoznam = null;
        bod = null;
        upravene = new pole_utvarov();
        akt = povodne.Prvy();
        // The same factor applies to both axes, so with koeficient 1.5 corner (350,350) becomes
        // (525,525) and corner (0,0) stays put.
        for (i = 0; i < 4; i++)
        {
            xx = koeficient;
            yy = koeficient;
            Pole[i].X = xx * hranice[i].X;
            Pole[i].Y = yy * hranice[i].Y;
        }
        upravene.hranice = Pole;

        while (akt != null)
        {
            typ = akt.daj_typ();
            hrubka = akt.daj_hrubku();
            farba = akt.daj_farbu();
            if (typ == 3)
            {
                farba_pozadia = akt.daj_farbu_pozadia();
            }

            switch (typ)
            {
                case 1:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = koeficient;
                            yy = koeficient;
                            // Point-list coordinates are truncated to int after scaling, so (7,3)
                            // with koeficient 1.5 gives (10.5, 4.5) and is stored as (10, 4).
                            zoznam.Pridaj_bod((int)(xx * suradnice.X), (int)(yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 2:
                    {
                        // Types 2, 5 and 8 repeat the type 1 scaling unchanged.
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = koeficient;
                            yy = koeficient;
                            zoznam.Pridaj_bod((int)(xx * suradnice.X), (int)(yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 5:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = koeficient;
                            yy = koeficient;
                            zoznam.Pridaj_bod((int)(xx * suradnice.X), (int)(yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 8:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            xx = koeficient;
                            yy = koeficient;
                            zoznam.Pridaj_bod((int)(xx * suradnice.X), (int)(yy * suradnice.Y));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                default:
                    {
                        upravene_pole = new PointF[4];
                        //nacitaj body utvaru
                        for (j = 0; j < 4; j++)
                        {
                            xx = koeficient;
                            yy = koeficient;
                            // Array shapes keep float coordinates, so no truncation happens here.
                            upravene_pole[j].X = xx * akt.daj_pole()[j].X;
                            upravene_pole[j].Y = yy * akt.daj_pole()[j].Y;

                        }
                        if (typ == 3)
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, farba_pozadia, upravene_pole);
                        }
                        else if (typ == 7)
                        {
                            // Type 7 has a and b multiplied by koeficient while alfa stays as it
                            // was, since scaling both axes equally leaves angles unchanged.
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole, (koeficient * akt.daj_a()), (koeficient * akt.daj_b()), akt.daj_alfa());

                        }

                        else
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole);
                        }
                        break;
                    }
            }
            akt = akt.Dalsi();
        }
        // The counter is copied from povodne, as in kopiruj_pole.
        upravene.pocet_operacii = povodne.pocet_operacii;
        return upravene;
    }

    /// <summary>
    /// Returns a new list with povodne's shapes mirrored across the line through this instance's
    /// corners 0 and 1, which for the default corners is the line x = 0.
    /// </summary>
    public pole_utvarov preklop_vertical(pole_utvarov povodne)
    {
        float a, b, c;
        utvar akt;
        int typ, j, hrubka;
        pole_utvarov upravene;
        PointF[] upravene_pole;
        Color farba, farba_pozadia;
        Pole_bodov zoznam;
        Bodik bod;
        farba = Color.FromArgb(255, 255, 255);
        farba_pozadia = Color.FromArgb(255, 255, 255);
        upravene_pole = null;
        upravene_pole = new PointF[4];
        upravene = null;
        akt = null;
        zoznam = null;
        bod = null;
        upravene = new pole_utvarov();
        akt = povodne.Prvy();
        PointF suradnice;
        PointF bod1, bod2;
        // The line is written as b·x + a·y + c = 0, with b = y0 − y1, a = x1 − x0, and c chosen so
        // that corner 0 satisfies it; corner 1 then satisfies it too. The default corners give b =
        // −350, a = 0 and c = 0. The two corners must differ, or b·b + a·a below is zero.
        b = hranice[0].Y - hranice[1].Y;
        a = hranice[1].X - hranice[0].X;
        c = -b * hranice[0].X - a * hranice[0].Y;
        bod1 = hranice[2];
        bod2 = hranice[3];
        // Each point p is mirrored as p − 2·(b,a)·(b·x + a·y + c)/(b² + a²). For (350,350) the
        // bracket is −122500, so X becomes 350 − 700 = −350 and Y stays 350.
        bod1.X = (float)(hranice[2].X - 2 * b * (b * hranice[2].X + a * hranice[2].Y + c) / (b * b + a * a));
        bod1.Y = (float)(hranice[2].Y - 2 * a * (b * hranice[2].X + a * hranice[2].Y + c) / (b * b + a * a));
        bod2.X = (float)(hranice[3].X - 2 * b * (b * hranice[3].X + a * hranice[3].Y + c) / (b * b + a * a));
        bod2.Y = (float)(hranice[3].Y - 2 * a * (b * hranice[3].X + a * hranice[3].Y + c) / (b * b + a * a));

        // The new list gets its own copy of the corners, so the two writes below leave this
        // instance's corners as they were.
        upravene.hranice = this.daj_hranice();
        // Only corners 2 and 3 are replaced, because corners 0 and 1 lie on the mirror line and
        // map to themselves.
        upravene.hranice[2] = bod1;
        upravene.hranice[3] = bod2;

        while (akt != null)
        {
            typ = akt.daj_typ();
            hrubka = akt.daj_hrubku();
            farba = akt.daj_farbu();
            if (typ == 3)
            {
                farba_pozadia = akt.daj_farbu_pozadia();
            }

            switch (typ)
            {
                case 1:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            // Same reflection as the corners, then truncated to int; with the
                            // default line, (120,40) maps to (-120,40).
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 2:
                    {
                        // Types 2, 5 and 8 repeat the type 1 reflection unchanged.
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 5:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 8:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                default:
                    {
                        upravene_pole = new PointF[4];
                        //nacitaj body utvaru
                        for (j = 0; j < 4; j++)
                        {
                            // Array shapes use the same reflection but keep float coordinates.
                            upravene_pole[j].X = akt.daj_pole()[j].X - (2 * b * (b * akt.daj_pole()[j].X + a * akt.daj_pole()[j].Y + c)) / (b * b + a * a);
                            upravene_pole[j].Y = akt.daj_pole()[j].Y - (2 * a * (b * akt.daj_pole()[j].X + a * akt.daj_pole()[j].Y + c)) / (b * b + a * a);

                        }
                        if (typ == 3)
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, farba_pozadia, upravene_pole);
                        }
                        else if (typ == 7)
                        {
                            // Type 7 passes a, b and alfa through unchanged; only its four points
                            // are mirrored.
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole, akt.daj_a(), akt.daj_b(), akt.daj_alfa());

                        }

                        else
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole);
                        }
                        break;
                    }
            }
            akt = akt.Dalsi();
        }
        // The counter is copied from povodne, as in the other transforms.
        upravene.pocet_operacii = povodne.pocet_operacii;
        return upravene;
    }

    /// <summary>
    /// Mirrors across the line through this instance's corners 1 and 2, which for the default
    /// corners is y = 350, and otherwise follows preklop_vertical step by step.
    /// </summary>
    public pole_utvarov preklop_horizontal(pole_utvarov povodne)
    {
        float a, b, c;
        utvar akt;
        int typ, j, hrubka;
        pole_utvarov upravene;
        PointF[] upravene_pole;
        Color farba, farba_pozadia;
        Pole_bodov zoznam;
        Bodik bod;
        farba = Color.FromArgb(255, 255, 255);
        farba_pozadia = Color.FromArgb(255, 255, 255);
        upravene_pole = null;
        upravene_pole = new PointF[4];
        upravene = null;
        akt = null;
        zoznam = null;
        bod = null;
        upravene = new pole_utvarov();
        akt = povodne.Prvy();
        PointF suradnice;
        PointF bod1, bod2;
        // The default corners give b = 0, a = 350 and c = −122500, so the line is 350·y − 122500 =
        // 0; corners 1 and 2 must differ for the divisor to be nonzero.
        b = hranice[1].Y - hranice[2].Y;
        a = hranice[2].X - hranice[1].X;
        c = -b * hranice[1].X - a * hranice[1].Y;
        bod1 = hranice[3];
        bod2 = hranice[0];
        // For corner 3 at (350,0) the bracket is −122500, so Y becomes 0 + 700 and the corner
        // moves to (350,700); corner 0 likewise moves to (0,700).
        bod1.X = (float)(hranice[3].X - 2 * b * (b * hranice[3].X + a * hranice[3].Y + c) / (b * b + a * a));
        bod1.Y = (float)(hranice[3].Y - 2 * a * (b * hranice[3].X + a * hranice[3].Y + c) / (b * b + a * a));
        bod2.X = (float)(hranice[0].X - 2 * b * (b * hranice[0].X + a * hranice[0].Y + c) / (b * b + a * a));
        bod2.Y = (float)(hranice[0].Y - 2 * a * (b * hranice[0].X + a * hranice[0].Y + c) / (b * b + a * a));
        // The new list gets its own copy of the corners, so the writes below leave this instance's
        // corners as they were.
        upravene.hranice = this.daj_hranice();
        // Corners 1 and 2 lie on the mirror line, so only corners 3 and 0 are replaced.
        upravene.hranice[3] = bod1;
        upravene.hranice[0] = bod2;

        while (akt != null)
        {
            typ = akt.daj_typ();
            hrubka = akt.daj_hrubku();
            farba = akt.daj_farbu();
            if (typ == 3)
            {
                farba_pozadia = akt.daj_farbu_pozadia();
            }

            switch (typ)
            {
                case 1:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            // With the default line, a point (100,50) maps to (100,650), since Y
                            // becomes 700 − 50; the result is then truncated to int.
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 2:
                    {
                        // Types 2, 5 and 8 repeat the type 1 reflection unchanged.
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 5:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                case 8:
                    {
                        zoznam = new Pole_bodov();
                        bod = akt.daj_zoznam().Prvy();
                        while (bod != null)
                        {
                            suradnice = bod.Vrat_bod();
                            zoznam.Pridaj_bod((int)(suradnice.X - (2 * b * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)), (int)(suradnice.Y - (2 * a * (b * suradnice.X + a * suradnice.Y + c)) / (b * b + a * a)));
                            bod = bod.Dalsi();
                        }
                        upravene.pridaj_utvar(typ, hrubka, farba, zoznam);
                        break;
                    }
                default:
                    {
                        upravene_pole = new PointF[4];
                        //nacitaj body utvaru
                        for (j = 0; j < 4; j++)
                        {
                            // Array shapes use the same reflection but keep float coordinates.
                            upravene_pole[j].X = akt.daj_pole()[j].X - (2 * b * (b * akt.daj_pole()[j].X + a * akt.daj_pole()[j].Y + c)) / (b * b + a * a);
                            upravene_pole[j].Y = akt.daj_pole()[j].Y - (2 * a * (b * akt.daj_pole()[j].X + a * akt.daj_pole()[j].Y + c)) / (b * b + a * a);

                        }
                        if (typ == 3)
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, farba_pozadia, upravene_pole);
                        }
                        else if (typ == 7)
                        {
                            // Type 7 passes a, b and alfa through unchanged, as in
                            // preklop_vertical.
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole, akt.daj_a(), akt.daj_b(), akt.daj_alfa());

                        }

                        else
                        {
                            upravene.pridaj_utvar(typ, hrubka, farba, upravene_pole);
                        }
                        break;
                    }
            }
            akt = akt.Dalsi();
        }
        // The counter is copied from povodne, as in the other transforms.
        upravene.pocet_operacii = povodne.pocet_operacii;
        return upravene;
    }


}
