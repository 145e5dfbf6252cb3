/*
 * Draws a sun sprite whose opacity follows the light sensor. Each draw reads the lumens, caps them
 * at _lumenMax, turns the ratio into alpha, draws the sprite and prints the whole-number reading.
 * Its position is set once to the screen centre, move does nothing, and makeSelected always
 * refuses selection.
 */
using WMAIO.Graphic;
using WMAIO.Graphic.Drivers;
using WMAIO.WSystem;
using WMAIO;

namespace WMAIOSenzorTest
{
	internal class SunSprite : WMAIOGraphicObject
	{
		private string _tName = "sun";
		private Sensors.ILightSensor LSensor;
		private double _lumenCurr; 
		private double _lumenMax = 700;
		
		/// <summary>
		/// class which implements graphic object in WMAIOGraphicCore
		/// </summary>
		public SunSprite()
		{		
			this.Visible = true;
			
			this.Width = 100;
			this.Height = 100;
			
			//set position
			this.X = WMAIOBridge.Screen.width/2;
			this.Y = WMAIOBridge.Screen.height/2;

			//load lightsensor
			LSensor = Sensors.LightSensorFactory.CreateLightSensor();
			
			//load texture
			base.loadTexture(_tName,WMAIOSystem.ApplicationDir + "//sun.png",256,256);
			
		}
		
		private float getAlphaFloat(double lumen)
		{
			// Divides by _lumenMax to scale lumens to an alpha. Because draw caps the input, the
			// result is at most 1, and 350 lumens gives 0.5.
			return (float)(lumen/_lumenMax);
		}
		
		
		public override void draw()
		{
			//draw text in screen
			_lumenCurr = LSensor.GetLumens();
			if(_lumenCurr>_lumenMax) _lumenCurr = _lumenMax;
			base.Alpha = getAlphaFloat(_lumenCurr);
			WMAIOBridge.core.Driver.DrawSprite(_tName, this, WMAIOObjectZero.NoDrawingObject);
			
			WMAIOBridge.core.Driver.DrawText("fps","Lumens: "+((int)_lumenCurr), 10.0F, 30.0F);
			
			
		}
		
		public override void move()
		{
		}
		
		public override void moveDrag()
		{
			
		}
		public override bool makeSelected(int x, int y)
		{
			return false;
		}
		
		public override void Dispose()
		{
		}
	}
}
