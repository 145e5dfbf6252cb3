/*
 * Sets up the demo window. It builds a 320x240 GDI driver on the form, gives it to a graphic core,
 * adds the sun and ball sprites, and the Exit menu item closes the form.
 */
using System;
using System.Windows.Forms;
using WMAIO.Graphic.Drivers;
using WMAIO.Graphic;

namespace WMAIOSenzorTest
{
	public class GravityForm : Form
	{
		private MainMenu mainMenu1;
		private MenuItem menuItem1;
		private WMAIOGraphicCore _gc;
		
		protected override void Dispose(bool disposing)
		{
			if (disposing && (components != null))
			{
				components.Dispose();
			}
			base.Dispose(disposing);
		}
		
		public GravityForm()
		{
			InitializeComponent();
			WMAIOGraphicDriver driver = new WMAIODriverGDI(this,WMAIOScreenSetting.Size320x240px);
			_gc = new WMAIOGraphicCore(driver);
			
			_gc.addObject(new SunSprite());
			
			_gc.addObject(new BallSprite());
			
			// Start drawing only after both sprites are added; the sun is added first so it is
			// drawn under the ball.
			_gc.StartDraw();
			
		}
		
		/// <summary>
		/// Both paint overrides are empty, so the form draws nothing itself and leaves its surface
		/// to the driver.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
		}
		
		protected override void OnPaintBackground(PaintEventArgs e)
		{
		}
		
		void menuItem1_Click(object sender, EventArgs e)
		{
			this.Close();
		}
		

		
		private void InitializeComponent()
		{
			this.mainMenu1 = new System.Windows.Forms.MainMenu();
			this.menuItem1 = new System.Windows.Forms.MenuItem();
			this.SuspendLayout();
			// 
			// mainMenu1
			// 
			this.mainMenu1.MenuItems.Add(this.menuItem1);
			// 
			// menuItem1
			// 
			this.menuItem1.Text = "Exit";
			this.menuItem1.Click += new System.EventHandler(this.menuItem1_Click);
			// 
			// GravityForm
			// 
			this.AutoScaleDimensions = new System.Drawing.SizeF(96F, 96F);
			this.AutoScaleMode = System.Windows.Forms.AutoScaleMode.Dpi;
			this.AutoScroll = true;
			this.ClientSize = new System.Drawing.Size(240, 268);
			this.ControlBox = false;
			this.Menu = this.mainMenu1;
			this.Name = "GravityForm";
			this.Text = "Form1";
			this.ResumeLayout(false);
		}
		private System.ComponentModel.IContainer components = null;
	}
}
