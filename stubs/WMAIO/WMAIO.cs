// Replacement for the WMAIO library, written from this program's calls: the bridge, the system
// folder and the input namespaces, which BallSprite names and calls nothing in.
using System;

namespace WMAIO
{
	public struct WMAIOScreen
	{
		public int width;
		public int height;
	}
	
	public static class WMAIOBridge
	{
		/// <summary>
		/// The running graphic core, set when it is made.
		/// </summary>
		public static WMAIO.Graphic.WMAIOGraphicCore core;
		/// <summary>
		/// The screen size, set by the graphic driver.
		/// </summary>
		public static WMAIOScreen Screen;
	}
}

namespace WMAIO.WSystem
{
	public static class WMAIOSystem
	{
		/// <summary>
		/// The running program's folder.
		/// </summary>
		public static string ApplicationDir
		{
			get { return AppDomain.CurrentDomain.BaseDirectory.TrimEnd('/', '\\'); }
		}
	}
}

namespace WMAIO.Input
{
}

namespace WMAIO.Input.Drivers
{
}
