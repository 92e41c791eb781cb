// Stand-in for the OpenGL view: draws each particle as a square of the point size in pixels, with
// a perspective projection (45 degree field of view, eye at the origin looking down -z; particles
// at z >= 0 are not drawn), onto a Windows Forms surface.
using System;
using System.Drawing;
using System.Windows.Forms;

namespace OpenGL_on_a_Windows_Form {

	internal class OpenGLControl : Control {

		public OpenGLControl() {
			DoubleBuffered = true;
			SetStyle(ControlStyles.Selectable, true);
			BackColor = Color.Black;
		}

		internal unsafe void DrawParticles(Graphics graphics, float* xyz, float* rgb, int count, int pointSize) {
			float focal = (float)(ClientSize.Height / 2.0 / Math.Tan(Math.PI / 8));
			using (SolidBrush brush = new SolidBrush(Color.Black)) {
				for (int i = 0; i < count; i++) {
					float depth = -xyz[3 * i + 2];
					if (depth <= 0f) {
						continue;
					}
					float x = ClientSize.Width / 2f + focal * xyz[3 * i] / depth;
					float y = ClientSize.Height / 2f - focal * xyz[3 * i + 1] / depth;
					brush.Color = Color.FromArgb(Channel(rgb[3 * i]), Channel(rgb[3 * i + 1]), Channel(rgb[3 * i + 2]));
					graphics.FillRectangle(brush, x - pointSize / 2f, y - pointSize / 2f, pointSize, pointSize);
				}
			}
		}

		static int Channel(float value) {
			return (int)(Math.Min(1f, Math.Max(0f, value)) * 255f);
		}
	}
}
