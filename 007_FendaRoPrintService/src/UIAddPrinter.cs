/*
 * A clickable card that offers to add a printer. Clicks on the button, the picture and the card
 * background all raise the same AddPrinter event, with this control as sender.
 */
using Sunny.UI;
using System;
using System.Drawing;
using System.Windows.Forms;

namespace FendaRo.PrintService
{
    public partial class UIAddPrinter : UIUserControl
    {
        public UIAddPrinter()
        {
            InitializeComponent();
        }
        private void UIAddPrinter_Paint(object sender, PaintEventArgs e)
        {
           
            // Paints the white rounded card face over the grey background.
            GraphicsEx.FillRoundRectangle(e.Graphics, Color.White, new Rectangle(1, 5, 413, 243), 9, true);
        }

        public event EventHandler AddPrinter;
        private void btn_Click(object sender, EventArgs e)
        {
            AddPrinter?.Invoke(this, e);
        }

        private void UIAddPrinter_Click(object sender, EventArgs e)
        {
            AddPrinter?.Invoke(this, e);
        }

        private void pictureBox1_Click(object sender, EventArgs e)
        {
            AddPrinter?.Invoke(this, e);
        }
    }
}
