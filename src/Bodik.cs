/*
 * Holds one point of a two-way chain: a PointF position plus links to the previous and next nodes,
 * which start as null and are set by the owning chain through the setter methods.
 */
using System;
using System.Drawing;
using System.Xml.Serialization;


public class Bodik : IDisposable
{
    private PointF bodik;
    private Bodik predchadzajuci;
    private Bodik dalsi;

    public Bodik()
    {
        predchadzajuci = null;
        dalsi = null;
    }

    /// <summary>
    /// Integer coordinates are stored in float fields, so a point read back always has whole-number
    /// values.
    /// </summary>
    public void Nastav(int X, int Y)
    {
        bodik.X = X;
        bodik.Y = Y;
    }

    public PointF Vrat_bod()
    {
        PointF novy_bod = bodik;
        return novy_bod;
    }

    public void Nastav_predch(Bodik predchadzajuci)
    {
        this.predchadzajuci = predchadzajuci;
    }

    public void Nastav_dalsi(Bodik dalsi)
    {
        this.dalsi = dalsi;
    }

    public Bodik Predchadzajuci()
    {
        Bodik vrat = predchadzajuci;
        return vrat;
    }

    public Bodik Dalsi()
    {
        Bodik vrat = dalsi;         
        return vrat;
    }

    protected virtual void Dispose(bool disposing)
    {
        if (disposing)
        {

        }
    }

    public void Dispose()
    {
        Dispose(true);
        GC.SuppressFinalize(this);
    }
}
