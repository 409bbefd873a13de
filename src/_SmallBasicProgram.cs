using Microsoft.SmallBasic.Library;
using Microsoft.SmallBasic.Library.Internal;

internal sealed class _SmallBasicProgram {
    private static Primitive path;
    private static Primitive cellsPerSide;
    private static Primitive wallCount;
    private static Primitive points;
    private static Primitive cellSize;
    private static Primitive spaceIndex;
    private static Primitive leadingToken;
    private static Primitive startX;
    private static Primitive startY;
    private static Primitive goalX;
    private static Primitive goalY;
    private static Primitive i;
    private static Primitive line;
    private static Primitive x1;
    private static Primitive y1;
    private static Primitive x2;
    private static Primitive y2;
    private static Primitive color;
    private static Primitive j;
    internal static void _Main() {
        SmallBasicApplication.BeginProgram();
        path = "C:\\Users\\user\\Desktop\\Maze\\input1.txt";
        // Line 1 holds the maze side length in file units; one cell spans 250 units, so cellsPerSide is the
        // number of cells per side, for example 1000 / 250 = 4.
        cellsPerSide = File.ReadLine(path, 1) / 250;
        GraphicsWindow.Clear();
        // Line 2 is the count of wall records; the wall loop reads exactly this many lines
        // starting at line 4.
        wallCount = File.ReadLine(path, 2);
        // Line 3 holds five space-separated fields: a leading token, start x, start y, goal x,
        // goal y. The goal y is the last field and is read to the end of the line.
        points = File.ReadLine(path, 3);
        GraphicsWindow.Width = 1920;
        GraphicsWindow.Height = 1080;
        // Pixels per cell; every file coordinate divided by 250 is multiplied by this before
        // drawing.
        cellSize = 65;
        spaceIndex = Text.GetIndexOf(points, " ");
        // Since spaceIndex is the index of the space, this substring still includes the trailing space.
        leadingToken = Text.GetSubText(points, 1, spaceIndex);
        points = Text.GetSubTextToEnd(points, spaceIndex + 1);
        spaceIndex = Text.GetIndexOf(points, " ");
        // The file stores cell centres: subtracting 125 (half of 250) turns a centre into the
        // cell's top-left corner before scaling. A value of 375 gives (375-125)/250 = 1, so 1 * 65
        // = 65 pixels.
        startX = (Text.GetSubText(points, 1, spaceIndex) - 125) / 250 * cellSize;
        points = Text.GetSubTextToEnd(points, spaceIndex + 1);
        spaceIndex = Text.GetIndexOf(points, " ");
        // Y is flipped because file coordinates grow upward while screen coordinates grow
        // downward; the extra -1 moves to the cell's top edge. With cellsPerSide = 4 and y = 125: (4 - 0 -
        // 1) * 65 = 195, the top of the bottom row.
        startY = (cellsPerSide - (Text.GetSubText(points, 1, spaceIndex) - 125) / 250 - 1) * cellSize;
        points = Text.GetSubTextToEnd(points, spaceIndex + 1);
        spaceIndex = Text.GetIndexOf(points, " ");
        goalX = (Text.GetSubText(points, 1, spaceIndex) - 125) / 250 * cellSize;
        goalY = (cellsPerSide - (Text.GetSubTextToEnd(points, spaceIndex + 1) - 125) / 250 - 1) * cellSize;
        GraphicsWindow.BrushColor = "Black";
        // The start and goal squares are 30 pixels, smaller than a 65-pixel cell, so they sit in
        // the cell's top-left corner.
        GraphicsWindow.FillRectangle(startX, startY, 30, 30);
        GraphicsWindow.BrushColor = "Red";
        GraphicsWindow.FillRectangle(goalX, goalY, 30, 30);
        GraphicsWindow.PenColor = "#CCCCCC";
        i = 1;
        while (true) {
            // Running to cellsPerSide + 1 draws cellsPerSide + 1 lines, including both outer borders of the grid.
            if (!Primitive.ConvertToBoolean(i <= cellsPerSide + 1)) {
                break;
            }
            GraphicsWindow.DrawLine(cellSize * (i - 1), 0, cellSize * (i - 1), cellSize * cellsPerSide);
            i += 1;
        }
        i = 1;
        while (true) {
            if (!Primitive.ConvertToBoolean(i <= cellsPerSide + 1)) {
                break;
            }
            GraphicsWindow.DrawLine(0, cellSize * (i - 1), cellSize * cellsPerSide, cellSize * (i - 1));
            i += 1;
        }
        // Walls are drawn after the grid and markers so the thicker wall lines cover them.
        GraphicsWindow.PenWidth = 4;
        i = 1;
        while (true) {
            if (!Primitive.ConvertToBoolean(i <= wallCount)) {
                break;
            }
            // Wall records start at line 4, after the size, count and point lines.
            line = File.ReadLine(path, i + 3);
            spaceIndex = Text.GetIndexOf(line, " ");
            x1 = Text.GetSubText(line, 1, spaceIndex) / 250;
            line = Text.GetSubTextToEnd(line, spaceIndex + 1);
            spaceIndex = Text.GetIndexOf(line, " ");
            // Wall ends are corner points, so unlike the markers no 125 offset or -1 is needed,
            // only the vertical flip.
            y1 = cellsPerSide - Text.GetSubText(line, 1, spaceIndex) / 250;
            line = Text.GetSubTextToEnd(line, spaceIndex + 1);
            spaceIndex = Text.GetIndexOf(line, " ");
            x2 = Text.GetSubText(line, 1, spaceIndex) / 250;
            line = Text.GetSubTextToEnd(line, spaceIndex + 1);
            spaceIndex = Text.GetIndexOf(line, " ");
            y2 = cellsPerSide - Text.GetSubText(line, 1, spaceIndex) / 250;
            // Everything after the fourth space is taken as a hex colour with no leading '#'; it
            // is prepended here. A record with fewer than five fields leaves colour and
            // coordinates malformed.
            color = Text.Append("#", Text.GetSubTextToEnd(line, spaceIndex + 1));
            GraphicsWindow.PenColor = color;
            GraphicsWindow.DrawLine(x1 * cellSize, y1 * cellSize, x2 * cellSize, y2 * cellSize);
            i += 1;
        }
        GraphicsWindow.PenWidth = 1;
        GraphicsWindow.BrushColor = "#00AA00";
        // Cell numbers run row-major from the top-left: the cell in screen row i and column j gets
        // i * cellsPerSide + j, so with cellsPerSide = 4 the top row is 0-3 and the bottom-right cell is 15.
        i = 0;
        while (true) {
            if (!Primitive.ConvertToBoolean(i <= cellsPerSide - 1)) {
                break;
            }
            j = 0;
            while (true) {
                if (!Primitive.ConvertToBoolean(j <= cellsPerSide - 1)) {
                    break;
                }
                // The 5-pixel offset keeps the number clear of the grid and wall lines on the
                // cell's top and left edges.
                GraphicsWindow.DrawText(cellSize * j + 5, cellSize * i + 5, i * cellsPerSide + j);
                j += 1;
            }
            i += 1;
        }
        TextWindow.PauseIfVisible();
        SmallBasicApplication.EndProgram();
    }
}
