/*
 * Holds a rectangular block of cells as start and end row and column numbers, which cannot change
 * once built.
 */
namespace Prime.GenericReporting.SpreadsheetGenerator {
  public class CRange {
    public int StartRow { get { return startRow; } }
    private readonly int startRow;
    public int StartCol { get { return startCol; } }
    private readonly int startCol;
    public int EndRow { get { return endRow; } }
    private readonly int endRow;
    public int EndCol { get { return endCol; } }
    private readonly int endCol;

    /// <summary>
    /// Values are stored as given and are not checked for order or sign.
    /// </summary>
    public CRange(int startRow,int startCol,int endRow,int endCol) {
      this.startRow = startRow;
      this.startCol = startCol;
      this.endRow = endRow;
      this.endCol = endCol;
    }
  }
}
