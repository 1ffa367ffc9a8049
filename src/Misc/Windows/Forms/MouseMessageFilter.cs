using System.Drawing;
using System.Windows.Forms;

namespace WELTETIX.Misc.Windows.Forms
{
	/// <summary>
	/// Lets the user move a form by pressing the left button on it and dragging. It only watches
	/// the messages and never swallows one.
	/// </summary>
	public class MouseMessageFilter : IMessageFilter
	{
		#region Constants

		private const int WM_MOUSEMOVE = 0x200;
		private const int WM_LBUTTONDOWN = 0x201;
		private const int WM_LBUTTONUP = 0x202;

		/// <summary>
		/// How near the edge of the client area a drag resizes the form.
		/// </summary>
		private const int c_ResizeBorder = 4;

		#endregion

		#region Fields

		private Form m_Form;

		private bool m_Dragging;
		private bool m_Resizing;
		private Point m_DragStart;
		private Rectangle m_StartBounds;

		#endregion

		#region Constructor

		public MouseMessageFilter(Form form)
		{
			this.m_Form = form;
		}

		#endregion

		#region Properties

		/// <summary>
		/// Whether a drag that starts near the edge of the client area resizes the form.
		/// </summary>
		public bool ClientAreaResizing { get; set; }

		/// <summary>
		/// Whether mouse messages of the form's child controls count as the form's own.
		/// </summary>
		public bool RedirectMouseMove { get; set; }

		#endregion

		#region IMessageFilter

		public bool PreFilterMessage(ref Message m)
		{
			if (m.Msg == WM_LBUTTONUP)
			{
				this.m_Dragging = false;
			}
			else if ((m.Msg == WM_LBUTTONDOWN || m.Msg == WM_MOUSEMOVE) && IsFormMessage(m))
			{
				Point position = Cursor.Position;
				if (m.Msg == WM_LBUTTONDOWN)
				{
					Point client = this.m_Form.PointToClient(position);
					Size size = this.m_Form.ClientSize;
					this.m_Dragging = true;
					this.m_Resizing = this.ClientAreaResizing
						&& (client.X >= size.Width - c_ResizeBorder || client.Y >= size.Height - c_ResizeBorder);
					this.m_DragStart = position;
					this.m_StartBounds = this.m_Form.Bounds;
				}
				else if (this.m_Dragging && (Control.MouseButtons & MouseButtons.Left) != 0)
				{
					Size offset = new Size(position.X - this.m_DragStart.X, position.Y - this.m_DragStart.Y);
					if (this.m_Resizing)
					{
						this.m_Form.Size = this.m_StartBounds.Size + offset;
					}
					else
					{
						this.m_Form.Location = this.m_StartBounds.Location + offset;
					}
				}
			}
			return false;
		}

		#endregion

		#region Private methods

		private bool IsFormMessage(Message m)
		{
			Control control = Control.FromHandle(m.HWnd);
			return control == this.m_Form || (this.RedirectMouseMove && control != null && this.m_Form.Contains(control));
		}

		#endregion
	}
}
