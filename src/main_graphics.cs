/*
 * Replays a stored list of drawing operations onto a bitmap after shifting every coordinate by an
 * (X, Y) offset. nacitaj must run before vykresli, which walks the list from Prvy() through
 * Dalsi() and chooses a grafika routine by each item's type code. For each item it shifts the
 * shape's points and the boundary from daj_hranice with prepocitaj_body, then hands the boundary
 * to grafika for clipping. inside_check tests a point against a four-cornered boundary by
 * comparing areas, which it shares with pocitaj_plochu through plocha_hranice.
 */
using System;
using System.Drawing;
using System.Windows.Forms;

public class main_graphics
{
	
	/// <summary>
	/// Set by nacitaj. vykresli dereferences it with no null check.
	/// </summary>
	private pole_utvarov nacitane_pole;
	private float plocha_hranice;

	public void nacitaj(pole_utvarov Pole)
	{
		nacitane_pole = Pole;
	}


	public void vykresli(int X,int Y, Bitmap bmp, ProgressBar p)
	{
		// Nastavenie a inicializacia premennych
		utvar pom = null;
		grafika graf = new grafika();
		
		PointF[] pomocne = new PointF[2];
		PointF[] hranice;
		
		Bodik xx = null;
		SolidBrush stetec = new SolidBrush(Color.Black);

		Pole_bodov body;
		// The bar's range is the operation count, while the cases below add steps per point or
		// segment and routines given p may advance it too. Increment stops at Maximum.
		p.Maximum = nacitane_pole.Pocet_operacii();

				
		p.Value = 0;
		pom = nacitane_pole.Prvy();		
//--------------------------------------------------------
		while (pom != null)
		  {
		    // Type codes are 1 pen, 2 eraser, 3 fill, 4 line, 5 curve, 6 rectangle, 7 ellipse, 8
		    // polygon and 9 circle. Any other code draws nothing.
		    switch (pom.daj_typ())
			  {  // Vykreslovane funkcie
		    	case 1 :
//------------------------------------------	
				// vykreslenie pera
					stetec.Color = pom.daj_farbu();
					
					body = pom.daj_zoznam().kopiruj_zoznam(pom.daj_zoznam());

					prepocitaj_body(X, Y, body);
					xx = body.Prvy();

					// An empty list draws nothing, and break only leaves the switch, so the loop
					// still moves on to the next item.
					if (xx == null) break;										
					pomocne[0] = xx.Vrat_bod();
					xx = xx.Dalsi();					
					
					p.Increment(1);
														
					// Points are joined in pairs: for A, B, C the pen draws A-B and then B-C, with
					// pomocne[0] carrying each segment's end to the next start.
					while (xx != null)
					{
						pomocne[1] = xx.Vrat_bod();
						xx = xx.Dalsi();
						
						hranice = nacitane_pole.daj_hranice();
						prepocitaj_body(X,Y,hranice);
						graf.nacitaj_hranice(hranice);
						
						graf.drawpen(bmp,stetec,pomocne[0],pomocne[1], pom.daj_hrubku());
						
						pomocne[0] = pomocne[1];
						
						p.Increment(1);
						}		
//------------------------------------------							
						break;			            
			        case 2 :


					// vykreslenie guma
					stetec.Color = pom.daj_farbu();
					
					body = pom.daj_zoznam().kopiruj_zoznam(pom.daj_zoznam());

					prepocitaj_body(X, Y, body);
					xx = body.Prvy();
					if (xx == null) break;										
					pomocne[0] = xx.Vrat_bod();
					xx = xx.Dalsi();					
					
					p.Increment(1);
														
					while (xx != null)
					{
						pomocne[1] = xx.Vrat_bod();
						xx = xx.Dalsi();
						
						hranice = nacitane_pole.daj_hranice();
						prepocitaj_body(X,Y,hranice);
						graf.nacitaj_hranice(hranice);
						
						// Same segment walk as the pen, drawn by drawrubber, which takes no brush.
						graf.drawrubber(bmp,pomocne[0],pomocne[1], pom.daj_hrubku());
						
						pomocne[0] = pomocne[1];
						
						p.Increment(1);
						}								
						break;				            
			        case 3 :

					// vykreslenie vypln
					hranice = nacitane_pole.daj_hranice();
					pomocne = pom.kopiruj_pole();
					
					prepocitaj_body(X,Y,pomocne);
					prepocitaj_body(X,Y,hranice);

					// checked_fill replaces the colour found under the shifted seed point with the
					// item's colour. GetPixel throws if that point lies outside the bitmap.
					Color x = bmp.GetPixel((int)(pomocne[0].X), (int)(pomocne[0].Y));
					Color y = pom.daj_farbu();
					
					// Unlike the other cases, the boundary goes in as an argument instead of
					// through nacitaj_hranice.
					graf.checked_fill(bmp, (int)(pomocne[0].X), (int)(pomocne[0].Y), y, x, hranice, p);
					
					p.Increment(1);		

					break;
					
			        case 4 :
					// vykreslenie priamky	
					
					stetec.Color = pom.daj_farbu();

					pomocne = pom.kopiruj_pole();
					prepocitaj_body(X,Y,pomocne);

					hranice = nacitane_pole.daj_hranice();
					prepocitaj_body(X,Y,hranice);
					graf.nacitaj_hranice(hranice);

					graf.drawline(bmp,stetec,pomocne[0], pomocne[1], pom.daj_hrubku(),false);

					p.Increment(1);							
						
					break;
					
						case 5 :
					// vykreslenie krivky
					
						stetec.Color = pom.daj_farbu();
						body = pom.daj_zoznam().kopiruj_zoznam(pom.daj_zoznam());
						
						prepocitaj_body(X, Y, body);

					hranice = nacitane_pole.daj_hranice();
					prepocitaj_body(X,Y,hranice);
					graf.nacitaj_hranice(hranice);

					graf.drawcurve(bmp,stetec,body, pom.daj_hrubku(),false,p);

							
					break;
						       
					case 6 :
					// vykreslenie obdlznika
					
					stetec.Color = pom.daj_farbu();
					
					pomocne = pom.kopiruj_pole();
					prepocitaj_body(X,Y,pomocne);
					
					hranice = nacitane_pole.daj_hranice();
					prepocitaj_body(X,Y,hranice);
					graf.nacitaj_hranice(hranice);

					graf.drawrectangle(bmp,stetec,pomocne[0], pomocne[1], pomocne[2], pomocne[3], pom.daj_hrubku(),false);

					p.Increment(1);							
						
						
						break;
											
						case 7 :
					// vykreslenie elipsy
						
						stetec.Color = pom.daj_farbu();
						
						pomocne = pom.kopiruj_pole();
						float ang = pom.daj_alfa();
						PointF pp = new PointF(pom.daj_a(),pom.daj_b());
						
						prepocitaj_body(X, Y, pomocne);

						hranice = nacitane_pole.daj_hranice();
						prepocitaj_body(X,Y,hranice);
						graf.nacitaj_hranice(hranice);
						


						// Angles whose whole-degree part is a multiple of 180 draw an axis-aligned
						// ellipse from pomocne[0] to pomocne[0] plus (a, b). The cast drops
						// fractions, so 180.7 takes this branch, while 90 goes to drawellipse_S
						// with (a, b) and the angle.
						if (((int)ang == 0)||(((int)ang%180 == 0))) 
							{
							pomocne[1] = pomocne[0];
							pomocne[1].X = pomocne[1].X + pp.X;
							pomocne[1].Y = pomocne[1].Y + pp.Y;

							graf.drawellipse(bmp, stetec, pomocne[0],pomocne[1], pom.daj_hrubku(),false);
							}
							else 
							graf.drawellipse_S(bmp, stetec, pomocne[0], pp, ang, pom.daj_hrubku(),false);

					p.Increment(1);							
						
						break;
						
			        case 8 :
					// vykreslenie mnohouholnika	
					
						stetec.Color = pom.daj_farbu();
						body = pom.daj_zoznam().kopiruj_zoznam(pom.daj_zoznam());
						
						prepocitaj_body(X, Y, body);

					hranice = nacitane_pole.daj_hranice();
					prepocitaj_body(X,Y,hranice);
					graf.nacitaj_hranice(hranice);

					graf.drawpolygon(bmp,stetec,body.Prvy(), pom.daj_hrubku(),false,p);

							
						break;
					
			        case 9 :
					// vykreslenie kruznice			
						
						stetec.Color = pom.daj_farbu();
						
						pomocne = pom.kopiruj_pole();
					
						prepocitaj_body(X,Y,pomocne);
						
					hranice = nacitane_pole.daj_hranice();
					prepocitaj_body(X,Y,hranice);
					graf.nacitaj_hranice(hranice);

					// The radius is the truncated distance from pomocne[0] to pomocne[1]; for
					// example, (10,10) and (13,14) give 5.
					graf.drawcircle(bmp,stetec,pomocne[0],(int)Math.Sqrt(((pomocne[1].X-pomocne[0].X)*(pomocne[1].X-pomocne[0].X) + (pomocne[1].Y-pomocne[0].Y)*(pomocne[1].Y-pomocne[0].Y))), pom.daj_hrubku(), false);

					p.Increment(1);							
						
						
						break;
					
				}
				pom = pom.Dalsi();
				}
		
		p.Value = 0;
		stetec.Dispose();
		
		return;
	}			

//-------------------------------
//-------------------------------
	public void prepocitaj_body(int X, int Y, PointF[] pole)
	{
		// Shifts exactly the first four entries in place, so the array must hold at least four
		// points. For example, (1, 2) with X = 10 and Y = 5 becomes (11, 7).
		for (int i = 0; i < 4; i++)
				{
				PointF pp = new PointF(pole[i].X+ (float)X, pole[i].Y+ (float)Y);
				pole[i] = pp;
				}
	}
	
	

	public void prepocitaj_body(int X, int Y, Pole_bodov zoznam)
	{
		Bodik pom = null;
		
		pom = zoznam.Prvy();
		
		while (pom != null)
				{
				PointF t = pom.Vrat_bod();
				// Shifted coordinates are truncated to whole pixels, so (2.7, 3.2) with offset (1,
				// 1) becomes (3, 4).
				pom.Nastav((int)(t.X + (float)X), (int)(t.Y + (float)Y));
				
				pom = pom.Dalsi();
				}
				
	}
	
//---------------------------------------
	public bool inside_check(int X, int Y, PointF[] hranice)
	{
		float plocha = 0;

		// Refreshes plocha_hranice before the comparison.
		pocitaj_plochu(hranice);
	
		// Each line adds the area of the triangle formed by the point and one boundary edge. For
		// the square (0,0),(2,0),(2,2),(0,2), the point (1,1) gives 1+1+1+1 = 4, equal to the
		// square, while (3,1) gives 1+1+1+3 = 6.
		plocha = plocha + (float)(Math.Abs(hranice[1].X*hranice[0].Y - hranice[0].X*hranice[1].Y + (X*hranice[1].Y - hranice[1].X*Y) + (hranice[0].X*Y - X*hranice[0].Y)))/(float)2.0;
		plocha = plocha + (float)(Math.Abs(hranice[2].X*hranice[1].Y - hranice[1].X*hranice[2].Y + (X*hranice[2].Y - hranice[2].X*Y) + (hranice[1].X*Y - X*hranice[1].Y)))/(float)2.0;
		plocha = plocha + (float)(Math.Abs(hranice[3].X*hranice[2].Y - hranice[2].X*hranice[3].Y + (X*hranice[3].Y - hranice[3].X*Y) + (hranice[2].X*Y - X*hranice[2].Y)))/(float)2.0;
		plocha = plocha + (float)(Math.Abs(hranice[0].X*hranice[3].Y - hranice[3].X*hranice[0].Y + (X*hranice[0].Y - hranice[0].X*Y) + (hranice[3].X*Y - X*hranice[3].Y)))/(float)2.0;

		// The tolerance of 1 absorbs float rounding. Points lying on an edge also match, so they
		// count as inside.
		if (Math.Abs(plocha - plocha_hranice) <= 1) return true;
		return false;
	}	


	public void pocitaj_plochu(PointF[] hranice)
	{
		float c,d;
		
		// The area is the product of the first two edge lengths, which equals the area of a
		// rectangle; edges of 3 and 4 give 12.
		c = (float)Math.Sqrt(((float)(hranice[1].X-hranice[0].X)*(hranice[1].X-hranice[0].X) + (hranice[1].Y-hranice[0].Y)*(hranice[1].Y-hranice[0].Y))); 
		d = (float)Math.Sqrt(((float)(hranice[2].X-hranice[1].X)*(hranice[2].X-hranice[1].X) + (hranice[2].Y-hranice[1].Y)*(hranice[2].Y-hranice[1].Y)));
		
		plocha_hranice = (float)c*d;
		
	}
}
