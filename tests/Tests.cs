/*
 * Checks that a Sprite, loaded from a generated sprite.png, shows the five cells of the sheet's
 * second row one after another. The test fires its private timer's tick through reflection and
 * samples each rendered frame.
 */
using System;
using System.Drawing;
using System.Reflection;
using System.Windows.Forms;
using Xunit;

public class Tests
{
    [Fact]
    public void TicksPlayTheSecondRowInOrder()
    {
        Color[] colours = { Color.Red, Color.Lime, Color.Blue, Color.Yellow, Color.Black };
        var sheet = new Bitmap(250, 100);
        using (Graphics g = Graphics.FromImage(sheet))
            for (int c = 0; c < 5; c++) g.FillRectangle(new SolidBrush(colours[c]), c * 50, 50, 50, 50);
        sheet.Save("sprite.png");
        var sprite = new runingman.Sprite();
        var flags = BindingFlags.NonPublic | BindingFlags.Instance;
        var timer = typeof(runingman.Sprite).GetField("timer", flags).GetValue(sprite);
        var onTick = typeof(Timer).GetMethod("OnTick", flags);
        for (int i = 0; i < 12; i++)
        {
            onTick.Invoke(timer, new object[] { EventArgs.Empty });
            var shot = new Bitmap(sprite.Width, sprite.Height);
            sprite.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
            // Pixel (25,25) is the centre of a 50-pixel cell. At i = 5 the test expects Red again,
            // so the frames wrap after the fifth.
            Assert.Equal(colours[i % 5].ToArgb(), shot.GetPixel(25, 25).ToArgb());
        }
    }
}
