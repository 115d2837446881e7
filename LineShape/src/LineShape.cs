using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;

namespace LineShape
{
	public partial class LineShape : System.Windows.Forms.UserControl
	{
		
		#region members
		private Color _LineColor = Color.Black;
		private short _LineWidth = 1;
		/// <summary>
		/// Left unset, so it starts as Horizontal, the enum's zero value.
		/// </summary>
		private LineShape.Slope _LineSlope;
		
		#endregion
		#region constructors
		public LineShape()
			: base()
		{

			//This call is required by the Windows.Forms Designer.
			InitializeComponent();
		}
		#endregion
		#region overridden methods
		/// <summary>
		/// Any slope other than the first three, including an undefined enum value, falls through
		/// to the negative line from top-left to bottom-right.
		/// </summary>
		protected override void OnPaint(PaintEventArgs e)
		{
			base.OnPaint(e);

			// If the line is supposed to be horizontal, draw that
			if (this._LineSlope == LineShape.Slope.Horizontal)
			{
				// Integer division, so a height of 25 puts the line at y = 12.
				using (Pen LinePen = new Pen(this._LineColor, this._LineWidth))
					e.Graphics.DrawLine(LinePen, 0, this.Height / 2, this.Width, this.Height / 2);
				return;
			}
			// If the line is supposed to be vertical, draw that
			if (this._LineSlope == LineShape.Slope.Vertical)
			{
				using (Pen LinePen = new Pen(this._LineColor, this._LineWidth))
					e.Graphics.DrawLine(LinePen, this.Width / 2, 0, this.Width / 2, this.Height);
				return;
			}
			// If the line is supposed to be positive, draw that
			if (this._LineSlope == LineShape.Slope.Positive)
			{
				// Screen y grows downward, so a positive slope runs from bottom-left up to
				// top-right.
				using (Pen LinePen = new Pen(this._LineColor, this._LineWidth))
					e.Graphics.DrawLine(LinePen, 0, this.Height, this.Width, 0);
				return;
			}

			// else, draw a negative line
			using (Pen LinePen = new Pen(this._LineColor, this._LineWidth))
				e.Graphics.DrawLine(LinePen, 0, 0, this.Width, this.Height);

		}
		
		#endregion
		#region properties
		[Description("Gets or sets the line color"), Category("Appearance")]
		public Color LineColor
		{
			get { return _LineColor; }
			set {
				_LineColor = value;
				// Invalidate only queues a repaint, and OnPaint then draws with the new value.
				this.Invalidate();
			}
		}

		[Description("Gets or sets the line thickness"), Category("Appearance")]
		public short LineWidth
		{
			get { return _LineWidth; }
			set {
				_LineWidth = value;
				this.Invalidate();
			}
		}

		[Description("Gets or sets the line slope"), Category("Appearance")]
		public LineShape.Slope LineSlope
		{
			get { return _LineSlope; }
			set {
				_LineSlope = value;
				this.Invalidate();
			}
		}
		#endregion
		#region enumerations
		public enum Slope
		{
			Horizontal,
			Vertical,
			Positive,
			Negative
		}
		
		#endregion
	}
}
