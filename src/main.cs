/*
 * Starts the program by enabling visual styles and running a Logger form until it closes.
 */
using System.Windows.Forms;
using System.Media;
using Microsoft.Office.Interop.Excel;
using Win32;

namespace fae_tool
{
	internal static class Program
	{
		[System.STAThread]
		private static void Main()
		{
			System.Windows.Forms.Application.EnableVisualStyles();
			System.Windows.Forms.Application.Run(new Logger());
		}
	}
}
