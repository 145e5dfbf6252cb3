// Stand-in for the phone's G-sensor and light sensor, a device: each call reads the environment,
// GSENSOR as "x y z" and LIGHTSENSOR as lumens, in the invariant culture; unset reads 0.
using System;
using System.Globalization;

namespace Sensors
{
	public struct GVector
	{
		public double X;
		public double Y;
		public double Z;
	}
	
	public interface IGSensor
	{
		GVector GetGVector();
	}
	
	public interface ILightSensor
	{
		double GetLumens();
	}
	
	public static class GSensorFactory
	{
		public static IGSensor CreateGSensor()
		{
			return new EnvironmentSensor();
		}
	}
	
	public static class LightSensorFactory
	{
		public static ILightSensor CreateLightSensor()
		{
			return new EnvironmentSensor();
		}
	}
	
	internal class EnvironmentSensor : IGSensor, ILightSensor
	{
		private static double[] read(string name, int count)
		{
			double[] values = new double[count];
			string text = Environment.GetEnvironmentVariable(name);
			if (text != null)
			{
				string[] parts = text.Split(new char[] { ' ' }, StringSplitOptions.RemoveEmptyEntries);
				for (int i = 0; i < count; i++)
				{
					values[i] = double.Parse(parts[i], CultureInfo.InvariantCulture);
				}
			}
			return values;
		}
		
		public GVector GetGVector()
		{
			double[] v = read("GSENSOR", 3);
			GVector vector = new GVector();
			vector.X = v[0];
			vector.Y = v[1];
			vector.Z = v[2];
			return vector;
		}
		
		public double GetLumens()
		{
			return read("LIGHTSENSOR", 1)[0];
		}
	}
}
