/*
 * Rolls a 50-pixel ball across the screen under the gravity sensor and bounces it off the screen
 * edges. Each move reads the sensor vector, adds it to the speeds and shifts the position. Each
 * edge hit clamps the ball back on screen and hands the matching speed to makeBoing. Draw shows
 * the vector read by the latest move.
 */
using System;
using WMAIO;
using WMAIO.Graphic;
using WMAIO.Graphic.Drivers;
using WMAIO.WSystem;
using WMAIO.Input.Drivers;
using WMAIO.Input;

namespace WMAIOSenzorTest
{
	internal class BallSprite : WMAIOGraphicObject
	{
		private Sensors.GVector v;
		private string _tName = "ball";
		/// <summary>
		/// Fraction of each sensor reading added to the speed on every move.
		/// </summary>
		private double _gravityScale = 0.2;
		private int _ballDiameter= 50;
		
		private double _xSpeed=0;
		private double _ySpeed=0;
		
		Sensors.IGSensor mySensor = Sensors.GSensorFactory.CreateGSensor();
		public BallSprite()
		{
			this.Visible = true;
			this.Alpha = 1f;
			
			this.Width = _ballDiameter;
			this.Height = _ballDiameter;
			
			base.loadTexture(_tName,WMAIOSystem.ApplicationDir + "//ball.png",_ballDiameter,_ballDiameter);
		}
		
		public override void draw()
		{
			//draw object
			WMAIOBridge.core.Driver.DrawSprite(_tName, this, WMAIOObjectZero.X);
			
			WMAIOBridge.core.Driver.DrawText("fps","vector: x"+v.X+" y"+v.Y+" z"+v.Z, 10.0F, 10.0F);
		}
		
		/// <summary>
		/// On a bounce, flips the speed and keeps 40% of it, so 5 becomes -2. A speed of magnitude
		/// 2 or less is set to 0, so small bounces stop and the ball rests at the edge.
		/// </summary>
		private void makeBoing(ref double power)
		{
			if(Math.Abs(power)>2)
			{
				power = power * -0.4;
			}
			else
			{
				power = 0;
			}
		}
		
		
		public override void move()
		{
			//get gsensor vector
			v = mySensor.GetGVector();
			
			// Speed builds up over frames; position moves by its integer part.
			_xSpeed = _xSpeed + ( v.X * _gravityScale);
			_ySpeed = _ySpeed + ( v.Y * _gravityScale);
			
			this.X = this.X + (int)_xSpeed;
			this.Y = this.Y + (int)_ySpeed;
			
			// X is the ball's left edge, so its right side is X plus the diameter. With a 320-wide
			// screen and X at 290, 340 exceeds 320 and X is set to 270.
			if(this.X+_ballDiameter>WMAIOBridge.Screen.width)
			{
				this.X = WMAIOBridge.Screen.width - _ballDiameter;
				makeBoing(ref _xSpeed);
			}
			
			if(this.X<0)
			{
				this.X = 0;
				makeBoing(ref _xSpeed);
			}
			
			if(this.Y+_ballDiameter>WMAIOBridge.Screen.height)
			{
				this.Y = WMAIOBridge.Screen.height-_ballDiameter;
				makeBoing(ref _ySpeed);
			}
			
			if(this.Y<0)
			{
				this.Y = 0;
				makeBoing(ref _ySpeed);
			}
			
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
