/*
 * Lets an Action go to a control's Invoke, running it on the control's thread.
 */
using System;
using System.Windows.Forms;

namespace GalraTec.Core.UI
{
	internal static class ControlExtentions
	{
		public static void Invoke(this Control Control, Action Action)
		{
			Control.Invoke(Action);
		}
	}
}
