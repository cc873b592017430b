using System.Windows.Forms;

namespace Mirovia
{
	//Big navigation button of the main window
	public class MiroviaButton : Button
	{
	}
}
