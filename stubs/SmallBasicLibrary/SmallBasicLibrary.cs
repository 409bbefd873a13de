// Stand-in for the runtime library that src/_SmallBasicProgram.cs is written against: only the members
// that the program calls, drawing with System.Drawing and showing the picture in a Windows Forms window.
using System;
using System.Drawing;
using System.Globalization;
using System.IO;
using System.Windows.Forms;

namespace Microsoft.SmallBasic.Library {
    // A value held as text; arithmetic reads it as a number, and text that is no number counts as 0.
    public struct Primitive {
        private readonly string text;
        private Primitive(string text) {
            this.text = text;
        }
        public static implicit operator Primitive(string text) {
            return new Primitive(text);
        }
        public static implicit operator Primitive(double number) {
            return new Primitive(number.ToString(CultureInfo.InvariantCulture));
        }
        internal double Number {
            get {
                double number;
                return double.TryParse(text, NumberStyles.Float, CultureInfo.InvariantCulture, out number) ? number : 0d;
            }
        }
        public override string ToString() {
            return text ?? "";
        }
        public static Primitive operator +(Primitive left, Primitive right) {
            return left.Number + right.Number;
        }
        public static Primitive operator -(Primitive left, Primitive right) {
            return left.Number - right.Number;
        }
        public static Primitive operator *(Primitive left, Primitive right) {
            return left.Number * right.Number;
        }
        public static Primitive operator /(Primitive left, Primitive right) {
            return left.Number / right.Number;
        }
        public static Primitive operator <=(Primitive left, Primitive right) {
            return left.Number <= right.Number ? "True" : "False";
        }
        public static Primitive operator >=(Primitive left, Primitive right) {
            return left.Number >= right.Number ? "True" : "False";
        }
        public static bool ConvertToBoolean(Primitive value) {
            return value.text == "True";
        }
    }

    public static class File {
        // The file's line at the 1-based lineNumber; "" past the end or when the file can't be read.
        public static Primitive ReadLine(Primitive filePath, Primitive lineNumber) {
            string[] lines;
            try {
                lines = System.IO.File.ReadAllLines(filePath.ToString());
            } catch (Exception error) when (error is IOException || error is UnauthorizedAccessException) {
                return "";
            }
            int index = (int)lineNumber.Number - 1;
            return index >= 0 && index < lines.Length ? lines[index] : "";
        }
    }

    // Positions are 1-based; a position or length outside the text is clipped to it.
    public static class Text {
        public static Primitive GetIndexOf(Primitive text, Primitive subText) {
            return text.ToString().IndexOf(subText.ToString(), StringComparison.Ordinal) + 1;
        }
        public static Primitive GetSubText(Primitive text, Primitive start, Primitive length) {
            string value = text.ToString();
            int from = Math.Min(Math.Max((int)start.Number - 1, 0), value.Length);
            return value.Substring(from, Math.Min(Math.Max((int)length.Number, 0), value.Length - from));
        }
        public static Primitive GetSubTextToEnd(Primitive text, Primitive start) {
            return GetSubText(text, start, text.ToString().Length);
        }
        public static Primitive Append(Primitive text1, Primitive text2) {
            return text1.ToString() + text2.ToString();
        }
    }

    public static class GraphicsWindow {
        internal static Bitmap Picture = Resize(640, 480);
        private static Color brushColor = Color.Black;
        private static Color penColor = Color.Black;
        private static float penWidth = 1f;
        private static readonly Font font = new Font(FontFamily.GenericSansSerif, 12f);

        public static Primitive Width {
            set { Picture = Resize((int)value.Number, Picture.Height); }
        }
        public static Primitive Height {
            set { Picture = Resize(Picture.Width, (int)value.Number); }
        }
        public static Primitive BrushColor {
            set { brushColor = ToColor(value); }
        }
        public static Primitive PenColor {
            set { penColor = ToColor(value); }
        }
        public static Primitive PenWidth {
            set { penWidth = (float)value.Number; }
        }
        public static void Clear() {
            using (Graphics graphics = Graphics.FromImage(Picture)) {
                graphics.Clear(Color.White);
            }
        }
        public static void FillRectangle(Primitive x, Primitive y, Primitive width, Primitive height) {
            using (Graphics graphics = Graphics.FromImage(Picture))
            using (Brush brush = new SolidBrush(brushColor)) {
                graphics.FillRectangle(brush, (float)x.Number, (float)y.Number, (float)width.Number, (float)height.Number);
            }
        }
        public static void DrawLine(Primitive x1, Primitive y1, Primitive x2, Primitive y2) {
            using (Graphics graphics = Graphics.FromImage(Picture))
            using (Pen pen = new Pen(penColor, penWidth)) {
                graphics.DrawLine(pen, (float)x1.Number, (float)y1.Number, (float)x2.Number, (float)y2.Number);
            }
        }
        public static void DrawText(Primitive x, Primitive y, Primitive text) {
            using (Graphics graphics = Graphics.FromImage(Picture))
            using (Brush brush = new SolidBrush(brushColor)) {
                graphics.DrawString(text.ToString(), font, brush, (float)x.Number, (float)y.Number);
            }
        }
        // A new white picture of the given size that keeps what was drawn so far.
        private static Bitmap Resize(int width, int height) {
            Bitmap resized = new Bitmap(width, height);
            using (Graphics graphics = Graphics.FromImage(resized)) {
                graphics.Clear(Color.White);
                if (Picture != null) {
                    graphics.DrawImageUnscaled(Picture, 0, 0);
                }
            }
            return resized;
        }
        // "#RRGGBB" or a colour name; anything else is transparent, so it draws nothing.
        private static Color ToColor(Primitive value) {
            string text = value.ToString();
            int rgb;
            if (text.Length == 7 && text[0] == '#' && int.TryParse(text.Substring(1), NumberStyles.AllowHexSpecifier, CultureInfo.InvariantCulture, out rgb)) {
                return Color.FromArgb(255, Color.FromArgb(rgb));
            }
            return Color.FromName(text);
        }
    }

    public static class TextWindow {
        // The program never shows a text window, so there is nothing to wait for.
        public static void PauseIfVisible() {
        }
    }
}

namespace Microsoft.SmallBasic.Library.Internal {
    using Microsoft.SmallBasic.Library;

    public static class SmallBasicApplication {
        // Nothing to set up: the graphics window's picture is made when the program first draws.
        public static void BeginProgram() {
        }
        // Shows the graphics window until the user closes it.
        public static void EndProgram() {
            using (Form window = new Form { ClientSize = GraphicsWindow.Picture.Size, BackgroundImage = GraphicsWindow.Picture, BackgroundImageLayout = ImageLayout.None }) {
                Application.Run(window);
            }
        }
    }
}
