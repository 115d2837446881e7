/*
 * A WinForms control that draws an ellipse sized to its own bounds, outlined with a pen and filled
 * only when BackStyle is Opaque. Each appearance setter stores its field and calls Invalidate, so
 * the next OnPaint redraws from the current fields.
 */
using System.Windows.Forms;
using System.Drawing;
using System.ComponentModel;
namespace OvalShape
{ public class OvalShape:UserControl
    { Color _BorderColor = Color.Black;
         Color _FillColor = Color.Black;
        short _BorderWidth = 1;
        /// <summary>
        /// Starts as Transparent, the enum's zero value, so a new control draws only the outline.
        /// </summary>
        BackStyles _BackStyle;
        private IContainer components;
        public enum BackStyles
        {
              Transparent =0,
               Opaque=1
        } 
       public OvalShape():base()
       {
           InitializeComponent(); 
       }
       protected override void OnPaint(System.Windows.Forms.PaintEventArgs e)
       { base.OnPaint (e);
          int pWidth;   
          int pHeight;   
          int x;   
          int y;   
          // A pen stroke is centred on the ellipse edge, so the shape is inset by half the border
          // width and shrunk by the full width to keep the stroke inside the control. For example,
          // width 5 gives x = y = 2 by integer division and a size of Width-5 by Height-5.
          x = _BorderWidth /2;   
          y = _BorderWidth  / 2;   
          pHeight = this.Height - _BorderWidth;   
          pWidth = this.Width - _BorderWidth;   
   
          // The fill is drawn before the border so the outline paints over the fill's edge.
          if (_BackStyle == BackStyles.Opaque)
         {
          using (SolidBrush FillBrush = new SolidBrush(_FillColor))
             e.Graphics.FillEllipse(FillBrush, x, y, pWidth, pHeight);           
         }
         using (Pen BorderPen = new Pen(_BorderColor, _BorderWidth))
            e.Graphics.DrawEllipse(BorderPen, x, y, pWidth, pHeight);           
         
      }
       
      
       
      [Category("Appearance"),
    Description("Gets or sets the fill color for the shape")]
     public Color FillColor
     { get 
        {
            return _FillColor;
        }
        set
        {
            _FillColor = value;
            Invalidate();
        }
     }
       [Category("Appearance"),
         Description("Gets or sets the color of the border of the shape")]
       public Color BorderColor
      {
          get
          {
              return _BorderColor;
          }
          set
          {
              _BorderColor = value;
              Invalidate();
          }
      }
        //-- Data to "publish" in the Designer Properties window.
     [Category("Appearance"),
       Description("Gets or sets the width of the shape's border")]
   public short BorderWidth
   {
       get
       {
           return _BorderWidth;
       }
       set
       {
           _BorderWidth = value;
           Invalidate();
       }
   }
   [Category("Appearance"),
      Description("Gets or sets the transparency for the shape")]
  public BackStyles BackStyle
  {
      get
      {
          return _BackStyle;
      }
      set
      {
          _BackStyle  = value;
          Invalidate();
      }
  }
      protected override void Dispose(bool disposing)
      { 
         // The container is released only on an explicit Dispose, not from the finalizer path.
         if (disposing && components != null)
         { components.Dispose();
         }
        base.Dispose(disposing);   
    }
    private void  InitializeComponent()
    {
        components = new System.ComponentModel.Container();
        this.AutoScaleMode = AutoScaleMode.Font;

    }
   
    
}
}
