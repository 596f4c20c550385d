/*
 * Holds fixed page dimensions, margins, a line width limit and the regular and bold Courier New
 * fonts shared by the printing code. The two fonts are public static fields rather than constants,
 * so they can be reassigned at run time.
 */
using System.Drawing;

namespace AgendaComercial_AddIn
{
    public class PrintManagerConstants
    {
        public const int TopMargin = 20;
        public const int BottomMargin = 60;
        public const int LeftMargin = 0;
        public const int RightMargin   = 20;
        public const int PageHeight = 1169;
        public const int PageWidth = 827;
        public const int LineWidthRelationSearch = 75;
        public static Font Font = new Font("Courier New", 10);
        public static Font FontBold = new Font("Courier New", 10, FontStyle.Bold);
    }
}
