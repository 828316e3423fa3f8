/*
 * Shows a 300 by 300 form, centred on its parent, holding one picture box at the top-left corner
 * that starts hidden. pictureBox1 is public, so code outside the form can set its image, size and
 * visibility.
 */
using System.Windows.Forms;

namespace Test_MIRENO_Lib_Dalverex
{
    // Окно для показа фотографии упаковки продукта.
    public class Form2 : Form
    {
        public System.Windows.Forms.PictureBox pictureBox1;

        public Form2()
        {
            this.pictureBox1 = new System.Windows.Forms.PictureBox();
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).BeginInit();
            this.SuspendLayout();
            // 
            // pictureBox1
            // 
            this.pictureBox1.Location = new System.Drawing.Point(0, 0);
            this.pictureBox1.Name = "pictureBox1";
            // Zoom scales the image to fit the box and keeps its aspect ratio.
            this.pictureBox1.SizeMode = System.Windows.Forms.PictureBoxSizeMode.Zoom;
            this.pictureBox1.TabStop = false;
            // The box starts hidden, so nothing shows until other code sets Visible.
            this.pictureBox1.Visible = false;
            // 
            // Form2
            // 
            this.ClientSize = new System.Drawing.Size(300, 300);
            this.Controls.Add(this.pictureBox1);
            this.Name = "Form2";
            this.StartPosition = System.Windows.Forms.FormStartPosition.CenterParent;
            ((System.ComponentModel.ISupportInitialize)(this.pictureBox1)).EndInit();
            this.ResumeLayout(false);
        }
    }
}
