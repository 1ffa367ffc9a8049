using System.Windows.Forms;

namespace WELTETIX.SignalAmplifier
{
	/// <summary>
	/// The picture box of the two antenna pictures.
	/// </summary>
	public class MyPictureBox : PictureBox
	{
	}
}
