/*
 * Animates one row of a sprite sheet in a window. A timer draws the current 50×50 cell into an
 * off-screen bitmap every 100 ms, then invalidates the form so OnPaint copies that bitmap to the
 * screen.
 */
using System.Drawing;
using System.Windows.Forms;

namespace runingman
{
    class Program
    {
        static void Main(string[] args)
        {
            Application.Run(new Sprite());
        }
    }

    public class Sprite : Form
    {
        private int cellWidth = 50;
        private int cellHeight = 50;
        private Bitmap sprite;
        private Bitmap buffer;
        private Timer timer;
        private int index;
        private int column;
        private int row;

        public Sprite()
        {
            sprite = new Bitmap("sprite.png");
            buffer = new Bitmap(this.ClientSize.Width, this.ClientSize.Height);
            index = 0;
            timer = new Timer();
            timer.Interval = 100;
            // The frame is rendered before Invalidate so the next paint shows the new frame.
            timer.Tick += (s, e) => { render(); Invalidate(); };
            timer.Start();
        }

        protected override void OnPaint(PaintEventArgs e)
        {
            e.Graphics.DrawImage(buffer, 0, 0);
        }

        private void render()
        {
            Graphics g = Graphics.FromImage(buffer);
            g.Clear(Color.White);
            column = index % 5;
            row = 1;
            // Copies one cell to the top-left corner; for example, index 3 gives a source
            // rectangle at x=150, y=50, 50 pixels square.
            g.DrawImage(sprite,0,0,new Rectangle(column*cellWidth,row*cellHeight,cellWidth,cellHeight),GraphicsUnit.Pixel);
            g.Dispose();
            // Index runs 0 through 4 before resetting, so columns repeat 0,1,2,3,4.
            if (index > 3){
                index = 0;
            } else index++;
        }
    }
}
