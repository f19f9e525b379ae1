/*
 * A paint window: a white canvas (pictureBox1) shows committed drawing in its background bitmap
 * hmfinalbmp and a transparent overlay with a border frame in its foreground bitmap hmtempbmp.
 * Side panels hold a tool grid, a 20-colour palette and a current-colour swatch, all drawn once on
 * the first Paint. Dragging the canvas's bottom-right corner resizes it over three steps:
 * MouseDown arms the drag, MouseMove rebuilds the bitmaps at the new size and MouseUp marks the
 * resize so Spat can undo it. Menu items load a shape array from a .bin file, save the background
 * bitmap as BMP, undo and start over. Handlers share state through public fields: spat is the undo
 * snapshot, save_open_image the copy of the loaded shapes, and open_image the working copy handed
 * to transformator.
 */
using System;
using System.ComponentModel;
using System.Drawing;
using System.IO;
using System.Windows.Forms;

namespace cviko5
{
	public partial class Form_main : Form
	{
   /// <summary>
   /// sirka_utvarov and vyska_utvarov set the margin around the canvas in the scratch bitmap temp;
   /// every reset puts both back to 350.
   /// </summary>
   public float sirka_utvarov, vyska_utvarov,uhol_otocenia,skalovaci_koeficient;
   /// <summary>
   /// Receives open_image through nacitaj after a file load, at the start of a resize and on undo.
   /// </summary>
   public readonly main_graphics transformator;
   /// <summary>
   /// Working shape array; it is rebuilt from save_open_image with kopiruj_pole on resize start and
   /// undo, so edits to it can be discarded.
   /// </summary>
   public pole_utvarov open_image;
   public pole_utvarov save_open_image;
   /// <summary>
   /// Set to 1 after a file load and to -1 at start and by Novy.
   /// </summary>
   public int otvoreny;
   public Bitmap zvacsi;
   public Color farba;
   /// <summary>
   /// Undo snapshot of hmfinalbmp, taken at construction and when a resize drag begins.
   /// </summary>
   public Bitmap spat;
   public Bitmap temp ;                                     
   /// <summary>
   /// pomx and pomy hold the top-left of the hover frame currently drawn in one of the three side
   /// panels, with -1 for none; the panels share them. X and Y hold the canvas size to restore on
   /// undo.
   /// </summary>
   public int menupokus,pomx,pomy,X,Y,vyber_akcie,menim,zapisane_do_hmfinal;
   private readonly grafika grafika;
   /// <summary>
   /// menu, menu2 and menu3 draw straight onto the controls' screen surfaces, so their marks are
   /// not kept when a control repaints. The others draw into bitmaps.
   /// </summary>
   public Graphics zvacseny_temp,menu_paleta,menu_hlavne,menu_farba,menu,menu2,menu3,hmtemp,hmfinal;
   public Bitmap hmfinalbmp ,hmtempbmp ,mh,mp,vf;
   /// <summary>
   /// menim_velkost_pb is 1 only while a resize drag is active. zmenena_velkost is 1 from the end
   /// of a resize until Spat undoes it.
   /// </summary>
   public int menim_velkost_pb,zmenena_velkost;
   public int fill;
   public Pen p;
   /// <summary>
   /// Cleared to null by every load, reset, resize end and undo.
   /// </summary>
   public Point? bod,vzdialenost_od_bodu;
   public PointF[] pom_pole_fill;
   private SaveFileDialog saveFileDialog1;
   private PictureBox pictureBox3;
   private PictureBox pictureBox4;
   private Label label1;
   private Label label2;
   private Label label3;
   private ProgressBar progressBar1;
   private ToolStripMenuItem rotaciaToolStripMenuItem;
   private ToolStripMenuItem skalovanieToolStripMenuItem;
   public SolidBrush farba_stetca_pre_menucko;
   private MenuStrip menuStrip1;
   private ToolStripMenuItem suborToolStripMenuItem;
   private ToolStripMenuItem novyToolStripMenuItem;
   private ToolStripMenuItem ulozToolStripMenuItem;
   private ToolStripMenuItem koniecToolStripMenuItem;
   private ToolStripMenuItem upravToolStripMenuItem;
   private ToolStripMenuItem spatToolStripMenuItem;
   private ToolStripMenuItem vzorkaToolStripMenuItem;
   private ToolStripMenuItem vytvorNovuToolStripMenuItem;
   private ToolStripMenuItem zoSuboruToolStripMenuItem;
   private ToolStripMenuItem pomocToolStripMenuItem;
   private ToolStripMenuItem manualToolStripMenuItem;
   private ToolStripMenuItem infoToolStripMenuItem;
   private PictureBox pictureBox1;
   private OpenFileDialog openFileDialog1;
   private PictureBox pictureBox2;
   private System.ComponentModel.Container components;

		/// <summary>
		/// InitializeComponent must run before the canvas and panel sizes are read and the dialogs
		/// are configured below.
		/// </summary>
		public Form_main()
		{
			transformator=new main_graphics();
			grafika = new grafika();
			InitializeComponent();
			sirka_utvarov=350;
			vyska_utvarov=350;
			farba = Color.FromArgb(255, 0, 0, 0);
			menim = 0;
			fill = 0;
			otvoreny = -1;
			bod = null;
			menupokus = 0;
			// These Graphics draw on screen, so the hover frames they paint are drawn over the
			// panel images, not into them.
			menu = pictureBox2.CreateGraphics();
			menu2 = pictureBox3.CreateGraphics();
			menu3 = pictureBox4.CreateGraphics();
			farba_stetca_pre_menucko = new SolidBrush(Color.Black);
			p = new Pen(Color.Black);
			// mh backs the 2x3 tool grid. The 2000x1000 overlay is larger than the initial
			// 1050x600 canvas, so it still covers an enlarged canvas.
			mh = new Bitmap(408, 400, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			mp = new Bitmap(pictureBox3.Width, pictureBox3.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			vf = new Bitmap(pictureBox4.Width, pictureBox4.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			hmtempbmp = new Bitmap(2000, 1000, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			hmtempbmp.MakeTransparent(Color.Transparent);
            mh.MakeTransparent(Color.Transparent);
			mp.MakeTransparent(Color.Transparent);
			vf.MakeTransparent(Color.Transparent);
			
			hmtemp = Graphics.FromImage(hmtempbmp);
			hmtemp.Clear(Color.Transparent);

			// The committed drawing is exactly canvas-sized. It is shown as BackgroundImage so
			// that the overlay, set as Image, appears on top.
			hmfinalbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
			// The extra 700 is twice the 350 margin, matching the size later computed from
			// sirka_utvarov and vyska_utvarov.
			temp = new Bitmap(pictureBox1.Width+700, pictureBox1.Height+700, System.Drawing.Imaging.PixelFormat.Format32bppRgb);   
			temp.MakeTransparent(Color.Transparent);
			zvacseny_temp = Graphics.FromImage(temp);
			zvacseny_temp.Clear(Color.Transparent);
			hmfinal = Graphics.FromImage(hmfinalbmp);
			hmfinal.Clear(Color.White);
			menu_paleta = Graphics.FromImage(mp);
			menu_paleta.Clear(Color.Transparent);
			menu_farba = Graphics.FromImage(vf);
			menu_farba.Clear(Color.Transparent);
			menu_hlavne = Graphics.FromImage(mh);
			menu_hlavne.Clear(Color.Transparent);
			menim_velkost_pb = -1;
			zmenena_velkost = 0;
			openFileDialog1.Title = "Nacitaj vzorku";
			openFileDialog1.Filter = "Binary Files(*.bin)|*.bin";
			saveFileDialog1.Title = "Uloz vzorku";
			saveFileDialog1.Filter = "Image Files(*.bmp)|*.bmp";
			// Width-1 and Height-1 keep the right and bottom frame edges inside the bitmap's
			// visible area.
			hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
			pictureBox1.Image = hmtempbmp;
			pictureBox1.BackgroundImage = hmfinalbmp;
			pictureBox4.Image = vf;
			pomx = -1;
			pomy = -1;
			vyber_akcie = 0;
			// The first undo snapshot is the blank white canvas.
			spat = new Bitmap(hmfinalbmp);
			X = pictureBox1.Width;
			Y = pictureBox1.Height;
			progressBar1.Step = 1;
		}

		 /// <summary>
		 /// Releases the components container if one is set; only Dispose(true) calls it.
		 /// </summary>
		 void DisposeComponents()
		{
			 if (components != null)
			 { components.Dispose(); }
		}	
		/// <summary>
		/// Designer layout: it builds the menu tree, places the canvas (minimum 350x350) and the
		/// three side panels, and wires every mouse and menu handler in this class.
		/// </summary>
		private void InitializeComponent()
		{ 
			System.ComponentModel.ComponentResourceManager resources = new System.ComponentModel.ComponentResourceManager(typeof(Form_main));
			this.menuStrip1 = new System.Windows.Forms.MenuStrip();
			this.suborToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.novyToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.ulozToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.koniecToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.upravToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.spatToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.rotaciaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.skalovanieToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vzorkaToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.vytvorNovuToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.zoSuboruToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pomocToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.manualToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.infoToolStripMenuItem = new System.Windows.Forms.ToolStripMenuItem();
			this.pictureBox1 = new System.Windows.Forms.PictureBox();
			this.openFileDialog1 = new System.Windows.Forms.OpenFileDialog();
			this.pictureBox2 = new System.Windows.Forms.PictureBox();
			this.saveFileDialog1 = new System.Windows.Forms.SaveFileDialog();
			this.pictureBox3 = new System.Windows.Forms.PictureBox();
			this.pictureBox4 = new System.Windows.Forms.PictureBox();
			this.label1 = new System.Windows.Forms.Label();
			this.label2 = new System.Windows.Forms.Label();
			this.label3 = new System.Windows.Forms.Label();
			this.progressBar1 = new System.Windows.Forms.ProgressBar();
			this.menuStrip1.SuspendLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).BeginInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).BeginInit();
			this.SuspendLayout();
			// 
			// menuStrip1
			// 
			this.menuStrip1.BackColor = System.Drawing.Color.Transparent;
			this.menuStrip1.Items.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.suborToolStripMenuItem,
            this.upravToolStripMenuItem,
            this.vzorkaToolStripMenuItem,
            this.pomocToolStripMenuItem});
			this.menuStrip1.Location = new System.Drawing.Point(0, 0);
			this.menuStrip1.Name = "menuStrip1";
			this.menuStrip1.Size = new System.Drawing.Size(1262, 24);
			this.menuStrip1.TabIndex = 0;
			this.menuStrip1.Text = "menuStrip1";
			// 
			// suborToolStripMenuItem
			// 
			this.suborToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.novyToolStripMenuItem,
            this.ulozToolStripMenuItem,
            this.koniecToolStripMenuItem});
			this.suborToolStripMenuItem.Name = "suborToolStripMenuItem";
			this.suborToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.suborToolStripMenuItem.Text = "Subor";
			// 
			// novyToolStripMenuItem
			// 
			this.novyToolStripMenuItem.Name = "novyToolStripMenuItem";
			this.novyToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
			this.novyToolStripMenuItem.Text = "Novy";
			this.novyToolStripMenuItem.Click += new System.EventHandler(this.novyToolStripMenuItem_Click);
			// 
			// ulozToolStripMenuItem
			// 
			this.ulozToolStripMenuItem.Name = "ulozToolStripMenuItem";
			this.ulozToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
			this.ulozToolStripMenuItem.Text = "Uloz";
			this.ulozToolStripMenuItem.Click += new System.EventHandler(this.ulozToolStripMenuItem_Click);
			// 
			// koniecToolStripMenuItem
			// 
			this.koniecToolStripMenuItem.Name = "koniecToolStripMenuItem";
			this.koniecToolStripMenuItem.Size = new System.Drawing.Size(110, 22);
			this.koniecToolStripMenuItem.Text = "Koniec";
			this.koniecToolStripMenuItem.Click += new System.EventHandler(this.koniecToolStripMenuItem_Click);
			// 
			// upravToolStripMenuItem
			// 
			this.upravToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.spatToolStripMenuItem,
            this.rotaciaToolStripMenuItem,
            this.skalovanieToolStripMenuItem});
			this.upravToolStripMenuItem.Name = "upravToolStripMenuItem";
			this.upravToolStripMenuItem.Size = new System.Drawing.Size(50, 20);
			this.upravToolStripMenuItem.Text = "Uprav";
			// 
			// spatToolStripMenuItem
			// 
			this.spatToolStripMenuItem.Name = "spatToolStripMenuItem";
			this.spatToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.spatToolStripMenuItem.Text = "Spat";
			this.spatToolStripMenuItem.Click += new System.EventHandler(this.spatToolStripMenuItem_Click);
			// 
			// rotaciaToolStripMenuItem
			// 
			this.rotaciaToolStripMenuItem.Name = "rotaciaToolStripMenuItem";
			this.rotaciaToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.rotaciaToolStripMenuItem.Text = "Rotacia";
			this.rotaciaToolStripMenuItem.Click += new System.EventHandler(this.rotaciaToolStripMenuItem_Click);
			// 
			// skalovanieToolStripMenuItem
			// 
			this.skalovanieToolStripMenuItem.Name = "skalovanieToolStripMenuItem";
			this.skalovanieToolStripMenuItem.Size = new System.Drawing.Size(130, 22);
			this.skalovanieToolStripMenuItem.Text = "Skalovanie";
			this.skalovanieToolStripMenuItem.Click += new System.EventHandler(this.skalovanieToolStripMenuItem_Click);
			// 
			// vzorkaToolStripMenuItem
			// 
			this.vzorkaToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.vytvorNovuToolStripMenuItem,
            this.zoSuboruToolStripMenuItem});
			this.vzorkaToolStripMenuItem.Name = "vzorkaToolStripMenuItem";
			this.vzorkaToolStripMenuItem.Size = new System.Drawing.Size(54, 20);
			this.vzorkaToolStripMenuItem.Text = "Vzorka";
			// 
			// vytvorNovuToolStripMenuItem
			// 
			this.vytvorNovuToolStripMenuItem.Name = "vytvorNovuToolStripMenuItem";
			this.vytvorNovuToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.vytvorNovuToolStripMenuItem.Text = "Vytvor novu";
			this.vytvorNovuToolStripMenuItem.Click += new System.EventHandler(this.vytvorNovuToolStripMenuItem_Click);
			// 
			// zoSuboruToolStripMenuItem
			// 
			this.zoSuboruToolStripMenuItem.Name = "zoSuboruToolStripMenuItem";
			this.zoSuboruToolStripMenuItem.Size = new System.Drawing.Size(138, 22);
			this.zoSuboruToolStripMenuItem.Text = "Zo suboru";
			this.zoSuboruToolStripMenuItem.Click += new System.EventHandler(this.zoSuboruToolStripMenuItem_Click);
			// 
			// pomocToolStripMenuItem
			// 
			this.pomocToolStripMenuItem.DropDownItems.AddRange(new System.Windows.Forms.ToolStripItem[] {
            this.manualToolStripMenuItem,
            this.infoToolStripMenuItem});
			this.pomocToolStripMenuItem.Name = "pomocToolStripMenuItem";
			this.pomocToolStripMenuItem.Size = new System.Drawing.Size(57, 20);
			this.pomocToolStripMenuItem.Text = "Pomoc";
			// 
			// manualToolStripMenuItem
			// 
			this.manualToolStripMenuItem.Name = "manualToolStripMenuItem";
			this.manualToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.manualToolStripMenuItem.Text = "Manual";
			// 
			// infoToolStripMenuItem
			// 
			this.infoToolStripMenuItem.Name = "infoToolStripMenuItem";
			this.infoToolStripMenuItem.Size = new System.Drawing.Size(114, 22);
			this.infoToolStripMenuItem.Text = "Info";
			this.infoToolStripMenuItem.Click += new System.EventHandler(this.infoToolStripMenuItem_Click);
			// 
			// pictureBox1
			// 
			this.pictureBox1.BackColor = System.Drawing.Color.White;
			this.pictureBox1.Location = new System.Drawing.Point(186, 58);
			this.pictureBox1.MinimumSize = new System.Drawing.Size(350, 350);
			this.pictureBox1.Name = "pictureBox1";
			this.pictureBox1.Size = new System.Drawing.Size(1050, 600);
			this.pictureBox1.TabIndex = 1;
			this.pictureBox1.TabStop = false;
			this.pictureBox1.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseClick);
			this.pictureBox1.MouseDown += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseDown);
			this.pictureBox1.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseMove);
			this.pictureBox1.MouseUp += new System.Windows.Forms.MouseEventHandler(this.pictureBox1_MouseUp);
			// 
			// openFileDialog1
			// 
			this.openFileDialog1.FileName = "openFileDialog1";
			// 
			// pictureBox2
			// 
			this.pictureBox2.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox2.Location = new System.Drawing.Point(12, 58);
			this.pictureBox2.Name = "pictureBox2";
			this.pictureBox2.Size = new System.Drawing.Size(162, 244);
			this.pictureBox2.TabIndex = 2;
			this.pictureBox2.TabStop = false;
			this.pictureBox2.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseClick);
			this.pictureBox2.MouseLeave += new System.EventHandler(this.pictureBox2_MouseLeave);
			this.pictureBox2.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox2_MouseMove);
			// 
			// pictureBox3
			// 
			this.pictureBox3.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox3.Location = new System.Drawing.Point(132, 341);
			this.pictureBox3.Name = "pictureBox3";
			this.pictureBox3.Size = new System.Drawing.Size(42, 218);
			this.pictureBox3.TabIndex = 3;
			this.pictureBox3.TabStop = false;
			this.pictureBox3.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseClick);
			this.pictureBox3.MouseLeave += new System.EventHandler(this.pictureBox3_MouseLeave);
			this.pictureBox3.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox3_MouseMove);
			// 
			// pictureBox4
			// 
			this.pictureBox4.BackColor = System.Drawing.Color.Transparent;
			this.pictureBox4.Location = new System.Drawing.Point(132, 565);
			this.pictureBox4.Name = "pictureBox4";
			this.pictureBox4.Size = new System.Drawing.Size(42, 42);
			this.pictureBox4.TabIndex = 4;
			this.pictureBox4.TabStop = false;
			this.pictureBox4.MouseClick += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseClick);
			this.pictureBox4.MouseLeave += new System.EventHandler(this.pictureBox4_MouseLeave);
			this.pictureBox4.MouseMove += new System.Windows.Forms.MouseEventHandler(this.pictureBox4_MouseMove);
			// 
			// label1
			// 
			this.label1.AutoSize = true;
			this.label1.BackColor = System.Drawing.Color.Transparent;
			this.label1.ForeColor = System.Drawing.SystemColors.AppWorkspace;
			this.label1.Location = new System.Drawing.Point(137, 325);
			this.label1.Name = "label1";
			this.label1.Size = new System.Drawing.Size(33, 13);
			this.label1.TabIndex = 5;
			this.label1.Text = "Farby";
			// 
			// label2
			// 
			this.label2.AutoSize = true;
			this.label2.BackColor = System.Drawing.Color.Transparent;
			this.label2.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label2.Location = new System.Drawing.Point(59, 42);
			this.label2.Name = "label2";
			this.label2.Size = new System.Drawing.Size(74, 13);
			this.label2.TabIndex = 6;
			this.label2.Text = "Transformacie";
			// 
			// label3
			// 
			this.label3.AutoSize = true;
			this.label3.BackColor = System.Drawing.Color.Transparent;
			this.label3.ForeColor = System.Drawing.SystemColors.ControlText;
			this.label3.Location = new System.Drawing.Point(122, 610);
			this.label3.Name = "label3";
			this.label3.Size = new System.Drawing.Size(64, 13);
			this.label3.TabIndex = 7;
			this.label3.Text = "VYPLN MA!";
			// 
			// progressBar1
			// 
			this.progressBar1.Location = new System.Drawing.Point(186, 42);
			this.progressBar1.Name = "progressBar1";
			this.progressBar1.Size = new System.Drawing.Size(93, 13);
			this.progressBar1.TabIndex = 8;
			// 
			// Form_main
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(6F, 13F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Font;
			this.BackgroundImage = ((System.Drawing.Image)(resources.GetObject("$this.BackgroundImage")));
			this.BackgroundImageLayout = System.Windows.Forms.ImageLayout.Stretch;
			this.ClientSize = new System.Drawing.Size(1262, 720);
			this.Controls.Add(this.progressBar1);
			this.Controls.Add(this.label3);
			this.Controls.Add(this.label2);
			this.Controls.Add(this.label1);
			this.Controls.Add(this.pictureBox4);
			this.Controls.Add(this.pictureBox3);
			this.Controls.Add(this.menuStrip1);
			this.Controls.Add(this.pictureBox1);
			this.Controls.Add(this.pictureBox2);
			this.Icon = ((System.Drawing.Icon)(resources.GetObject("$this.Icon")));
			this.MainMenuStrip = this.menuStrip1;
			this.MinimumSize = new System.Drawing.Size(1278, 758);
			this.Name = "Form_main";
			this.Text = "PG Malovanie";
			this.WindowState = System.Windows.Forms.FormWindowState.Maximized;
			this.Paint += new System.Windows.Forms.PaintEventHandler(this.Form_main_Paint);
			this.MouseDown += new System.Windows.Forms.MouseEventHandler(this.Form_main_MouseDown);
			this.MouseMove += new System.Windows.Forms.MouseEventHandler(this.Form_main_MouseMove);
			this.MouseUp += new System.Windows.Forms.MouseEventHandler(this.Form_main_MouseUp);
			this.menuStrip1.ResumeLayout(false);
			this.menuStrip1.PerformLayout();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox2)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox3)).EndInit();
			((System.ComponentModel.ISupportInitialize)(this.pictureBox4)).EndInit();
			this.ResumeLayout(false);
			this.PerformLayout();
		}

  /// <summary>
  /// Opens Form1 modally, which blocks this window until it closes, then releases it.
  /// </summary>
  void vytvorNovuToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   Form1 pom=null;
   pom = new Form1();
   pom.ShowDialog();   
   pom.Dispose();
  }

  void koniecToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   Close();
  }

  /// <summary>
  /// The form receives MouseDown only over its own area, not over child controls, so only the part
  /// of the grip outside the canvas reacts. For example, with the canvas at (186,58) and size
  /// 1050x600 the corner is (1236,658); a click at (1242,666) gives 36+64=100, which counts as a
  /// hit.
  /// </summary>
  void Form_main_MouseDown(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   // The resize grip is a 10-pixel radius circle around the canvas's bottom-right corner, taken
   // from the canvas's left and top offsets on the form; the test compares squared distance with
   // 100 to avoid a square root.
   if((e.X-pictureBox1.Width-pictureBox1.Left)*(e.X-pictureBox1.Width-pictureBox1.Left)+(e.Y-pictureBox1.Height-pictureBox1.Top)*(e.Y-pictureBox1.Height-pictureBox1.Top)<=100)
   {
    // The old size and a snapshot are recorded before any change, and the shapes return to their
    // loaded state, so Spat can restore all of it.
    menim_velkost_pb=1;
    X=pictureBox1.Width;
    Y=pictureBox1.Height;   
    spat=new Bitmap(hmfinalbmp);
    if (save_open_image != null)
    {
     open_image=save_open_image.kopiruj_pole(save_open_image);
		   transformator.nacitaj(open_image);   
    }
   }
  }

  /// <summary>
  /// While a drag is active and the left button is held, the canvas size follows the pointer. For
  /// example, a pointer at (1300,700) with the canvas at (186,58) gives 1114x642. The old content
  /// is copied to the new bitmap's top-left, so shrinking crops and growing adds white area.
  /// </summary>
  void Form_main_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (menim_velkost_pb == 1) 
   {
		  if (e.Button == MouseButtons.Left) 
    {    
     pictureBox1.Width = e.X-pictureBox1.Left;
     pictureBox1.Height = e.Y-pictureBox1.Top;   
     // The scratch bitmap is the canvas plus a 350-pixel margin on every side, so a shape of up to
     // 350 by 350 can be drawn partly off-canvas without leaving the bitmap. What this move replaces
     // is released here, so a long drag does not pile up bitmaps and Graphics.
     zvacseny_temp.Dispose();
     temp.Dispose();
     temp = new Bitmap((int)(pictureBox1.Width + 2 * sirka_utvarov), (int)(pictureBox1.Height + 2 * vyska_utvarov), System.Drawing.Imaging.PixelFormat.Format32bppRgb);
     temp.MakeTransparent(Color.Transparent);
     zvacseny_temp = Graphics.FromImage(temp);
			  zvacseny_temp.Clear(Color.Transparent);     
     // The old drawing is copied before hmfinalbmp is released; without this copy the content
     // would be lost.
     zvacsi=new Bitmap(hmfinalbmp);
     hmfinal.Dispose();
     hmfinalbmp.Dispose();
     hmfinalbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
     pictureBox1.BackgroundImage = hmfinalbmp;
     hmfinal = Graphics.FromImage(hmfinalbmp);
     hmfinal.Clear(Color.White); 
     hmtemp.Clear(Color.Transparent);
     hmfinal.DrawImage(zvacsi, 0, 0, zvacsi.Width, zvacsi.Height); 
     zvacsi.Dispose();
	    hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
     pictureBox1.Refresh();     
    }
   }
  }

  /// <summary>
  /// Loads a shape array from the chosen .bin file; FileMode.Open throws if the file is gone. The
  /// loaded array is copied to save_open_image as the restore point. Then the tool selection,
  /// overlay and scratch bitmap are reset, with the scratch bitmap sized to the canvas plus the 350
  /// margins.
  /// </summary>
  void zoSuboruToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   FileStream pom=null;
   
   if (openFileDialog1.ShowDialog() == DialogResult.OK) 
   {
    pom = new FileStream(openFileDialog1.FileName, System.IO.FileMode.Open);       
    open_image=new pole_utvarov();
    save_open_image=new pole_utvarov();
    // The stream is closed before the rest of the setup, even if nacitaj_pole throws.
    try
    {
     open_image.nacitaj_pole(pom);
    }
    finally
    {
     pom.Close();
    }
    save_open_image=open_image.kopiruj_pole(open_image);    
    otvoreny = 1;
    transformator.nacitaj(open_image);      
    bod = null;    
    menim = 0;
    vyber_akcie = 0;
    hmtemp.Clear(Color.Transparent);
    hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width-1, pictureBox1.Height-1);
    pictureBox1.Refresh();
    sirka_utvarov=350;
    vyska_utvarov=350; 
	   temp = new Bitmap((int)(pictureBox1.Width + 2 * sirka_utvarov), (int)(pictureBox1.Height + 2 * vyska_utvarov), System.Drawing.Imaging.PixelFormat.Format32bppRgb);
    temp.MakeTransparent(Color.Transparent);
    zvacseny_temp = Graphics.FromImage(temp);
			 zvacseny_temp.Clear(Color.Transparent);
   }
  }

  /// <summary>
  /// Builds the side panels only on the first Paint, when menupokus goes from 0 to 1. The icons
  /// load from resources/ relative to the current directory, and Image.FromFile throws if one is
  /// missing.
  /// </summary>
  void Form_main_Paint(object sender, System.Windows.Forms.PaintEventArgs e)
  {
   Image h1 = null, h2 = null, r1 = null, r2 = null,r3=null;    
   int i, j ,k,l,m,n;
   if (menupokus == 0)
   {
    menupokus++;    
    farba_stetca_pre_menucko.Color=Color.Black;
    menu_farba.FillRectangle(farba_stetca_pre_menucko, 1, 1, 40, 40);
    menu_farba.DrawRectangle(p, 0, 0, 41, 41);
    pictureBox4.Refresh();

    h1 = Image.FromFile("resources/lupai.jpg");
    h2 = Image.FromFile("resources/lupao.jpg");
    r1 = Image.FromFile("resources/rotacial.jpg");
    r2 = Image.FromFile("resources/rotaciap.jpg");
    r3 = Image.FromFile("resources/rotaciah.jpg");
    Image r4 = Image.FromFile("resources/rotaciav.jpg");

    // Six 80-pixel black cells on an 82-pixel pitch; the cell at j=1, i=2 sits at (82,164). Each
    // 78-pixel icon is inset by 1, leaving a black border.
    for (i = 0; i < 3; i++)
     for (j = 0; j < 2; j++)
      menu_hlavne.FillRectangle(farba_stetca_pre_menucko, j * 82, i * 82, 80, 80);     
    menu_hlavne.DrawImage(h1, 1, 1, 78, 78);
    menu_hlavne.DrawImage(h2, 83, 1, 78, 78);
    menu_hlavne.DrawImage(r1, 1, 83, 78, 78);
    menu_hlavne.DrawImage(r2, 83, 83, 78, 78);
    menu_hlavne.DrawImage(r3, 1, 165, 78, 78);
    menu_hlavne.DrawImage(r4, 83, 165, 78, 78);    
    // Drawn once into the grid, the icons are released, which also unlocks their files.
    h1.Dispose(); h2.Dispose(); r1.Dispose(); r2.Dispose(); r3.Dispose(); r4.Dispose();
    pictureBox2.Image = mh;
    // Each palette cell is a 20-pixel black square with an 18-pixel white inner square and a
    // 16-pixel colour swatch at offset 2. For example, row 3 of the right column has its swatch at
    // (24,68). The swatch colours must stay in the same order as the switch in
    // pictureBox3_MouseClick.
    for (k=0;k<10;k++)
     for (l=0;l<2;l++)
      menu_paleta.FillRectangle(farba_stetca_pre_menucko, l*22, k*22, 20, 20);
    farba_stetca_pre_menucko.Color=Color.White;
    for (m=0;m<10;m++)
     for (n=0;n<2;n++)
      menu_paleta.FillRectangle(farba_stetca_pre_menucko, n * 22 + 1, m * 22 + 1, 18, 18);
    farba_stetca_pre_menucko.Color=Color.FromArgb(0, 0, 0);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 2, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(128, 128, 128);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 24, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(128, 0, 0);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 46, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(255, 0, 0);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 68, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(255, 128, 64);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 90, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(255, 255, 0);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 112, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(0, 255, 0);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 134, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(0, 128, 255);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 156, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(0, 0, 255);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 178, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(128, 0, 128);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 2, 200, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(255, 255, 255);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 2, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(192, 192, 192);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 24, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(128, 64, 0);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 46, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(255, 128, 255);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 68, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(255, 192, 64);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 90, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(255, 255, 128);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 112, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(128, 255, 128);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 134, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(128, 255, 255);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 156, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(0, 128, 192);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 178, 16, 16);
    farba_stetca_pre_menucko.Color=Color.FromArgb(128, 128, 192);
    menu_paleta.FillRectangle(farba_stetca_pre_menucko, 24, 200, 16, 16);
    pictureBox3.Image = mp;    
   }
  }

  /// <summary>
  /// Only the background bitmap is written, so the overlay frame is not in the saved BMP. The
  /// finally block closes the stream even if Save throws.
  /// </summary>
  void ulozToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
    FileStream pom=null;
    if (pictureBox1.BackgroundImage == null)
    { }
    else
    {
	if (saveFileDialog1.ShowDialog() == DialogResult.OK && saveFileDialog1.FileName != "")
	{ 
	 pom = (FileStream)saveFileDialog1.OpenFile();       
	 try
	 {
	  pictureBox1.BackgroundImage.Save(pom, System.Drawing.Imaging.ImageFormat.Bmp); 
	 }
	 finally
	 {
	  pom.Close();
	 }
	}
    }
  }

  /// <summary>
  /// Erases the previous hover frame by redrawing it in black, then frames the cell under the
  /// pointer in orange, snapped to the 82-pixel grid. For example, (100,170) gives (82,164). The
  /// pen is shared with the canvas frame drawing, so it is set back to black.
  /// </summary>
  void pictureBox2_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
  {   
   if (pomx > -1)
   {
    p.Color=Color.FromArgb(0, 0, 0);
    menu.DrawRectangle(p, pomx, pomy, 79, 79);
   }   
   p.Color=Color.FromArgb(255, 128, 64);
   menu.DrawRectangle(p, e.X / 82 * 82, e.Y / 82 * 82, 79, 79);
   pomx = e.X / 82 * 82;
   pomy = e.Y / 82 * 82;
   p.Color=Color.Black;   
  }

  /// <summary>
  /// Redraws the last frame in black and clears the hover position.
  /// </summary>
  void pictureBox2_MouseLeave(object sender, System.EventArgs e)
  {
   p.Color=Color.FromArgb(0, 0, 0);
   menu.DrawRectangle(p, pomx, pomy, 79, 79);
   pomx =  - 1; 
   pomy =  - 1;
  }

  /// <summary>
  /// Undo has two cases. After a resize, it restores the size saved in X and Y and draws the
  /// snapshot at its own size. Otherwise it redraws the snapshot, stretched to the canvas size,
  /// only when zapisane_do_hmfinal is 1, then resets the scratch bitmap, shapes, margins and flags.
  /// </summary>
  void spatToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   if (zmenena_velkost == 1)
   {
    pictureBox1.Width = X;
    pictureBox1.Height = Y;
    zvacsi=new Bitmap(hmfinalbmp);
    hmfinalbmp = new Bitmap(pictureBox1.Width, pictureBox1.Height, System.Drawing.Imaging.PixelFormat.Format32bppRgb);
    pictureBox1.BackgroundImage = hmfinalbmp;
    hmfinal = Graphics.FromImage(hmfinalbmp);
    hmfinal.Clear(Color.White);

    hmtemp.Clear(Color.Transparent);
    hmfinal.DrawImage(spat, 0, 0, spat.Width, spat.Height); 
	   hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
    pictureBox1.Refresh();
    zmenena_velkost = 0;
   }
   else
   {
    if(zapisane_do_hmfinal==1)
     hmfinal.DrawImage(spat, 0, 0, pictureBox1.Width, pictureBox1.Height);
    temp = new Bitmap(pictureBox1.Width+700, pictureBox1.Height+700, System.Drawing.Imaging.PixelFormat.Format32bppRgb);       
    temp.MakeTransparent(Color.Transparent);
    zvacseny_temp = Graphics.FromImage(temp);
			 zvacseny_temp.Clear(Color.Transparent);
    hmtemp.Clear(Color.Transparent);
	   hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
       
    if (save_open_image != null)
    {
     open_image=save_open_image.kopiruj_pole(save_open_image);
		   transformator.nacitaj(open_image);
    }
    menim=0;  
    bod = null;
    vyska_utvarov=350;
    sirka_utvarov=350;
    pictureBox1.Refresh();
    zapisane_do_hmfinal=-1;
   }
  }

  /// <summary>
  /// Resets the drawing state: colour back to black, a blank white canvas, a fresh scratch bitmap
  /// and cleared tool, shape and resize flags.
  /// </summary>
  void novyToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   temp = new Bitmap(pictureBox1.Width+700, pictureBox1.Height+700, System.Drawing.Imaging.PixelFormat.Format32bppRgb);       
   temp.MakeTransparent(Color.Transparent);
   zvacseny_temp = Graphics.FromImage(temp);
			zvacseny_temp.Clear(Color.Transparent);
   zapisane_do_hmfinal=-1;
   zmenena_velkost = 0;
   farba = Color.FromArgb(0, 0, 0);    
   farba_stetca_pre_menucko.Color=farba;
   menu_farba.FillRectangle(farba_stetca_pre_menucko, 1, 1, 40, 40);
   pictureBox4.Refresh();
   menim = 0; 
   bod = null;   
   vyber_akcie = 0;
   open_image=null;
   sirka_utvarov=350;
   vyska_utvarov=350;
   otvoreny=-1; 
   hmtemp.Clear(Color.Transparent);
	  hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
   hmfinal.Clear(Color.White); 
   pictureBox1.Refresh();
  }

  /// <summary>
  /// Shows Form_info modally and releases it after it closes.
  /// </summary>
  void infoToolStripMenuItem_Click(object sender, System.EventArgs e)
  {
   Form_info pom=null;
   pom = new Form_info();
   pom.ShowDialog();
   pom.Dispose();
   
  }

  /// <summary>
  /// Ends a resize drag and sets zmenena_velkost, which makes the next Spat undo the size change.
  /// </summary>
  void Form_main_MouseUp(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (menim_velkost_pb == 1)
   {
    menim_velkost_pb = -1;
    zmenena_velkost = 1;
    bod=null;   
    menim = 0;
   }
  }

  /// <summary>
  /// The column comes from e.X/22 (0 for the left column, any other value for the right) and the
  /// row from e.Y/22. For example, a click at (30,50) picks the right column, row 2, which is brown
  /// (128,64,0). Rows beyond 9 match no case and leave farba unchanged. The chosen colour is then
  /// repainted into the swatch.
  /// </summary>
  void pictureBox3_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   if (e.X / 22 == 0)
   {
    switch (e.Y / 22)
    {
     case 0: farba = Color.FromArgb(255, 0, 0, 0); break;
     case 1: farba = Color.FromArgb(255, 128, 128, 128); break;
     case 2: farba = Color.FromArgb(255, 128, 0, 0); break;
     case 3: farba = Color.FromArgb(255, 255, 0, 0); break;
     case 4: farba = Color.FromArgb(255, 255, 128, 64); break;
     case 5: farba = Color.FromArgb(255, 255, 255, 0); break;
     case 6: farba = Color.FromArgb(255, 0, 255, 0); break;
     case 7: farba = Color.FromArgb(255, 0, 128, 255); break;
     case 8: farba = Color.FromArgb(255, 0, 0, 255); break;
     case 9: farba = Color.FromArgb(255, 128, 0, 128); break;
    }
   }
   else
   {
    switch (e.Y / 22)
    {
     case 0: farba = Color.FromArgb(255, 255, 255, 255); break;
     case 1: farba = Color.FromArgb(255, 192, 192, 192); break;
     case 2: farba = Color.FromArgb(255, 128, 64, 0); break;
     case 3: farba = Color.FromArgb(255, 255, 128, 255); break;
     case 4: farba = Color.FromArgb(255, 255, 192, 64); break;
     case 5: farba = Color.FromArgb(255, 255, 255, 128); break;
     case 6: farba = Color.FromArgb(255, 128, 255, 128); break;
     case 7: farba = Color.FromArgb(255, 128, 255, 255); break;
     case 8: farba = Color.FromArgb(255, 0, 128, 192); break;
     case 9: farba = Color.FromArgb(255, 128, 128, 192); break;
    }
   }
   farba_stetca_pre_menucko.Color=farba;
   menu_farba.FillRectangle(farba_stetca_pre_menucko, 1, 1, 40, 40);
   pictureBox4.Refresh();
  }

  /// <summary>
  /// Same hover logic as the tool grid, on the palette's 22-pixel pitch with a 19-pixel frame.
  /// </summary>
  void pictureBox3_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
  {   
   if (pomx > -1)
   {
    p.Color=Color.FromArgb(0, 0, 0);
    menu2.DrawRectangle(p, pomx, pomy, 19, 19);
   }   
   p.Color=Color.FromArgb(255, 128, 64);
   menu2.DrawRectangle(p, e.X / 22 * 22, e.Y / 22 * 22, 19, 19);
   pomx = e.X / 22 * 22;
   pomy = e.Y / 22 * 22;
  }

  void pictureBox3_MouseLeave(object sender, System.EventArgs e)
  {
   p.Color=Color.FromArgb(0, 0, 0);
   menu2.DrawRectangle(p, pomx, pomy, 19, 19);
   pomx =  - 1; 
   pomy =  - 1;
  }

  /// <summary>
  /// Erases the swatch hover frame in black and clears the hover position.
  /// </summary>
  void pictureBox4_MouseLeave(object sender, System.EventArgs e)
  {
   p.Color=Color.FromArgb(0, 0, 0);
   menu3.DrawRectangle(p, pomx, pomy, 41, 41);
   pomx =  - 1; 
   pomy =  - 1;
  }

  /// <summary>
  /// Selects action 7 and redraws the overlay with only the canvas frame, in black.
  /// </summary>
  void pictureBox4_MouseClick(object sender, System.Windows.Forms.MouseEventArgs e)
  {
   vyber_akcie = 7;
   p.Color=Color.FromArgb(0, 0, 0);   
   hmtemp.Clear(Color.Transparent);
   hmtemp.DrawRectangle(p, 0, 0, pictureBox1.Width - 1, pictureBox1.Height - 1);
   pictureBox1.Refresh();
  }

  /// <summary>
  /// The swatch panel is 42x42, so the snapped frame position is always (0,0).
  /// </summary>
  void pictureBox4_MouseMove(object sender, System.Windows.Forms.MouseEventArgs e)
  {   
   if (pomx > -1)
   {
    p.Color=Color.FromArgb(0, 0, 0);
    menu3.DrawRectangle(p, pomx, pomy, 41, 41);
   }   
   p.Color=Color.FromArgb(255, 128, 64);
   menu3.DrawRectangle(p, e.X / 42 * 42, e.Y / 42 * 42, 41, 41);
   pomx = e.X / 42 * 42;
   pomy = e.Y / 42 * 42;
  }
		/// <summary>
		/// Managed components are released only when disposing. The finally block makes sure
		/// base.Dispose runs even if that release throws.
		/// </summary>
		protected  override void Dispose(bool disposing)
		{
			if(disposing){
				try{
					 DisposeComponents();
				}finally{
					base.Dispose(true);
				}
			}else{
				base.Dispose(false);
			}
		}      
   
	}
}
