/*
 * Writes an input file, runs the Maze assembly's entry point on its own STA thread and waits for a
 * form to open. It then captures the form's client area on the form's own thread, closes it, and
 * checks that the program thread ends. Last, it checks the picture's size and sampled pixel
 * colours, and counts green pixels in one cell.
 */
using System;
using System.Drawing;
using System.IO;
using System.Reflection;
using System.Threading;
using System.Windows.Forms;
using Xunit;

public class MazeTests {
    [Fact]
    public void DrawsTheMazeFileInItsWindow() {
        // Line 2 counts one record more than the file holds, and the second record is short.
        File.WriteAllLines(@"C:\Users\user\Desktop\Maze\input1.txt", new[] {
            "1000", "4", "1 375 125 875 875",
            "500 0 500 500 0000FF",
            "0 250 250 1000",
            "0 750 250 750 FF8800",
        });
        Exception failure = null;
        // An exception thrown on this thread would not fail the test by itself, so it is kept in
        // failure and asserted after the wait.
        Thread program = new Thread(() => {
            try {
                Assembly.Load("Maze").EntryPoint.Invoke(null, null);
            } catch (Exception error) {
                failure = error;
            }
        });
        // Windows Forms needs a single-threaded apartment, and IsBackground lets the test process
        // exit even if the program never ends.
        program.SetApartmentState(ApartmentState.STA);
        program.IsBackground = true;
        program.Start();
        Form window = null;
        // Polls every 100 ms, up to 300 times (about 30 seconds), until a form's handle exists or
        // the program thread stops.
        for (int wait = 0; wait < 300 && program.IsAlive && (window == null || !window.IsHandleCreated); wait++) {
            Thread.Sleep(100);
            window = Application.OpenForms.Count > 0 ? Application.OpenForms[0] : null;
        }
        Assert.Null(failure);
        Assert.True(window != null && window.IsHandleCreated, "no window appeared");
        // The form belongs to the program thread, so capturing and closing it must go through
        // Invoke.
        Bitmap picture = (Bitmap)window.Invoke(new Func<Bitmap>(() => {
            Bitmap shot = new Bitmap(window.ClientSize.Width, window.ClientSize.Height);
            window.DrawToBitmap(shot, new Rectangle(Point.Empty, shot.Size));
            window.Close();
            return shot;
        }));
        Assert.True(program.Join(10000), "the program did not end when its window closed");

        Assert.Equal(new Size(1920, 1080), picture.Size);
        // One cell is 65 pixels; y is flipped, so file y 125 is the bottom row (pixels 195-260).
        Assert.Equal(Color.Black.ToArgb(), picture.GetPixel(92, 222).ToArgb());
        Assert.Equal(Color.Red.ToArgb(), picture.GetPixel(220, 27).ToArgb());
        Assert.Equal(Color.FromArgb(0, 0, 255).ToArgb(), picture.GetPixel(130, 240).ToArgb());
        Assert.Equal(Color.FromArgb(255, 136, 0).ToArgb(), picture.GetPixel(40, 65).ToArgb());
        Assert.Equal(Color.FromArgb(204, 204, 204).ToArgb(), picture.GetPixel(65, 40).ToArgb());
        int green = 0;
        for (int x = 195; x < 260; x++) {
            for (int y = 195; y < 260; y++) {
                Color pixel = picture.GetPixel(x, y);
                green += pixel.G > pixel.R + 60 && pixel.G > pixel.B + 60 ? 1 : 0;
            }
        }
        Assert.True(green > 0, "no cell number in the bottom-right cell");
    }
}
