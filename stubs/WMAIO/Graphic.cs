// Replacement for the WMAIO library's graphics, written from this program's calls: the sprite base,
// the core with its frame loop, and the GDI driver drawing through a back buffer onto a form.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Drawing.Imaging;
using System.Windows.Forms;
using WMAIO.Graphic.Drivers;

namespace WMAIO.Graphic
{
	public abstract class WMAIOGraphicObject : IDisposable
	{
		public int X { get; set; }
		public int Y { get; set; }
		public int Width { get; set; }
		public int Height { get; set; }
		public bool Visible { get; set; }
		public float Alpha { get; set; }
		
		protected void loadTexture(string name, string path, int width, int height)
		{
			WMAIOBridge.core.Driver.loadTexture(name, path, width, height);
		}
		
		public abstract void draw();
		public abstract void move();
		public abstract void moveDrag();
		public abstract bool makeSelected(int x, int y);
		public abstract void Dispose();
	}
	
	public class WMAIOGraphicCore
	{
		private List<WMAIOGraphicObject> _objects = new List<WMAIOGraphicObject>();
		private Timer _timer;
		
		public WMAIOGraphicCore(WMAIOGraphicDriver driver)
		{
			Driver = driver;
			WMAIOBridge.core = this;
		}
		
		public WMAIOGraphicDriver Driver { get; private set; }
		
		public void addObject(WMAIOGraphicObject obj)
		{
			_objects.Add(obj);
		}
		
		/// <summary>
		/// Starts drawing about 25 frames a second until the driver's form is closed.
		/// </summary>
		public void StartDraw()
		{
			_timer = new Timer();
			_timer.Interval = 40;
			_timer.Tick += drawFrame;
			_timer.Start();
		}
		
		private void drawFrame(object sender, EventArgs e)
		{
			if (Driver.Closed)
			{
				_timer.Dispose();
				return;
			}
			foreach (WMAIOGraphicObject obj in _objects)
			{
				obj.move();
			}
			Driver.Clear();
			foreach (WMAIOGraphicObject obj in _objects)
			{
				if (obj.Visible)
				{
					obj.draw();
				}
			}
			Driver.Show();
		}
	}
}

namespace WMAIO.Graphic.Drivers
{
	public enum WMAIOScreenSetting
	{
		Size320x240px
	}
	
	public enum WMAIOObjectZero
	{
		X,
		NoDrawingObject
	}
	
	public abstract class WMAIOGraphicDriver
	{
		public abstract bool Closed { get; }
		public abstract void loadTexture(string name, string path, int width, int height);
		public abstract void Clear();
		public abstract void Show();
		public abstract void DrawSprite(string texture, WMAIOGraphicObject obj, WMAIOObjectZero zero);
		public abstract void DrawText(string font, string text, float x, float y);
	}
	
	public class WMAIODriverGDI : WMAIOGraphicDriver
	{
		private Form _form;
		private Graphics _g;
		private Dictionary<string, Bitmap> _textures = new Dictionary<string, Bitmap>();
		internal Bitmap Buffer;
		
		/// <summary>
		/// Size320x240px, the only setting, gives a screen 320 wide and 240 high.
		/// </summary>
		public WMAIODriverGDI(Form form, WMAIOScreenSetting setting)
		{
			_form = form;
			WMAIOBridge.Screen.width = 320;
			WMAIOBridge.Screen.height = 240;
			form.ClientSize = new Size(320, 240);
			Buffer = new Bitmap(320, 240);
			_g = Graphics.FromImage(Buffer);
		}
		
		public override bool Closed
		{
			get { return _form.IsDisposed; }
		}
		
		public override void loadTexture(string name, string path, int width, int height)
		{
			using (Image image = Image.FromFile(path))
			{
				_textures[name] = new Bitmap(image, width, height);
			}
		}
		
		public override void Clear()
		{
			_g.Clear(Color.Black);
		}
		
		public override void Show()
		{
			using (Graphics g = _form.CreateGraphics())
			{
				g.DrawImageUnscaled(Buffer, 0, 0);
			}
		}
		
		/// <summary>
		/// Draws the texture at the object's top-left corner, size and opacity; both zeros draw alike.
		/// </summary>
		public override void DrawSprite(string texture, WMAIOGraphicObject obj, WMAIOObjectZero zero)
		{
			Bitmap image = _textures[texture];
			ColorMatrix matrix = new ColorMatrix();
			matrix.Matrix33 = obj.Alpha;
			using (ImageAttributes attributes = new ImageAttributes())
			{
				attributes.SetColorMatrix(matrix);
				_g.DrawImage(image, new Rectangle(obj.X, obj.Y, obj.Width, obj.Height), 0, 0, image.Width, image.Height, GraphicsUnit.Pixel, attributes);
			}
		}
		
		/// <summary>
		/// Draws light text in the default font; the font name picks nothing.
		/// </summary>
		public override void DrawText(string font, string text, float x, float y)
		{
			_g.DrawString(text, SystemFonts.DefaultFont, Brushes.White, x, y);
		}
	}
}
