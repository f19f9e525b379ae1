using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

// The forms share one X display and one message loop per thread: run the tests one at a time.
[assembly: CollectionBehavior(DisableTestParallelization = true)]

static class Pomoc
{
    const BindingFlags Vsetky = BindingFlags.Public | BindingFlags.NonPublic | BindingFlags.Instance;

    // Calls a handler or method of a form as the program does, by its name.
    public static void Volaj(object o, string meno, params object[] args)
    {
        try
        {
            o.GetType().GetMethod(meno, Vsetky).Invoke(o, args);
        }
        catch (TargetInvocationException e)
        {
            throw e.InnerException;
        }
    }

    public static T Daj<T>(object o, string meno)
    {
        return (T)o.GetType().GetField(meno, Vsetky).GetValue(o);
    }

    public static MouseEventArgs Mys(MouseButtons tlacidlo, int x, int y)
    {
        return new MouseEventArgs(tlacidlo, 1, x, y, 0);
    }

    // The main window as Program starts it, shown and painted once; Form_main_Paint reads
    // resources/ from the working directory.
    public static cviko5.Form_main Okno()
    {
        Directory.SetCurrentDirectory(AppDomain.CurrentDomain.BaseDirectory);
        cviko5.Form_main okno = new cviko5.Form_main();
        okno.Show();
        okno.Refresh();
        Application.DoEvents();
        return okno;
    }

    // A path in a new empty folder: Mono's file dialog deadlocks when Open is pressed while it
    // still makes thumbnails of the pictures in its folder.
    public static string Cesta(string pripona)
    {
        string priecinok = Path.Combine(Path.GetTempPath(), Guid.NewGuid().ToString());
        Directory.CreateDirectory(priecinok);
        return Path.Combine(priecinok, "vzorka" + pripona);
    }

    // A .bin sample: each record is type, thickness, colour, points and -999999.
    public static string Subor(params int[] hodnoty)
    {
        string cesta = Cesta(".bin");
        using (BinaryWriter bw = new BinaryWriter(File.Create(cesta)))
            foreach (int h in hodnoty)
                bw.Write(h);
        return cesta;
    }

    public static pole_utvarov Nacitaj(string cesta)
    {
        pole_utvarov pole = new pole_utvarov();
        using (FileStream fs = new FileStream(cesta, FileMode.Open))
            pole.nacitaj_pole(fs);
        return pole;
    }

    // Answers the next modal dialog of type T (the first open form that ktory accepts) once its
    // loop runs: odpoved gets the dialog.
    public static void Odpovedz<T>(Action<T> odpoved, Func<T, bool> ktory = null) where T : Form
    {
        EventHandler h = null;
        h = (s, e) =>
        {
            foreach (Form f in Application.OpenForms)
                if (f is T && f.Visible && (ktory == null || ktory((T)f)))
                {
                    Application.Idle -= h;
                    odpoved((T)f);
                    return;
                }
        };
        Application.Idle += h;
    }

    // A file dialog of a form answered with a path, as a user types it and presses Open or Save.
    public static void Vyber(Form okno, string dialog, string cesta)
    {
        Daj<FileDialog>(okno, dialog).FileName = cesta;
        Odpovedz<Form>(f => f.AcceptButton.PerformClick(), f => f.AcceptButton != null);
    }

    public static bool Cierna(Bitmap bmp, int x, int y)
    {
        Color c = bmp.GetPixel(x, y);
        return c.R == 0 && c.G == 0 && c.B == 0 && c.A == 255;
    }
}
