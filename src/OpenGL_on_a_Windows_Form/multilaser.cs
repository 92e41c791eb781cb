using System.Windows.Forms;

namespace OpenGL_on_a_Windows_Form {

	public class Form2 : Form {

		public Form2() {
			Text = "multilaser";
		}
	}
}
