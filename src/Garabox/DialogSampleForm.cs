namespace Garabox
{
	/// <summary>
	/// A dialog window that MainForm keeps a field for.
	/// </summary>
	public class DialogSampleForm : System.Windows.Forms.Form
	{
	}
}
