internal sealed class _SmallBasicProgram {
    private static Microsoft.SmallBasic.Library.Primitive path;
    private static Microsoft.SmallBasic.Library.Primitive cellsPerSide;
    private static Microsoft.SmallBasic.Library.Primitive wallCount;
    private static Microsoft.SmallBasic.Library.Primitive points;
    private static Microsoft.SmallBasic.Library.Primitive cellSize;
    private static Microsoft.SmallBasic.Library.Primitive spaceIndex;
    private static Microsoft.SmallBasic.Library.Primitive leadingToken;
    private static Microsoft.SmallBasic.Library.Primitive startX;
    private static Microsoft.SmallBasic.Library.Primitive startY;
    private static Microsoft.SmallBasic.Library.Primitive goalX;
    private static Microsoft.SmallBasic.Library.Primitive goalY;
    private static Microsoft.SmallBasic.Library.Primitive i;
    private static Microsoft.SmallBasic.Library.Primitive line;
    private static Microsoft.SmallBasic.Library.Primitive x1;
    private static Microsoft.SmallBasic.Library.Primitive y1;
    private static Microsoft.SmallBasic.Library.Primitive x2;
    private static Microsoft.SmallBasic.Library.Primitive y2;
    private static Microsoft.SmallBasic.Library.Primitive color;
    private static Microsoft.SmallBasic.Library.Primitive j;
    internal static void _Main() {
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.BeginProgram();
        path = (Microsoft.SmallBasic.Library.Primitive)"C:\\Users\\user\\Desktop\\Maze\\input1.txt";
        // Line 1 holds the maze side length in file units; one cell spans 250 units, so cellsPerSide is the
        // number of cells per side, for example 1000 / 250 = 4.
        cellsPerSide = Microsoft.SmallBasic.Library.File.ReadLine(path, (Microsoft.SmallBasic.Library.Primitive)1d) / (Microsoft.SmallBasic.Library.Primitive)250d;
        Microsoft.SmallBasic.Library.GraphicsWindow.Clear();
        // Line 2 is the count of wall records; the wall loop reads exactly this many lines
        // starting at line 4.
        wallCount = Microsoft.SmallBasic.Library.File.ReadLine(path, (Microsoft.SmallBasic.Library.Primitive)2d);
        // Line 3 holds five space-separated fields: a leading token, start x, start y, goal x,
        // goal y. The goal y is the last field and is read to the end of the line.
        points = Microsoft.SmallBasic.Library.File.ReadLine(path, (Microsoft.SmallBasic.Library.Primitive)3d);
        Microsoft.SmallBasic.Library.GraphicsWindow.Width = (Microsoft.SmallBasic.Library.Primitive)1920d;
        Microsoft.SmallBasic.Library.GraphicsWindow.Height = (Microsoft.SmallBasic.Library.Primitive)1080d;
        // Pixels per cell; every file coordinate divided by 250 is multiplied by this before
        // drawing.
        cellSize = (Microsoft.SmallBasic.Library.Primitive)65d;
        spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(points, (Microsoft.SmallBasic.Library.Primitive)" ");
        // Since spaceIndex is the index of the space, this substring still includes the trailing space.
        leadingToken = Microsoft.SmallBasic.Library.Text.GetSubText(points, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex);
        points = Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(points, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d);
        spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(points, (Microsoft.SmallBasic.Library.Primitive)" ");
        // The file stores cell centres: subtracting 125 (half of 250) turns a centre into the
        // cell's top-left corner before scaling. A value of 375 gives (375-125)/250 = 1, so 1 * 65
        // = 65 pixels.
        startX = (Microsoft.SmallBasic.Library.Text.GetSubText(points, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex) - (Microsoft.SmallBasic.Library.Primitive)125d) / (Microsoft.SmallBasic.Library.Primitive)250d * cellSize;
        points = Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(points, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d);
        spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(points, (Microsoft.SmallBasic.Library.Primitive)" ");
        // Y is flipped because file coordinates grow upward while screen coordinates grow
        // downward; the extra -1 moves to the cell's top edge. With cellsPerSide = 4 and y = 125: (4 - 0 -
        // 1) * 65 = 195, the top of the bottom row.
        startY = (cellsPerSide - (Microsoft.SmallBasic.Library.Text.GetSubText(points, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex) - (Microsoft.SmallBasic.Library.Primitive)125d) / (Microsoft.SmallBasic.Library.Primitive)250d - (Microsoft.SmallBasic.Library.Primitive)1d) * cellSize;
        points = Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(points, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d);
        spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(points, (Microsoft.SmallBasic.Library.Primitive)" ");
        goalX = (Microsoft.SmallBasic.Library.Text.GetSubText(points, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex) - (Microsoft.SmallBasic.Library.Primitive)125d) / (Microsoft.SmallBasic.Library.Primitive)250d * cellSize;
        goalY = (cellsPerSide - (Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(points, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d) - (Microsoft.SmallBasic.Library.Primitive)125d) / (Microsoft.SmallBasic.Library.Primitive)250d - (Microsoft.SmallBasic.Library.Primitive)1d) * cellSize;
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"Black";
        // The start and goal squares are 30 pixels, smaller than a 65-pixel cell, so they sit in
        // the cell's top-left corner.
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(startX, startY, (Microsoft.SmallBasic.Library.Primitive)30d, (Microsoft.SmallBasic.Library.Primitive)30d);
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"Red";
        Microsoft.SmallBasic.Library.GraphicsWindow.FillRectangle(goalX, goalY, (Microsoft.SmallBasic.Library.Primitive)30d, (Microsoft.SmallBasic.Library.Primitive)30d);
        Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = (Microsoft.SmallBasic.Library.Primitive)"#CCCCCC";
        i = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            // Running to cellsPerSide + 1 draws cellsPerSide + 1 lines, including both outer borders of the grid.
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= cellsPerSide + (Microsoft.SmallBasic.Library.Primitive)1d))) {
                break;
            }
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine(cellSize * (i - (Microsoft.SmallBasic.Library.Primitive)1d), (Microsoft.SmallBasic.Library.Primitive)0d, cellSize * (i - (Microsoft.SmallBasic.Library.Primitive)1d), cellSize * cellsPerSide);
            i += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        i = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= cellsPerSide + (Microsoft.SmallBasic.Library.Primitive)1d))) {
                break;
            }
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine((Microsoft.SmallBasic.Library.Primitive)0d, cellSize * (i - (Microsoft.SmallBasic.Library.Primitive)1d), cellSize * cellsPerSide, cellSize * (i - (Microsoft.SmallBasic.Library.Primitive)1d));
            i += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        // Walls are drawn after the grid and markers so the thicker wall lines cover them.
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = (Microsoft.SmallBasic.Library.Primitive)4d;
        i = (Microsoft.SmallBasic.Library.Primitive)1d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= wallCount))) {
                break;
            }
            // Wall records start at line 4, after the size, count and point lines.
            line = Microsoft.SmallBasic.Library.File.ReadLine(path, i + (Microsoft.SmallBasic.Library.Primitive)3d);
            spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(line, (Microsoft.SmallBasic.Library.Primitive)" ");
            x1 = Microsoft.SmallBasic.Library.Text.GetSubText(line, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex) / (Microsoft.SmallBasic.Library.Primitive)250d;
            line = Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(line, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d);
            spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(line, (Microsoft.SmallBasic.Library.Primitive)" ");
            // Wall ends are corner points, so unlike the markers no 125 offset or -1 is needed,
            // only the vertical flip.
            y1 = cellsPerSide - Microsoft.SmallBasic.Library.Text.GetSubText(line, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex) / (Microsoft.SmallBasic.Library.Primitive)250d;
            line = Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(line, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d);
            spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(line, (Microsoft.SmallBasic.Library.Primitive)" ");
            x2 = Microsoft.SmallBasic.Library.Text.GetSubText(line, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex) / (Microsoft.SmallBasic.Library.Primitive)250d;
            line = Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(line, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d);
            spaceIndex = Microsoft.SmallBasic.Library.Text.GetIndexOf(line, (Microsoft.SmallBasic.Library.Primitive)" ");
            y2 = cellsPerSide - Microsoft.SmallBasic.Library.Text.GetSubText(line, (Microsoft.SmallBasic.Library.Primitive)1d, spaceIndex) / (Microsoft.SmallBasic.Library.Primitive)250d;
            // Everything after the fourth space is taken as a hex colour with no leading '#'; it
            // is prepended here. A record with fewer than five fields leaves colour and
            // coordinates malformed.
            color = Microsoft.SmallBasic.Library.Text.Append((Microsoft.SmallBasic.Library.Primitive)"#", Microsoft.SmallBasic.Library.Text.GetSubTextToEnd(line, spaceIndex + (Microsoft.SmallBasic.Library.Primitive)1d));
            Microsoft.SmallBasic.Library.GraphicsWindow.PenColor = color;
            Microsoft.SmallBasic.Library.GraphicsWindow.DrawLine(x1 * cellSize, y1 * cellSize, x2 * cellSize, y2 * cellSize);
            i += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        Microsoft.SmallBasic.Library.GraphicsWindow.PenWidth = (Microsoft.SmallBasic.Library.Primitive)1d;
        Microsoft.SmallBasic.Library.GraphicsWindow.BrushColor = (Microsoft.SmallBasic.Library.Primitive)"#00AA00";
        // Cell numbers run row-major from the top-left: the cell in screen row i and column j gets
        // i * cellsPerSide + j, so with cellsPerSide = 4 the top row is 0-3 and the bottom-right cell is 15.
        i = (Microsoft.SmallBasic.Library.Primitive)0d;
        while (true) {
            if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((i <= cellsPerSide - (Microsoft.SmallBasic.Library.Primitive)1d))) {
                break;
            }
            j = (Microsoft.SmallBasic.Library.Primitive)0d;
            while (true) {
                if (!Microsoft.SmallBasic.Library.Primitive.ConvertToBoolean((j <= cellsPerSide - (Microsoft.SmallBasic.Library.Primitive)1d))) {
                    break;
                }
                // The 5-pixel offset keeps the number clear of the grid and wall lines on the
                // cell's top and left edges.
                Microsoft.SmallBasic.Library.GraphicsWindow.DrawText(cellSize * j + (Microsoft.SmallBasic.Library.Primitive)5d, cellSize * i + (Microsoft.SmallBasic.Library.Primitive)5d, i * cellsPerSide + j);
                j += (Microsoft.SmallBasic.Library.Primitive)1d;
            }
            i += (Microsoft.SmallBasic.Library.Primitive)1d;
        }
        Microsoft.SmallBasic.Library.TextWindow.PauseIfVisible();
        Microsoft.SmallBasic.Library.Internal.SmallBasicApplication.EndProgram();
    }
    public _SmallBasicProgram() {
    }
}
