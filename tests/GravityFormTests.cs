/*
 * Tests drive GravityForm through the environment-backed sensors and check the GDI driver's back
 * buffer. start sets GSENSOR and LIGHTSENSOR, shows the form and pumps messages so the 40 ms timer
 * draws frames. frame reaches the buffer through WMAIOBridge.core. Some tests call sprite methods
 * directly between variable changes, since each sensor read rereads the environment.
 */
using System;
using System.Diagnostics;
using System.Drawing;
using System.Windows.Forms;
using WMAIO;
using WMAIO.Graphic.Drivers;
using Xunit;

namespace WMAIOSenzorTest
{
	// Tests set the sensors' environment variables, so they stay in this one class and run one at a time.
	public class GravityFormTests
	{
		private static GravityForm start(string gsensor, string lumens)
		{
			Environment.SetEnvironmentVariable("GSENSOR", gsensor);
			Environment.SetEnvironmentVariable("LIGHTSENSOR", lumens);
			GravityForm form = new GravityForm();
			form.Show();
			pump();
			return form;
		}
		
		private static void pump()
		{
			Stopwatch watch = Stopwatch.StartNew();
			// 300 ms spans several 40 ms ticks, so at least one full frame has been drawn when
			// this returns.
			while (watch.ElapsedMilliseconds < 300)
			{
				Application.DoEvents();
			}
		}
		
		private static Bitmap frame()
		{
			// This is the driver's own Bitmap, so later frames redraw into it in place.
			return ((WMAIODriverGDI)WMAIOBridge.core.Driver).Buffer;
		}
		
		[Fact]
		public void StartDrawsSunBallAndTexts()
		{
			using (GravityForm form = start("0 0 0", "700"))
			{
				Assert.Equal(new Size(320, 240), form.ClientSize);
				Assert.Equal("Exit", form.Menu.MenuItems[0].Text);
				Bitmap buffer = frame();
				Assert.Equal(Color.FromArgb(255, 0, 0), buffer.GetPixel(5, 45));
				Assert.Equal(Color.FromArgb(255, 255, 0), buffer.GetPixel(250, 210));
				Assert.Equal(Color.FromArgb(0, 0, 0), buffer.GetPixel(300, 100));
				bool text = false;
				for (int x = 55; x < 150; x++)
				{
					for (int y = 10; y < 45; y++)
					{
						text |= buffer.GetPixel(x, y).G > 128;
					}
				}
				Assert.True(text);
			}
		}
		
		[Fact]
		public void BallGainsTiltAndBouncesOrStopsAtTheEdge()
		{
			using (start("0 0 0", "0"))
			{
				BallSprite ball = new BallSprite();
				ball.X = 265;
				// move rereads GSENSOR on each call, so setting it here feeds only the next step.
				Environment.SetEnvironmentVariable("GSENSOR", "50 0 0");
				ball.move();
				Assert.Equal(270, ball.X);
				Environment.SetEnvironmentVariable("GSENSOR", "0 0 0");
				ball.move();
				Assert.Equal(266, ball.X);
				
				ball = new BallSprite();
				ball.X = 270;
				Environment.SetEnvironmentVariable("GSENSOR", "10 0 0");
				ball.move();
				Assert.Equal(270, ball.X);
				Environment.SetEnvironmentVariable("GSENSOR", "-2.5 0 0");
				ball.move();
				Assert.Equal(270, ball.X);
			}
		}
		
		[Fact]
		public void SunOpacityFollowsLumensCappedAt700()
		{
			using (start("0 0 0", "350"))
			{
				Color sun = frame().GetPixel(250, 210);
				// At 350 lumens the alpha is 0.5, so yellow over black gives about 127 (255 × 0.5)
				// in red and green. The range allows for rounding.
				Assert.InRange(sun.R, 126, 129);
				Assert.InRange(sun.G, 126, 129);
				SunSprite sprite = new SunSprite();
				sprite.draw();
				Assert.Equal(0.5f, sprite.Alpha);
				Environment.SetEnvironmentVariable("LIGHTSENSOR", "1000");
				sprite.draw();
				Assert.Equal(1f, sprite.Alpha);
			}
		}
		
		[Fact]
		public void ExitClosesTheFormAndStopsDrawing()
		{
			GravityForm form = start("0 0 0", "0");
			Bitmap buffer = frame();
			form.Menu.MenuItems[0].PerformClick();
			Assert.True(form.IsDisposed);
			// Once the form is disposed, the next tick disposes the timer. If drawing went on,
			// Clear would blacken this pixel again.
			buffer.SetPixel(300, 100, Color.Blue);
			pump();
			Assert.Equal(Color.FromArgb(0, 0, 255), buffer.GetPixel(300, 100));
		}
	}
}
