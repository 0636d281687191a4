/*
 * A borderless, half-transparent, topmost form that shows its own current size as "WidthxHeight"
 * in two small labels, one at the top-left and one anchored to the bottom-right. Every resize
 * raises SizeChanged, which refreshes or hides both labels.
 */
using System;
using System.Windows.Forms;

namespace VelriNia.Manager.Forms
{
    public partial class GlassWindow : Form
    {
        public GlassWindow()
        {
            InitializeComponent();
            InitializeControls();
        }

        protected override CreateParams CreateParams
        {
            get
            {
                CreateParams cp = base.CreateParams;
                // The bit is ORed onto the base class style so that the existing flags are kept.
                cp.ClassStyle |= 0x00020000;

                return cp;
            }
        }
        
        #region Initialize

        public void InitializeControls()
        {
            // The form starts at 1x1, which is below the label threshold, so the size text stays
            // hidden until the window is resized larger.
            Width = 1;
            Height = 1;
            TopMost = true;
            WindowState = FormWindowState.Normal;
            BringToFront();
        }

        #endregion

        private void GlassWindow_SizeChanged(object sender, EventArgs e)
        {
            // Below 40 wide or 35 high the labels are hidden. At 300x200 both labels show
            // "300x200".
            if (Width < 40 || Height < 35)
            {
                lblSize2.Visible = lblSize.Visible = false;
                return;
            }
            else
            {
                lblSize2.Visible = lblSize.Visible = true;
                lblSize2.Text = lblSize.Text = $"{Width}x{Height}";

                // Update repaints each label at once instead of waiting for the next paint, so the
                // text keeps up while resizing.
                lblSize.Update();
                lblSize2.Update();
            }
        }
    }
}
