/*
 * Rasterizes lines, circles, ellipses, spline curves, polygons, pen and eraser strokes, and flood
 * fills straight into a bitmap's pixel bytes. Each public method that takes a Bitmap runs its work
 * between loadbmp, which locks the bitmap and copies its bytes into rgbValues, and savebmp, which
 * copies them back and unlocks it. The overloads without a Bitmap only write into the buffer
 * already loaded, so they must run inside such a pair. Every stroke reaches pixels through
 * fillsquare and drawpixel, and drawpixel writes only where insquare_check finds the point inside
 * the quadrilateral hranice.
 */
using System;
using System.Collections.Generic;
using System.Windows.Forms;
using System.Drawing;
using System.Runtime.InteropServices;
using System.Drawing.Imaging;

class grafika
{
    /// <summary>
    /// Working copy of the locked bitmap's bytes, valid only between loadbmp and savebmp. Pixel (x,
    /// y) is read at y*width*4 + x*4 + channel, with channels 0..3 being B, G, R, A.
    /// </summary>
    private byte[] rgbValues;
    /// <summary>
    /// A, R, G, B hold the colour a fill replaces and NA, NR, NG, NB the colour it writes; fill and
    /// checked_fill set them before seedfill reads them. minX, minY, width and height are the
    /// bounds seedfill tests, and bytes is the size of the locked buffer.
    /// </summary>
    private int A, R, G, B, NR, NG, NB, NA, pocet, minX, minY, height, width, bytes;
    /// <summary>
    /// Corners of the clipping quadrilateral, in order, so that entries i and i+1 (and 3 and 0) are
    /// its sides; insquare_check reads exactly indices 0..3.
    /// </summary>
    private PointF[] hranice;
    /// <summary>
    /// Reference area that insquare_check compares against. It must be recomputed by pocitaj_plochu
    /// whenever hranice changes.
    /// </summary>
    private float plocha_hranice;
    /// <summary>
    /// Scan0 and lock data from the last loadbmp; savebmp needs both to copy the bytes back and
    /// release the lock.
    /// </summary>
    private IntPtr ptr;
    private BitmapData bmpData;
/// <summary>
/// Starts with a 350 by 350 clipping square at the origin, so pocitaj_plochu stores 350 * 350 =
/// 122500.
/// </summary>
public grafika()
{
hranice=new PointF[4];
PointF  a, b , c, d;

d = new PointF(0, 0);
hranice[0] = d;

c = new PointF(0, 350);
hranice[1] = c;

b = new PointF(350, 350);
hranice[2] = b;

a = new PointF(350, 0);
hranice[3] = a;
pocitaj_plochu();
}

/// <summary>
/// Keeps the caller's array itself, so later changes to it move the clip region without updating
/// the stored area. It needs at least four points.
/// </summary>
public void nacitaj_hranice(PointF[] hran)
{
hranice = hran;
pocitaj_plochu();
}

/// <summary>
/// Draws an interpolating cubic spline through every point of body. It solves a tridiagonal system
/// for the tangent at each point, then draws each span as a Hermite cubic sampled every 0.01 in t
/// and joined by short lines. It needs at least two points, because Q[1] and Q[limit - 2] are read,
/// and it advances the progress bar once per point.
/// </summary>
public void drawcurve(Bitmap bmp, SolidBrush b, Pole_bodov body, int hrubka, bool kresli_body, ProgressBar p)
{
PointF[] Q = null;
int i, k;
PointF[] M = null;
float t;
PointF[] X = null;
unsafe { 
float* a;
int j, n;
int limit, _do;
Bodik d = null;
loadbmp(bmp);

limit = body.Pocet();
Q = new PointF[limit];

M = new PointF[limit];

X = new PointF[limit];

// Unmanaged buffer for the main diagonal of the system, one float per point; it is released just
// before savebmp.
a = (float*)Marshal.AllocHGlobal(Marshal.SizeOf(typeof(float)) * (limit)).ToPointer();

d = body.Prvy();
// The end rows get diagonal 2 and the interior rows 4, with 1 on both off-diagonals. This gives
// the natural spline equations 2D0 + D1 = 3(P1 - P0), Di-1 + 4Di + Di+1 = 3(Pi+1 - Pi-1), and Dn-1
// + 2Dn = 3(Pn - Pn-1).
a[0] = 2;
a[limit - 1] = 2;

// Walks the linked points from Prvy, so the list must hold at least Pocet() nodes.
for (i = 0; i < limit; i++)
{
    Q[i] = d.Vrat_bod();
    d = d.Dalsi();

    p.Increment(1);
}

if (kresli_body)

{
    for (i = 0; i < limit; i++)
    {
        // Marker radius is hrubka/2 + 5 with a 1-pixel stroke; for example, hrubka 4 gives radius
        // 7.
        drawcircle(b, Q[i], (hrubka / 2) + 5, 1);
    }
}

// Right-hand sides of the two end rows, taken from the first and last chord times 3.
M[0].X = (float)(3 * (Q[1].X - Q[0].X));
M[0].Y = (float)(3 * (Q[1].Y - Q[0].Y));
M[limit - 1].X = (float)(3 * (Q[limit - 1].X - Q[limit - 2].X));
M[limit - 1].Y = (float)(3 * (Q[limit - 1].Y - Q[limit - 2].Y));

for (n = 1; n < limit - 1; n++)
{
    a[n] = 4;
    M[n].X = (float)(3 * (Q[n + 1].X - Q[n - 1].X));
    M[n].Y = (float)(3 * (Q[n + 1].Y - Q[n - 1].Y));
}

// Forward elimination. Because every off-diagonal is 1, each diagonal becomes a[j] - 1/a[j-1]. For
// three points, a = 2, 4, 2 becomes 2, 3.5, 2 - 1/3.5 ≈ 1.714.
for (j = 1; j < limit; j++)
{
    a[j] = (float)(a[j] - 1 / a[j - 1]);
}

// Eliminates the right-hand side with the already reduced diagonals, so it must run after the loop
// above has finished.
for (j = 1; j < limit; j++)
{
    M[j].X = (float)(M[j].X - M[j - 1].X * 1 / a[j - 1]);
    M[j].Y = (float)(M[j].Y - M[j - 1].Y * 1 / a[j - 1]);
}

// Back substitution: X[n-1] = M[n-1]/a[n-1], then X[i] = (M[i] - X[i+1])/a[i]. X then holds the
// tangent at each point.
X[limit - 1].X = (float)(M[limit - 1].X / a[limit - 1]);
X[limit - 1].Y = (float)(M[limit - 1].Y / a[limit - 1]);

for (_do = limit - 2; _do >= 0; _do += -1)
{
    X[_do].X = (float)((M[_do].X - X[_do + 1].X) / a[_do]);
    X[_do].Y = (float)((M[_do].Y - X[_do + 1].Y) / a[_do]);
}

PointF y;
Point zaciatok;
Point koniec;

// y carries the last evaluated point, so each short line starts where the previous one ended. At t
// = 0 the first line of a span has zero length.
y = Q[0];
for (k = 0; k < (limit - 1); k++)
{
    for (  t = 0; t <= 1; t += 0.01f)
    {
        zaciatok = new Point((int)y.X, (int)y.Y);

        // Hermite cubic in power form: (2(P0-P1)+D0+D1)t³ + (3(P1-P0)-2D0-D1)t² + D0·t + P0. It
        // yields P0 at t = 0, and at t = 1 the terms sum to exactly P1, so the spans meet.
        y.X = (float)((2 * (Q[k].X - Q[k + 1].X) + X[k].X + X[k + 1].X) * t * t * t + (3 * (Q[k + 1].X - Q[k].X) - 2 * X[k].X - X[k + 1].X) * t * t + (float)X[k].X * t + Q[k].X);
        y.Y = (float)((2 * (Q[k].Y - Q[k + 1].Y) + X[k].Y + X[k + 1].Y) * t * t * t + (3 * (Q[k + 1].Y - Q[k].Y) - 2 * X[k].Y - X[k + 1].Y) * t * t + (float)X[k].Y * t + Q[k].Y);

        koniec = new Point((int)y.X, (int)y.Y);

        drawline(b, zaciatok, koniec, hrubka);
    }
}

Marshal.FreeHGlobal(new IntPtr(a));
savebmp(bmp);
}
}

/// <summary>
/// Bresenham line into the loaded buffer, stamping a hrubka-wide square per pixel. Both endpoints
/// are stamped first, and each loop then starts one step past its start point. The case is picked
/// from dx, dy and the slope smernica. When dx is 0 the slope is infinite or NaN, so only the
/// vertical branch acts; when dy is 0 the slope is 0, so only the horizontal branch acts.
/// </summary>
public void drawline(SolidBrush b, PointF bod1, PointF bod2, int hrubka)
{
int i, k, a, dx, dy, jump, endy, change_diff, change_equal, endx;
Color farba = b.Color;
fillsquare((int)bod1.X, (int)bod1.Y, farba, hrubka);

Color farba1 = b.Color;
fillsquare((int)bod2.X, (int)bod2.Y, farba1, hrubka);

// The differences are truncated to whole pixels before any branch uses them.
dx = (int)(bod2.X - bod1.X);
dy = (int)(bod2.Y - bod1.Y);

float smernica = (float)(dy / (float)dx);

// Vertical case: walks y from the upper end plus one down to the lower end. When both points
// coincide the loop is empty.
if (dx == 0)
{
    if (dy < 0)
    {
        k = (int)(bod2.Y + 1);
        a = (int)bod1.X;
        endy = (int)(bod1.Y);
    }
    else
    {
        k = (int)(bod1.Y + 1);
        a = (int)bod1.X;
        endy = (int)(bod2.Y);

    }

    // drawing vertical line
    for (i = k; i <= endy; i += 1)
    {
        Color farba2 = b.Color;
        fillsquare(a, i, farba2, hrubka);

    }
}

// Horizontal case: walks x from the left end plus one to the right end.
if (dy == 0)
{
    if (dx < 0)
    {
        i = (int)(bod2.X + 1);
        k = (int)(bod1.Y);
        endx = (int)(bod1.X);
    }
    else
    {
        i = (int)(bod1.X + 1);
        k = (int)(bod1.Y);
        endx = (int)(bod2.X);
    }

    // drawing horizontal line (smernica = 0)
    for (; i <= endx; i += 1)
    {
        Color farba3 = b.Color;
        fillsquare(i, k, farba3, hrubka);
    }
}

// Shallow rising slope. A positive slope with dx < 0 also means dy < 0, so flipping both signs and
// starting from bod2 always walks x left to right. Example (0,0) to (4,2): jump starts at 0, and
// the plotted points are (1,0), (2,1), (3,1), (4,2).
if ((smernica > 0 && smernica <= 1))
{
    if (dx < 0)
    {
        i = (int)(bod2.X + 1);
        k = (int)(bod2.Y);
        endx = (int)(bod1.X);
        dx = dx * -1;
        dy = dy * -1;
    }
    else
    {
        i = (int)(bod1.X + 1);
        k = (int)(bod1.Y);
        endx = (int)(bod2.X);
    }
    // low definition line algorhitm
    jump = (dy * 2) - dx;
    change_diff = dy * 2;
    change_equal = change_diff - (dx * 2);

    while (i <= endx)
    {
        // Positive jump means the ideal line has passed the midpoint, so y steps and the error
        // loses 2dx. Otherwise only 2dy is added.
        if (jump > 0)
        {
            k = k + 1;
            jump = jump + change_equal;
        }
        else
        {
            jump = jump + change_diff;
        }

        Color farba4 = b.Color;
        fillsquare(i, k, farba4, hrubka);
        i = i + 1;
    }
}

// Shallow falling slope: dx and dy have opposite signs. Each arm starts at the left end and leaves
// both magnitudes positive, and k decreases as x grows.
if ((smernica < 0 && smernica >= -1))
{
    if (dx < 0 && dy > 0)
    {
        i = (int)(bod2.X + 1);
        k = (int)(bod2.Y);
        endx = (int)(bod1.X);
        dx = dx * -1;
    }
    else
    {
        i = (int)(bod1.X + 1);
        k = (int)(bod1.Y);
        endx = (int)(bod2.X);
        dy = dy * -1;
    }

    // low definition line algorhitm
    jump = (dy * 2) - dx;
    change_diff = dy * 2;
    change_equal = change_diff - (dx * 2);

    while (i <= endx)
    {
        if (jump > 0)
        {
            k = k - 1;
            jump = jump + change_equal;
        }
        else
        {
            jump = jump + change_diff;
        }

        Color farba5 = b.Color;
        fillsquare(i, k, farba5, hrubka);
        i = i + 1;
    }
}

// Steep rising slope: the roles of x and y swap, y walks top to bottom and x steps right when jump
// is positive. With dy < 0 both ends and both signs are swapped.
if ((smernica > 1 && dx != 0))
{
    // low definition line algorhitm
    if (dy < 0)
    {
        i = (int)(bod2.X);
        k = (int)(bod2.Y + 1);
        endy = (int)(bod1.Y);
        dx = dx * -1;
        dy = dy * -1;

    }
    else
    {
        i = (int)(bod1.X);
        k = (int)(bod1.Y + 1);
        endy = (int)(bod2.Y);
    }
    jump = (dx * 2) - dy;
    change_diff = dx * 2;
    change_equal = change_diff - (dy * 2);

    while (k <= endy)
    {
        if (jump > 0)
        {
            i = i + 1;
            jump = jump + change_equal;
        }
        else
        {
            jump = jump + change_diff;
        }

        Color farba6 = b.Color;
        fillsquare(i, k, farba6, hrubka);
        k = k + 1;
    }
}

// Steep falling slope: k walks from one above the start down to endy while x steps right. Both
// arms leave dx and dy positive for the error terms.
if ((smernica < -1 && dx != 0))
{
    if (dy > 0 && dx < 0)
    {
        i = (int)(bod2.X);
        k = (int)(bod2.Y - 1);
        endy = (int)(bod1.Y);
        dx = dx * -1;
    }
    else
    {
        i = (int)(bod1.X);
        k = (int)(bod1.Y - 1);
        endy = (int)(bod2.Y);
        dy = dy * -1;
    }
    // low definition line algorhitm
    jump = (dx * 2) - dy;
    change_diff = dx * 2;
    change_equal = change_diff - (dy * 2);

    while (k >= endy)
    {
        if (jump > 0)
        {
            i = i + 1;
            jump = jump + change_equal;
        }
        else
        {
            jump = jump + change_diff;
        }

        Color farba7 = b.Color;
        fillsquare(i, k, farba7, hrubka);
        k = k - 1;
    }
}

}

/// <summary>
/// Same rasterizer as the buffer-only overload, wrapped in loadbmp/savebmp, with optional endpoint
/// markers drawn first.
/// </summary>
public void drawline(Bitmap bmp,SolidBrush b, PointF bod1, PointF bod2, int hrubka, bool kresli_body)

{
    int i, k, a, dx, dy, jump, endy, change_diff, change_equal, endx;

    loadbmp(bmp);

    if (kresli_body)
    {
        drawcircle(b, bod1, (hrubka / 2) + 5, 1);
        drawcircle(b, bod2, (hrubka / 2) + 5, 1);
    }


    Color farba = b.Color;
    fillsquare((int)bod1.X, (int)bod1.Y, farba, hrubka);

    Color farba1 = b.Color;
    fillsquare((int)bod2.X, (int)bod2.Y, farba1, hrubka);



    dx = (int)(bod2.X - bod1.X);
    dy = (int)(bod2.Y - bod1.Y);

    // Division by zero gives Infinity or NaN here, which is why the steep branches also test dx !=
    // 0.
    float smernica = (float)(dy / (float)dx);

    if (dx == 0)
    {
        if (dy < 0)
        {
            k = (int)(bod2.Y + 1);
            a = (int)bod1.X;
            endy = (int)(bod1.Y);
        }
        else
        {
            k = (int)(bod1.Y + 1);
            a = (int)bod1.X;
            endy = (int)(bod2.Y);

        }

        // drawing vertical line
        for (i = k; i <= endy; i += 1)
        {
            Color farba2 = b.Color;
            fillsquare(a, i, farba2, hrubka);

        }
    }

    if (dy == 0)
    {
        if (dx < 0)
        {
            i = (int)(bod2.X + 1);
            k = (int)(bod1.Y);
            endx = (int)(bod1.X);
        }
        else
        {
            i = (int)(bod1.X + 1);
            k = (int)(bod1.Y);
            endx = (int)(bod2.X);
        }

        // drawing horizontal line (smernica = 0)
        for (; i <= endx; i += 1)
        {
            Color farba3 = b.Color;
            fillsquare(i, k, farba3, hrubka);
        }
    }

    if ((smernica > 0 && smernica <= 1))
    {
        if (dx < 0)
        {
            i = (int)(bod2.X + 1);
            k = (int)(bod2.Y);
            endx = (int)(bod1.X);
            dx = dx * -1;
            dy = dy * -1;
        }
        else
        {
            i = (int)(bod1.X + 1);
            k = (int)(bod1.Y);
            endx = (int)(bod2.X);
        }
        // low definition line algorhitm
        jump = (dy * 2) - dx;
        change_diff = dy * 2;
        change_equal = change_diff - (dx * 2);

        while (i <= endx)
        {
            if (jump > 0)
            {
                k = k + 1;
                jump = jump + change_equal;
            }
            else
            {
                jump = jump + change_diff;
            }

            Color farba4 = b.Color;
            fillsquare(i, k, farba4, hrubka);
            i = i + 1;
        }
    }

    if ((smernica < 0 && smernica >= -1))
    {
        if (dx < 0 && dy > 0)
        {
            i = (int)(bod2.X + 1);
            k = (int)(bod2.Y);
            endx = (int)(bod1.X);
            dx = dx * -1;
        }
        else
        {
            i = (int)(bod1.X + 1);
            k = (int)(bod1.Y);
            endx = (int)(bod2.X);
            dy = dy * -1;
        }

        // low definition line algorhitm
        jump = (dy * 2) - dx;
        change_diff = dy * 2;
        change_equal = change_diff - (dx * 2);

        while (i <= endx)
        {
            if (jump > 0)
            {
                k = k - 1;
                jump = jump + change_equal;
            }
            else
            {
                jump = jump + change_diff;
            }

            Color farba5 = b.Color;
            fillsquare(i, k, farba5, hrubka);
            i = i + 1;
        }
    }

    if ((smernica > 1 && dx != 0))
    {
        // low definition line algorhitm
        if (dy < 0)
        {
            i = (int)(bod2.X);
            k = (int)(bod2.Y + 1);
            endy = (int)(bod1.Y);
            dx = dx * -1;
            dy = dy * -1;

        }
        else
        {
            i = (int)(bod1.X);
            k = (int)(bod1.Y + 1);
            endy = (int)(bod2.Y);
        }
        jump = (dx * 2) - dy;
        change_diff = dx * 2;
        change_equal = change_diff - (dy * 2);

        while (k <= endy)
        {
            if (jump > 0)
            {
                i = i + 1;
                jump = jump + change_equal;
            }
            else
            {
                jump = jump + change_diff;
            }

            Color farba6= b.Color;
            fillsquare(i, k, farba6, hrubka);
            k = k + 1;
        }
    }

    if ((smernica < -1 && dx != 0))
    {
        if (dy > 0 && dx < 0)
        {
            i = (int)(bod2.X);
            k = (int)(bod2.Y - 1);
            endy = (int)(bod1.Y);
            dx = dx * -1;
        }
        else
        {
            i = (int)(bod1.X);
            k = (int)(bod1.Y - 1);
            endy = (int)(bod2.Y);
            dy = dy * -1;
        }
        // low definition line algorhitm
        jump = (dx * 2) - dy;
        change_diff = dx * 2;
        change_equal = change_diff - (dy * 2);

        while (k >= endy)
        {
            if (jump > 0)
            {
                i = i + 1;
                jump = jump + change_equal;
            }
            else
            {
                jump = jump + change_diff;
            }

            Color farba7 = b.Color;
            fillsquare(i, k, farba7, hrubka);
            k = k - 1;
        }
    }

    savebmp(bmp);
}

/// <summary>
/// Midpoint circle into the loaded buffer. The four axis points are stamped first, then each step
/// plots the eight symmetric points (±x, ±y) and (±y, ±x) until x passes y. F is the decision value
/// scaled by 4, starting at 5 - 4r. hdx and hd are its running increments, changing by 8 per step.
/// </summary>
public void drawcircle(SolidBrush b, PointF bod1, int r, int hrubka)
{
    int y, x, F, hdx, hd;
    Color farba = b.Color;
    fillsquare((int)bod1.X, (int)(bod1.Y - r), farba, hrubka);

    Color farba1 = b.Color;
    fillsquare((int)bod1.X, (int)(bod1.Y + r), farba1, hrubka);

    Color farba2 = b.Color;
    fillsquare((int)(bod1.X - r), (int)bod1.Y, farba2, hrubka);

    Color farba3 = b.Color;
    fillsquare((int)(bod1.X + r), (int)bod1.Y, farba3, hrubka);

    F = 5 - r * 4;
    x = 1;
    y = r;
    hdx = 4;
    hd = r * 8 - 8;
    // Example r = 2: F = -3, so the first step keeps y = 2 and plots (1,2). F becomes 9, so the
    // next step drops y to 1 and plots (2,1). x then exceeds y and the loop ends.
    while (x <= y)
    {
        hdx = hdx + 8;

        if (F > 0)
        {
            y = y - 1;
            hd = hd - 8;
            F = F + (hdx - hd);
        }
        else
        {
            F = F + hdx;
        }

        Color farba4 = b.Color;
        fillsquare((int)(bod1.X + x), (int)(bod1.Y + y), farba4, hrubka); // horizontal outer long ( right botton)

        Color farba5 = b.Color;
        fillsquare((int)(bod1.X - x), (int)(bod1.Y + y), farba5, hrubka); // horizontal outer long ( left botton)

        Color farba6 = b.Color;
        fillsquare((int)(bod1.X - x), (int)(bod1.Y - y), farba6, hrubka); // horizontal outer long ( left up)

        Color farba7 = b.Color;
        fillsquare((int)(bod1.X + x), (int)(bod1.Y - y), farba7, hrubka); // horizontal outer long ( right up)


        Color farba8 = b.Color;
        fillsquare((int)(bod1.X + y), (int)(bod1.Y + x), farba8, hrubka); // circle outer ( right botton)

        Color farba9 = b.Color;
        fillsquare((int)(bod1.X + y), (int)(bod1.Y - x), farba9, hrubka); // circle outer ( right up)

        Color farba10 = b.Color;
        fillsquare((int)(bod1.X - y), (int)(bod1.Y + x), farba10, hrubka); // circle outer ( left botton)

        Color farba11 = b.Color;
        fillsquare((int)(bod1.X - y), (int)(bod1.Y - x), farba11, hrubka); // circle outer ( left up)

        x = x + 1;
    }
}

/// <summary>
/// Circle with its own load/save. When markers are on, they go at the centre and at the point r to
/// the right, which is the circle's rightmost point.
/// </summary>
public void drawcircle(Bitmap bmp, SolidBrush b, PointF bod1, int r, int hrubka,bool kresli_body)
{
    int y, x, F, hdx, hd;

    loadbmp(bmp);


    if (kresli_body)
    {
        PointF novy = bod1;
        novy.X = novy.X + (float)r;
        drawcircle(b, bod1, (hrubka / 2) + 5,1);
        drawcircle(b, novy, (hrubka / 2) + 5,1);
    }

    Color farba1 = b.Color;
    fillsquare((int)bod1.X, (int)(bod1.Y - r), farba1, hrubka);

    Color farba2 = b.Color;
    fillsquare((int)bod1.X, (int)(bod1.Y + r), farba2, hrubka);

    Color farba3 = b.Color;
    fillsquare((int)(bod1.X - r), (int)bod1.Y, farba3, hrubka);

    Color farba4 = b.Color;
    fillsquare((int)(bod1.X + r), (int)bod1.Y, farba4, hrubka);

    F = 5 - r * 4;
    x = 1;
    y = r;
    hdx = 4;
    hd = r * 8 - 8;
    while (x <= y)
    {
        hdx = hdx + 8;

        if (F > 0)
        {
            y = y - 1;
            hd = hd - 8;
            F = F + (hdx - hd);
        }
        else
        {
            F = F + hdx;
        }

        Color farba5 = b.Color;
        fillsquare((int)(bod1.X + x), (int)(bod1.Y + y), farba5, hrubka); // horizontal outer long ( right botton)

        Color farba6 = b.Color;
        fillsquare((int)(bod1.X - x), (int)(bod1.Y + y), farba6, hrubka); // horizontal outer long ( left botton)

        Color farba7 = b.Color;
        fillsquare((int)(bod1.X - x), (int)(bod1.Y - y), farba7, hrubka); // horizontal outer long ( left up)

        Color farba8 = b.Color;
        fillsquare((int)(bod1.X + x), (int)(bod1.Y - y), farba8, hrubka); // horizontal outer long ( right up)


        Color farba9 = b.Color;
        fillsquare((int)(bod1.X + y), (int)(bod1.Y + x), farba9, hrubka); // circle outer ( right botton)

        Color farba10 = b.Color;
        fillsquare((int)(bod1.X + y), (int)(bod1.Y - x), farba10, hrubka); // circle outer ( right up)

        Color farba11 = b.Color;
        fillsquare((int)(bod1.X - y), (int)(bod1.Y + x), farba11, hrubka); // circle outer ( left botton)

        Color farba12 = b.Color;
        fillsquare((int)(bod1.X - y), (int)(bod1.Y - x), farba12, hrubka); // circle outer ( left up)

        x = x + 1;
    }
    savebmp(bmp);
}

/// <summary>
/// Draws the closed outline bod1-bod2-bod3-bod4-bod1 with one load/save around all four edges. The
/// points may form any quadrilateral.
/// </summary>
public void drawrectangle(Bitmap bmp, SolidBrush b, PointF bod1, PointF bod2, PointF bod3, PointF bod4, int hrubka, bool kresli_body)

{

    loadbmp(bmp);

    if (kresli_body)
    {
        drawcircle(b, bod1, (hrubka / 2) + 5,1);
        drawcircle(b, bod2, (hrubka / 2) + 5,1);
        drawcircle(b, bod3, (hrubka / 2) + 5,1);
        drawcircle(b, bod4, (hrubka / 2) + 5,1);
    }

    drawline(b, bod1, bod2, hrubka);
    drawline(b, bod2, bod3, hrubka);
    drawline(b, bod3, bod4, hrubka);
    drawline(b, bod4, bod1, hrubka);

    savebmp(bmp);
}

public void drawpen(Bitmap bmp, SolidBrush b, PointF bod1, PointF bod2, int hrubka)
{
    loadbmp(bmp);

    // Any nonzero distance draws a line; equal points instead stamp a single square, so a click
    // without movement still leaves a mark.
    if ( Math.Sqrt((bod1.X - bod2.X) * (bod1.X - bod2.X) + (bod1.Y - bod2.Y) * (bod1.Y - bod2.Y)) > 0)
    {
        drawline(b, bod1, bod2, hrubka);
    }
    else
    { 
    Color farba = b.Color;
    fillsquare((int)bod1.X, (int)bod1.Y, farba, hrubka);
    }
    savebmp(bmp);
}

public void drawrubber(Bitmap bmp,PointF bod1, PointF bod2, int hrubka)
{
    SolidBrush br = null;
    // Erases by drawing in opaque white through the same pen path. The brush is created here and
    // disposed after the save.
    br = new SolidBrush(Color.FromArgb(255, 255, 255, 255));
    loadbmp(bmp);

    if ( Math.Sqrt((bod1.X - bod2.X) * (bod1.X - bod2.X) + (bod1.Y - bod2.Y) * (bod1.Y - bod2.Y)) > 0)
    {
        drawline(br, bod1, bod2, hrubka);
    }
    else
    { 
    Color farba = br.Color;
    fillsquare((int)bod1.X, (int)bod1.Y, farba, hrubka);
    }
    savebmp(bmp);
    br.Dispose();
}
/// <summary>
/// Axis-aligned midpoint ellipse centred at bod1, with semi-axes |bod2.X - bod1.X| and |bod2.Y -
/// bod1.Y|. Inside the loops the variable x is the decision value, not a coordinate.
/// </summary>
public void drawellipse(Bitmap bmp, SolidBrush b, PointF bod1, PointF bod2, int hrubka, bool kresli_body)
{
    loadbmp(bmp);

    if (kresli_body)
    {
        drawcircle(b, bod1, (hrubka / 2) + 5,1);
        drawcircle(b, bod2, (hrubka / 2) + 5,1);
    }
    int s_sqr, t_sqr, x, y, j1, j2, oy, ox;
    int xc = (int)bod1.X;
    oy = (int)bod1.Y;

    int dx = (int)Math.Abs((float)(bod2.X - bod1.X));
    int dy = (int)Math.Abs((float)(bod2.Y - bod1.Y));

    // For semi-axes of 5 pixels or less it hands over to the Bezier version, which writes into the
    // buffer already loaded here, then saves and returns.
    if ((dx <= 5 || dy <= 5))
    {
        drawellipse_S(b, bod1, bod2, hrubka, kresli_body);
        savebmp(bmp);
        return;
    }

    // primitiva pre elepsu
    s_sqr = dx * dx;
    t_sqr = dy * dy;

    j1 = 4 * s_sqr;
    j2 = 4 * t_sqr;
    y = dy;
    x = t_sqr * 2 + s_sqr * (1 - dy * 2);

    // First region, near the top and bottom: ox steps by 1 while t²·ox ≤ s²·y, that is while the
    // curve is flatter than 45 degrees. y drops whenever the decision value is non-negative.
    for (ox = 0; t_sqr * ox <= s_sqr * y; ox += 1)
    {
        Color farba13 = b.Color;
        fillsquare(xc + ox, oy + y, farba13, hrubka);
        Color farba14 = b.Color;
        fillsquare(xc - ox, oy + y, farba14, hrubka);
        Color farba15 = b.Color;
        fillsquare(xc + ox, oy - y, farba15, hrubka);
        Color farba16 = b.Color;
        fillsquare(xc - ox, oy - y, farba16, hrubka);

        if (x >= 0)
        {
            x = x + j1 * (1 - y);
            y = y - 1;
        }
        x = x + t_sqr * (ox * 4 + 6);

    }

    // Second region, near the left and right: it restarts from (dx, 0) and steps y, while ox drops
    // under the same decision rule, until the two regions meet.
    ox = dx;
    x = s_sqr * 2 + t_sqr * (1 - dx * 2);
    y = 0;
    while (s_sqr * y <= t_sqr * ox)
    {
        Color farba17 = b.Color;
        fillsquare(xc + ox, oy + y, farba17, hrubka);
        Color farba18 = b.Color;
        fillsquare(xc - ox, oy + y, farba18, hrubka);
        Color farba19 = b.Color;
        fillsquare(xc + ox, oy - y, farba19, hrubka);
        Color farba20 = b.Color;
        fillsquare(xc - ox, oy - y, farba20, hrubka);
        if (x >= 0)
        {
            x = x + j2 * (1 - ox);
            ox = ox - 1;
        }
        x = x + s_sqr * (y * 4 + 6);
        y = y + 1;
    }
    savebmp(bmp);
}


/// <summary>
/// Ellipse as four cubic Bezier quarter arcs into the loaded buffer, with anglealfa 0, so it is
/// unrotated. The semi-axes are the absolute differences of bod2 and bod1, truncated to whole
/// numbers. Each arc is sampled by de Casteljau every 0.01 in t and joined with lines.
/// </summary>
public void drawellipse_S(SolidBrush br, PointF bod1, PointF bod2, int hrubka,bool kresli_body)
{
    PointF[] b = null;

    float anglealfa, anglebeta, t;
    PointF[,] p = null;
    if (kresli_body)
    {
        drawcircle(br, bod1, (hrubka / 2) + 5,1);
        drawcircle(br, bod2, (hrubka / 2) + 5,1);
    }
    anglealfa = 0;

    int r, j, cv;
    float a = (int)Math.Abs((float)(bod2.X - bod1.X));
    float vys1 = (int)Math.Abs((float)(bod2.Y - bod1.Y));



    int i, n;
    float alfa_1;
    float vzorec;
    float x = (int)bod1.X;
    float y = (int)bod1.Y;
    cv = 3;
    b = new PointF[cv + 1];
    n = 0;

    // Quarter n runs between parameter angles n·π/2 and (n+1)·π/2. b[0] and b[3] are the points x
    // + a·cosα·cosθ - b·sinα·sinθ and y + a·sinα·cosθ + b·cosα·sinθ.
    while (n <= cv)
    {
        alfa_1 = (float)(n * Math.PI / 2);
        anglebeta = (float)(Math.PI / 2 + n * Math.PI / 2);

        b[0].X = (float)(x + a * Math.Cos(anglealfa) * Math.Cos(alfa_1) - vys1 * Math.Sin(anglealfa) * Math.Sin(alfa_1));
        b[0].Y = (float)(y + a * Math.Sin(anglealfa) * Math.Cos(alfa_1) + vys1 * Math.Cos(anglealfa) * Math.Sin(alfa_1));

        b[3].X = (float)(x + a * Math.Cos(anglealfa) * Math.Cos(anglebeta) - vys1 * Math.Sin(anglealfa) * Math.Sin(anglebeta));
        b[3].Y = (float)(y + a * Math.Sin(anglealfa) * Math.Cos(anglebeta) + vys1 * Math.Cos(anglealfa) * Math.Sin(anglebeta));

        b[1] = b[0];
        b[2] = b[3];

        // Tangent scale for a span Δ = π/2: sin Δ = 1 and tan(Δ/2) = 1, giving (√7 - 1)/3 ≈
        // 0.5486.
        vzorec = (float)(Math.Sin(anglebeta - alfa_1) * (Math.Sqrt((float)(4 + 3 * Math.Tan((anglebeta - alfa_1) / 2) * Math.Tan((anglebeta - alfa_1) / 2))) - 1) / 3);

        // Inner control points are the end points moved along the curve's derivative: forward at
        // the start, backward at the end.
        b[1].X = (float)(b[1].X + vzorec * (-a * Math.Cos(anglealfa) * Math.Sin(alfa_1) - vys1 * Math.Sin(anglealfa) * Math.Cos(alfa_1)));
        b[1].Y = (float)(b[1].Y + vzorec * (-a * Math.Sin(anglealfa) * Math.Sin(alfa_1) + vys1 * Math.Cos(anglealfa) * Math.Cos(alfa_1)));

        b[2].X = (float)(b[2].X - vzorec * (-a * Math.Cos(anglealfa) * Math.Sin(anglebeta) - vys1 * Math.Sin(anglealfa) * Math.Cos(anglebeta)));
        b[2].Y = (float)(b[2].Y - vzorec * (-a * Math.Sin(anglealfa) * Math.Sin(anglebeta) + vys1 * Math.Cos(anglealfa) * Math.Cos(anglebeta)));

        t = 0;
        j = 3;
        PointF predosly = b[0];
        p = new PointF[j + 1, j + 1];
        for (i = 0; i <= j; i += 1)
        {
            p[i, 0] = b[i];
        }
        // De Casteljau: column r holds the lerps of column r - 1, so p[0, 3] is the curve point at
        // t.
        while (t <= 1)
        {
            for (r = 1; r <= j; r += 1)
            {
                for (i = 0; i <= j - r; i += 1)
                {
                    p[i, r].X = (float)((1 - t) * p[i, r - 1].X + t * p[i + 1, r - 1].X);
                    p[i, r].Y = (float)((1 - t) * p[i, r - 1].Y + t * p[i + 1, r - 1].Y);
                }
            }

            Point zaciatok = new Point((int)predosly.X, (int)predosly.Y);
            Point koniec = new Point((int)p[0, j].X, (int)p[0, j].Y);
            drawline(br, zaciatok, koniec, hrubka);
            predosly = p[0, j];
            t = t + 0.01f;
        }
        n = n + 1;
    }
}


/// <summary>
/// Rotated ellipse version with its own load/save. Here bod2 holds the two semi-axis lengths rather
/// than a point, and alfav is a rotation in degrees; for example, 90 becomes π/2. The arcs are
/// built exactly as in the buffer-only overload.
/// </summary>
public void drawellipse_S(Bitmap bmp, SolidBrush br, PointF bod1, PointF bod2, float alfav, int hrubka, bool kresli_body)
{
    PointF[] b = null;

    float anglealfa, anglebeta, t;
    PointF[,] p = null;

    loadbmp(bmp);

    if (kresli_body)
    {
        drawcircle(br, bod1, (hrubka / 2) + 5,1);
        drawcircle(br, bod2, (hrubka / 2) + 5,1);
    }

    anglealfa = (float)(alfav * Math.PI / 180);

    int r, j, cv;
    float a = bod2.X;
    float vys1 = bod2.Y;



    int i, n;
    float alfa_1;
    float vzorec;
    float x = (int)bod1.X;
    float y = (int)bod1.Y;
    cv = 3;
    b = new PointF[cv + 1];
    n = 0;

    while (n <= cv)
    {
        alfa_1 = (float)(n * Math.PI / 2);
        anglebeta = (float)(Math.PI / 2 + n * Math.PI / 2);

        b[0].X = (float)(x + a * Math.Cos(anglealfa) * Math.Cos(alfa_1) - vys1 * Math.Sin(anglealfa) * Math.Sin(alfa_1));
        b[0].Y = (float)(y + a * Math.Sin(anglealfa) * Math.Cos(alfa_1) + vys1 * Math.Cos(anglealfa) * Math.Sin(alfa_1));

        b[3].X = (float)(x + a * Math.Cos(anglealfa) * Math.Cos(anglebeta) - vys1 * Math.Sin(anglealfa) * Math.Sin(anglebeta));
        b[3].Y = (float)(y + a * Math.Sin(anglealfa) * Math.Cos(anglebeta) + vys1 * Math.Cos(anglealfa) * Math.Sin(anglebeta));

        b[1] = b[0];
        b[2] = b[3];

        vzorec = (float)(Math.Sin(anglebeta - alfa_1) * (Math.Sqrt((float)(4 + 3 * Math.Tan((anglebeta - alfa_1) / 2) * Math.Tan((anglebeta - alfa_1) / 2))) - 1) / 3);

        b[1].X = (float)(b[1].X + vzorec * (-a * Math.Cos(anglealfa) * Math.Sin(alfa_1) - vys1 * Math.Sin(anglealfa) * Math.Cos(alfa_1)));
        b[1].Y = (float)(b[1].Y + vzorec * (-a * Math.Sin(anglealfa) * Math.Sin(alfa_1) + vys1 * Math.Cos(anglealfa) * Math.Cos(alfa_1)));

        b[2].X = (float)(b[2].X - vzorec * (-a * Math.Cos(anglealfa) * Math.Sin(anglebeta) - vys1 * Math.Sin(anglealfa) * Math.Cos(anglebeta)));
        b[2].Y = (float)(b[2].Y - vzorec * (-a * Math.Sin(anglealfa) * Math.Sin(anglebeta) + vys1 * Math.Cos(anglealfa) * Math.Cos(anglebeta)));

        t = 0;
        j = 3;
        PointF predosly = b[0];
        p = new PointF[j + 1, j + 1];
        for (i = 0; i <= j; i += 1)
        {
            p[i, 0] = b[i];
        }
        while (t <= 1)
        {
            for (r = 1; r <= j; r += 1)
            {
                for (i = 0; i <= j - r; i += 1)
                {
                    p[i, r].X = (float)((1 - t) * p[i, r - 1].X + t * p[i + 1, r - 1].X);
                    p[i, r].Y = (float)((1 - t) * p[i, r - 1].Y + t * p[i + 1, r - 1].Y);
                }
            }

            Point zaciatok = new Point((int)predosly.X, (int)predosly.Y);
            Point koniec = new Point((int)p[0, j].X, (int)p[0, j].Y);
            drawline(br, zaciatok, koniec, hrubka);
            predosly = p[0, j];
            t = t + 0.01f;
        }
        n = n + 1;
    }
    savebmp(bmp);
}

/// <summary>
/// Draws lines between consecutive nodes of the linked list starting at bod. Markers go on every
/// node that has a successor. The progress bar advances once before the edges and once per edge.
/// </summary>
public void drawpolygon(Bitmap bmp, SolidBrush b, Bodik bod, int hrubka, bool kresli_body,ProgressBar p)

{
Bodik V;
loadbmp(bmp);

PointF A;
PointF C;
PointF crd;
if (kresli_body)
{
    V = bod;
    while (V.Dalsi() != null)
    {
        crd = V.Vrat_bod();
        drawcircle(b, crd, (hrubka / 2) + 5, 1);
        V = V.Dalsi();
    }
}

p.Increment(1);

while (bod.Dalsi() != null)
{
    C = bod.Dalsi().Vrat_bod();
    A = bod.Vrat_bod();

    drawline(b, A, C, hrubka);

    bod = bod.Dalsi();
    p.Increment(1);

}
savebmp(bmp);
}


public void fill(Bitmap bmp, int X, int Y, Color farba, Color check)

{
// If the new colour equals the colour being replaced, filled pixels would still match, and the
// fill would never stop. Only the ARGB values count, as a named colour never equals an unnamed one
// with ==. The early return also skips loadbmp, so no lock is left open.
if ((farba.ToArgb() == check.ToArgb()))
{
    return;
}

loadbmp(bmp);

// The colours go into fields because seedfill compares and writes them without taking parameters.
R = check.R;
G = check.G;
B = check.B;
A = check.A;
NR = farba.R;
NG = farba.G;
NB = farba.B;
NA = farba.A;


seedfill_4(X, Y);
savebmp(bmp);
}

/// <summary>
/// Fills with no region test, so only the bitmap edges and the matched colour stop it; the hranice
/// clip does not apply here.
/// </summary>
public void seedfill_4(int x, int y)
{
    seedfill(x, y, (u, v) => true);
}

// The loop of both seed fills. The pixels still to be tested wait on a stack of their own, so the
// depth of the call stack does not grow with the size of the filled area; v_oblasti tells whether
// a pixel may be filled at all.
void seedfill(int x, int y, Func<int, int, bool> v_oblasti)
{
    Stack<Point> zasobnik = new Stack<Point>();
    zasobnik.Push(new Point(x, y));
    while (zasobnik.Count > 0)
    {
        Point bod = zasobnik.Pop();
        x = bod.X;
        y = bod.Y;
        // The bounds are tested before indexing, because neighbours are pushed even past the edges
        // and are only rejected when popped.
        if (v_oblasti(x, y) && x >= minX && y >= minY && x < width && y < height)
        {

            // A pixel matches only if all four bytes equal the stored colour exactly.
            if (rgbValues[y * width * 4 + x * 4 + 0] == B && rgbValues[y * width * 4 + x * 4 + 1] == G && rgbValues[y * width * 4 + x * 4 + 2] == R && rgbValues[y * width * 4 + x * 4 + 3] == A)
            {

                // The pixel is recoloured before its neighbours are pushed. Since the new colour
                // differs from the old one, a duplicate push of this pixel fails the match and the
                // fill ends.
                rgbValues[y * width * 4 + x * 4 + 3] = (byte)(NA);
                rgbValues[y * width * 4 + x * 4 + 2] = (byte)(NR);
                rgbValues[y * width * 4 + x * 4 + 1] = (byte)(NG);
                rgbValues[y * width * 4 + x * 4 + 0] = (byte)(NB);
                zasobnik.Push(new Point(x - 1, y));
                zasobnik.Push(new Point(x + 1, y));
                zasobnik.Push(new Point(x, y - 1));
                zasobnik.Push(new Point(x, y + 1));
            }
        }
    }
}

public void checked_fill(Bitmap bmp, int X, int Y, Color farba, Color check, PointF[] Pole, ProgressBar p)

{
    if ((farba.ToArgb() == check.ToArgb()))
    {
        return;
    }

    loadbmp(bmp);

    // Copies the first four points of Pole into a fresh array. The new clip region stays in force
    // after the call, so later drawpixel calls clip to it too.
    hranice = new PointF[4];
    int i = 0;
    while (i < 4)
    {
        hranice[i] = Pole[i];
        i += 1;
    }
    pocitaj_plochu();


    R = check.R;
    G = check.G;
    B = check.B;
    A = check.A;
    NR = farba.R;
    NG = farba.G;
    NB = farba.B;
    NA = farba.A;


    p.Increment(1);
    seedfill_S(X, Y, p);
    // Adding 100 pushes the bar to its maximum once the fill finishes, since the fill itself never
    // reports progress.
    p.Increment(100);
    savebmp(bmp);
}

/// <summary>
/// Restricts the fill to the quadrilateral hranice through insquare_check.
/// </summary>
public void seedfill_S(int x, int y, ProgressBar p)
{
    seedfill(x, y, (u, v) => insquare_check(u, v, p));
}

public void loadbmp(Bitmap bmp)

{
// Locks the whole bitmap for reading and writing in its own pixel format; it must be followed by
// savebmp before the bitmap is used elsewhere.
Rectangle rec = new Rectangle(0, 0, bmp.Width, bmp.Height);
bmpData = bmp.LockBits(rec, ImageLockMode.ReadWrite, bmp.PixelFormat);

ptr = bmpData.Scan0;
// Uses |Stride| because stride is negative for bottom-up bitmaps. The indexing elsewhere assumes 4
// bytes per pixel, with rows of width*4 bytes.
bytes = Math.Abs(bmpData.Stride) * bmp.Height;
rgbValues = new byte[bytes];

// Copy the RGB values into the array.
System.Runtime.InteropServices.Marshal.Copy(ptr, rgbValues, 0, bytes);

height = bmp.Height;
width = bmp.Width;
// Lower bounds for seedfill; the buffer always starts at pixel (0, 0).
minX = 0;
minY = 0;
}

/// <summary>
/// Writes the buffer back through the pointer and lock from the most recent loadbmp, so each call
/// must pair with exactly one loadbmp.
/// </summary>
public void savebmp(Bitmap bmp)
{

// Copy the RGB values back to the bitmap
System.Runtime.InteropServices.Marshal.Copy(rgbValues, 0, ptr, bytes);

// Unlock the bits.
bmp.UnlockBits(bmpData);
}

/// <summary>
/// Silently drops points off the bitmap or outside hranice, so strokes may run past either edge.
/// The colour, alpha included, replaces the pixel without blending.
/// </summary>
public void drawpixel(int x, int y, Color farba)
{
if (x < 0 || x >= width || y < 0 || y >= height)
{
    return;
}

if ((!insquare_check(x, y)))
{
    return;
}


unsafe
{
    // 0 = B, 1= G, 2 = R, 3 = A
    rgbValues[y * width * 4 + x * 4 + 3] = farba.A;
    rgbValues[y * width * 4 + x * 4 + 2] = farba.R;
    rgbValues[y * width * 4 + x * 4 + 1] = farba.G;
    rgbValues[y * width * 4 + x * 4 + 0] = farba.B;
}
}

/// <summary>
/// Stamps a hrubka × hrubka square offset by hrubka/2. For hrubka 3 this covers offsets -1..1; for
/// hrubka 4 it covers -2..1, one pixel off-centre. A hrubka of 0 or less draws nothing.
/// </summary>
public void fillsquare( int x, int y, Color farba, int hrubka)
{
int i, j;


for (j = 0; j < hrubka; j += 1)
{
    for (i = 0; i < hrubka; i += 1)
    {
        drawpixel(x - hrubka / 2 + j, y - hrubka / 2 + i, farba);
    }
}
}

/// <summary>
/// Multiplies the side lengths 0–1 and 1–2. This equals the true area only when the corners form a
/// rectangle.
/// </summary>
public void pocitaj_plochu()
{
    float dlzka_strany_ab, dlzka_strany_bc;
    dlzka_strany_ab = (float)Math.Sqrt((hranice[1].X - hranice[0].X) * (hranice[1].X - hranice[0].X) + (hranice[1].Y - hranice[0].Y) * (hranice[1].Y - hranice[0].Y));
    dlzka_strany_bc = (float)Math.Sqrt((hranice[2].X - hranice[1].X) * (hranice[2].X - hranice[1].X) + (hranice[2].Y - hranice[1].Y) * (hranice[2].Y - hranice[1].Y));
    plocha_hranice = dlzka_strany_ab * dlzka_strany_bc;
}

/// <summary>
/// Sums the shoelace areas of the four triangles formed by (X, Y) and each side. For a convex
/// quadrilateral the sum equals the area for a point inside or on an edge, and grows outside it; a
/// tolerance of 1 allows for rounding. Default square: (10,10) gives 1750 + 59500 + 59500 + 1750 =
/// 122500, so it is inside; (360,10) gives 126000, so it is outside.
/// </summary>
public bool insquare_check(int X, int Y)
{
    bool kontrola;
    float plocha=0;
    plocha += (float)(Math.Abs((float)((hranice[1].X * hranice[0].Y - hranice[0].X * hranice[1].Y)+(((float)X *  hranice[1].Y- hranice[1].X * (float)Y) + (hranice[0].X * (float)Y - (float)X * hranice[0].Y))) / 2));
    plocha += (float)(Math.Abs((float)((hranice[2].X * hranice[1].Y - hranice[1].X * hranice[2].Y) + (((float)X * hranice[2].Y - hranice[2].X * (float)Y) + (hranice[1].X * (float)Y - (float)X * hranice[1].Y))) / 2));
    plocha += (float)(Math.Abs((float)((hranice[3].X * hranice[2].Y - hranice[2].X * hranice[3].Y) + (((float)X * hranice[3].Y - hranice[3].X * (float)Y) + (hranice[2].X * (float)Y - (float)X * hranice[2].Y))) / 2));
    plocha += (float)(Math.Abs((float)((hranice[0].X * hranice[3].Y - hranice[3].X * hranice[0].Y) + (((float)X * hranice[0].Y - hranice[0].X * (float)Y) + (hranice[3].X * (float)Y - (float)X * hranice[3].Y))) / 2));
    if (Math.Abs((float)(plocha - plocha_hranice)) <= 1)
    {
        kontrola = true;
    }
    else
    {
        kontrola = false;
    }
    
    return kontrola;
}

/// <summary>
/// Same test as the two-argument overload, in the shape seedfill_S passes as its region predicate.
/// </summary>
public bool insquare_check(int X, int Y,ProgressBar p)
{
    bool kontrola;
    float plocha=0;
    plocha += (float)(Math.Abs((float)((hranice[1].X * hranice[0].Y - hranice[0].X * hranice[1].Y)+(((float)X *  hranice[1].Y- hranice[1].X * (float)Y) + (hranice[0].X * (float)Y - (float)X * hranice[0].Y))) / 2));
    plocha += (float)(Math.Abs((float)((hranice[2].X * hranice[1].Y - hranice[1].X * hranice[2].Y) + (((float)X * hranice[2].Y - hranice[2].X * (float)Y) + (hranice[1].X * (float)Y - (float)X * hranice[1].Y))) / 2));
    plocha += (float)(Math.Abs((float)((hranice[3].X * hranice[2].Y - hranice[2].X * hranice[3].Y) + (((float)X * hranice[3].Y - hranice[3].X * (float)Y) + (hranice[2].X * (float)Y - (float)X * hranice[2].Y))) / 2));
    plocha += (float)(Math.Abs((float)((hranice[0].X * hranice[3].Y - hranice[3].X * hranice[0].Y) + (((float)X * hranice[0].Y - hranice[0].X * (float)Y) + (hranice[3].X * (float)Y - (float)X * hranice[3].Y))) / 2));
    if (Math.Abs((float)(plocha - plocha_hranice)) <= 1)
    {
        kontrola = true;
    }
    else
    {
        kontrola = false;
    }
    
    return kontrola;
}
}
