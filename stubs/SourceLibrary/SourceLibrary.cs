// Stand-in for the SourceLibrary helper library: Shell.OpenFile, ErrorDialog.Show, ContentAlignment, IValidator.
using System;
using System.Diagnostics;
using System.Windows.Forms;

namespace SourceLibrary.Drawing
{
	/// <summary>Same values as System.Drawing.ContentAlignment, so a cast converts.</summary>
	public enum ContentAlignment
	{
		MiddleLeft = 16,
		MiddleCenter = 32,
		MiddleRight = 64
	}
}

namespace SourceLibrary.ComponentModel.Validator
{
	public interface IValidator
	{
		object DefaultValue { get; set; }
	}
}

namespace SourceLibrary.Utility
{
	public sealed class Shell
	{
		private Shell() { }

		/// <summary>Opens the file with the program the desktop associates with it.</summary>
		public static void OpenFile(string p_File)
		{
			ProcessStartInfo psi = new ProcessStartInfo(p_File);
			psi.UseShellExecute = true;
			// Mono's shell execute runs no opener for a plain file: the desktop's is xdg-open
			if (Environment.OSVersion.Platform == PlatformID.Unix) psi = new ProcessStartInfo("xdg-open", "\"" + p_File + "\"");
			Process.Start(psi);
		}
	}
}

namespace SourceLibrary.Windows.Forms
{
	public sealed class ErrorDialog
	{
		private ErrorDialog() { }

		/// <summary>Shows the exception's message, with its type and stack below, in an error box.</summary>
		public static DialogResult Show(IWin32Window p_Owner, Exception p_Exception, string p_Caption)
		{
			string text = p_Exception.Message + Environment.NewLine + Environment.NewLine
				+ p_Exception.GetType().FullName + Environment.NewLine + p_Exception.StackTrace;
			return MessageBox.Show(p_Owner, text, p_Caption, MessageBoxButtons.OK, MessageBoxIcon.Error);
		}
	}
}
