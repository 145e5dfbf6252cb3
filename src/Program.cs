/*
 * Runs the gravity form as the main window until it closes.
 */
using System;
using System.Windows.Forms;

namespace WMAIOSenzorTest
{
	static class Program
	{
		[MTAThread]
		static void Main()
		{
			Application.Run(new GravityForm());
		}
		
	}
}
