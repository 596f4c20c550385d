/*
 * Builds fixed-width text reports about commercial appointments and prints them through a
 * PrintDocument. PrintReport first turns the static Data and SearchResult into two string lists,
 * header lines and table rows. While doing so it records which header indexes are bold or
 * single-spaced, and then it calls Print. The print engine raises BeginPrint, which rewinds the
 * page cursors, and then PrintPage once per page; each call draws from the saved cursors and sets
 * HasMorePages while rows remain. All working state lives in static fields that each PrintReport
 * call resets, so Data and SearchResult must be assigned before calling it.
 */
using System;
using System.Collections;
using System.Collections.Generic;
using System.Linq;
using System.Drawing;
using System.Drawing.Printing;
using Entities;
using AgendaComercial_AddIn.ExtendedEntities;
using AgendaComercial_AddIn.Logs;

namespace AgendaComercial_AddIn
{
    public class PrintManager
    {
        #region PrintManager private constants

        /// <summary>
        /// In every mask a negative alignment left-aligns the value and pads it to that width.
        /// FormatString also cuts each value to a width given by the caller, so the columns line up
        /// on every printed line.
        /// </summary>
        private const string AppointmentDetailTitle = "Datos de la cita";
        private const string AppointmentDetailSubject = "Asunto:         {0,-74}";
        private const string AppointmentDetailStartDate = "Fecha:          {0,-14}";
        private const string AppointmentDetailStartTime = "Hora Inicio: {0,-9}";
        private const string AppointmentDetailEndTime = "Hora Fin: {0,-9}";
        private const string AppointmentDetailClient = "Identificación: {0,-12}{1,-62}";
        private const string AppointmentDetailAproximation = "Aproximación:   {0,-74}";
        private const string AppointmentDetailAction = "Acción:         {0,-9}{1,-36}";
        private const string AppointmentDetailSendLetter = "{0,-16}{0,-23}";
        private const string AppointmentDetailDescription = "Descripción:    {0,-74}";
        private const string AppointmentDetailObjective = "Motivo:         {0,-45}";
        private const string AppointmentDetailReference = "Referencia: {0,-17}";
        private const string AppointmentDetailSourceOffice = "Oficina Origen: {0,-6}{1,-68}";
        private const string AppointmentDetailCRMExpectedValue = "Valor Esperado: {0,-15}";
        private const string AppointmentDetailCRMExpirationDate = "Caducidad: {0,-14}";
        private const string AppointmentDetailCRMCheck = "{0,-35}";
        private const string AppointmentDetailProductsLiteral = "{0,-35}{1,-25}{2,-30}";
        /// <summary>
        /// Callers cut the values to 1, 5, 26, 23 and 29 characters, so each wider slot leaves a
        /// gap; for example the row number "1" prints as "1 " and a five-character product code
        /// fills a six-character slot.
        /// </summary>
        private const string AppointmentDetailProducts = "{0,-2}{1,-6}{2,-27}{3,-25}{4,-30}";
        private const string AppointmentDetailResult = "Resultado Cita: {0,-29}";
        private const string AppointmentDetailResultCause = "Causa Resultado Cita: {0,-23}";
        private const string AppointmentDetailComments = "Comentarios:";

        private const string AppointmentsSearchDetailTitle = "Detalle Citas Comerciales";
        private const string AppointmentsSearchRelationTitle = "Relación Citas Comerciales";
        private const string AppointmentSearchTargetUser = "Empleado Destino: {0,-22}";
        private const string AppointmentSearchDateFrom = "Fecha Desde: {0,-12}";
        private const string AppointmentSearchDateTo = "Fecha Hasta: {0,-12}";
        private const string AppointmentSearchAppointmentType = "Tipo de Cita:     {0,-22}";
        private const string AppointmentSearchClient = "Cliente: {0,-12}{1,-29}";
        private const string AppointmentSearchAproximation = "Aproximación:     {0,-42}";
        private const string AppointmentSearchCategory = "Categoría: {0,-19}";
        private const string AppointmentSearchAction = "Acción:           {0,-9}{1,-33}";
        private const string AppointmentSearchObjective = "Motivo: {0,-22}";
        private const string AppointmentSearchProduct = "Producto:         {0,-6}{1,-36}";
        private const string AppointmentSearchProductResult = "Resultado: {0,-19}";
        private const string AppointmentSearchAppointmentResult = "Resultado Cita:   {0,-72}";

        /// <summary>
        /// This mask has no alignments and is filled with string.Format directly, so the length of
        /// this line varies with the date, time and employee code.
        /// </summary>
        private const string AppointmentSearchDetailLine1 = "Fecha: {0}   Hora: {1}   Empleado: {2}";
        private const string AppointmentSearchDetailLine2 = "Cliente: {0,-10}  {1,-69}";
        private const string AppointmentSearchDetailLine3 = "Aproximación: {0,-26}   Acción: {1,-49}";
        private const string AppointmentSearchDetailLine4 = "Motivo: {0,-32}   Producto: {1,-47}";
        private const string AppointmentSearchDetailLine5 = "Descripción: {0,-77}";
        private const string AppointmentSearchDetailLine6 = "Comentarios: {0,-77}";

        #endregion

        #region PrintManager public type / attr 

        /// <summary>
        /// Selects which formatters fill the buffers and how PrintPage breaks pages. Only
        /// AppointmentDetail can carry header lines onto a later page; the two search types
        /// paginate only their table rows.
        /// </summary>
        public enum PrintType
        {
            AppointmentDetail,
            AppointmentSearchDetail,
            AppointmentSearchRelation
        }

        /// <summary>
        /// For AppointmentDetail this is the appointment being printed; for the search types its
        /// fields are read as the search criteria shown in the header and as switches for the
        /// optional relation columns.
        /// </summary>
        public static ExtendedAppointmentReports Data;
        /// <summary>
        /// Rows of the search reports; each element becomes one relation row or one seven-line
        /// detail block.
        /// </summary>
        public static ExtendedAppointmentReports[] SearchResult;

        #endregion

        #region PrintManager private attr

        /// <summary>
        /// Indexes into headLines that PrintPage draws with the bold font.
        /// </summary>
        private static List<int> headLinesWithBold = new List<int>();
        /// <summary>
        /// Indexes into headLines after which PrintPage advances one table line height instead of
        /// the doubled header height.
        /// </summary>
        private static List<int> headLinesWithLessSpacing = new List<int>();

        /// <summary>
        /// Header strings drawn at the top of the page; the ArrayLists hold strings, and PrintPage
        /// calls ToString on each item.
        /// </summary>
        private static ArrayList headLines = new ArrayList();
        private static ArrayList lines = new ArrayList();

        private static PrintType printType;
        /// <summary>
        /// Index of the first table row to draw on the next page; PrintPage saves it when a page
        /// fills up.
        /// </summary>
        private static int line = 0;
        /// <summary>
        /// Index of the header line where a continued appointment detail resumes; it stays 0 for
        /// the search types, so their header is drawn again on every page.
        /// </summary>
        private static int headLine = 0;
        /// <summary>
        /// Twice the font height, recomputed on each page from that page's Graphics.
        /// </summary>
        private static float lineHeightHeader;
        private static float lineHeightTable;
        private static float linePositionY;
        /// <summary>
        /// Column heading line of the relation table; only FormatSearchTable sets it, and PrintPage
        /// skips it while it is empty.
        /// </summary>
        private static string headerTable;

        #endregion

        #region PrintManager public method

        /// <summary>
        /// Fills the buffers for the chosen report and prints them synchronously. Data must be set
        /// for every type, and SearchResult for the search types.
        /// </summary>
        public static void PrintReport(PrintType type)
        {
            PrintDocument pd = new PrintDocument();

            try
            {
                // Handlers are attached before Print so the engine calls them for this job; the
                // finally block detaches them again.
                pd.PrintPage     += PrintDoc_PrintPage;
                pd.BeginPrint    += PrintDoc_BeginPrint;

                printType = type;

                // Fresh collections discard the output of the previous report, because all of
                // these fields are static and shared.
                headLines = new ArrayList();
                lines = new ArrayList();
                headerTable = string.Empty;
                headLinesWithBold = new List<int>();
                headLinesWithLessSpacing = new List<int>();

                if (printType == PrintType.AppointmentDetail)
                {
                    headLines.AddRange(FormatAppointmentData());
                }
                else if (printType == PrintType.AppointmentSearchDetail)
                {
                    headLines.AddRange(FormatSearchData(printType));
                    lines.AddRange(FormatSearchDetailTable());
                }
                else if (printType == PrintType.AppointmentSearchRelation)
                {
                    headLines.AddRange(FormatSearchData(printType));
                    lines.AddRange(FormatSearchTable());
                }

                // Print raises BeginPrint and then PrintPage for each page before it returns, so
                // the buffers must be complete at this point.
                pd.Print();
            }
            catch (System.Exception ex)
            {
                // Errors are only logged, so the caller gets no signal that nothing was printed.
                LoggerProxy.WriteError("ERROR: PrintReport - " + ex.Message);
            }
            finally
            {
                pd.PrintPage     -= PrintDoc_PrintPage;
                pd.BeginPrint    -= PrintDoc_BeginPrint;
                pd.Dispose();
            }    
        }

        #endregion

        #region PrintManager private method

        /// <summary>
        /// Rewinds both cursors so each print job starts at the first header line and the first
        /// row.
        /// </summary>
        private static void PrintDoc_BeginPrint(object sender, PrintEventArgs e)
        {
            line = 0;
            headLine = 0;
        }

        /// <summary>
        /// Draws one page. It starts with the header lines from headLine, then the column heading,
        /// then table rows from line. When a limit is reached it saves the cursor and requests
        /// another page.
        /// </summary>
        private static void PrintDoc_PrintPage(object sender, PrintPageEventArgs e)
        {
            try
            {
                // Header lines use double spacing by default; single spacing is kept for the
                // indexes listed in headLinesWithLessSpacing.
                lineHeightHeader = PrintManagerConstants.Font.GetHeight(e.Graphics) * 2;
                lineHeightTable = PrintManagerConstants.Font.GetHeight(e.Graphics);
                linePositionY = PrintManagerConstants.TopMargin;

                for (int i = headLine; i < headLines.Count; i++)
                {
                    // 1109 is the fixed vertical limit below which lines are drawn.
                    if (linePositionY < 1109)
                    {
                        if (headLinesWithBold.Contains(i))
                        {
                            e.Graphics.DrawString(headLines[i].ToString(), PrintManagerConstants.FontBold, Brushes.Black, PrintManagerConstants.LeftMargin, linePositionY);
                        }
                        else
                        {
                            e.Graphics.DrawString(headLines[i].ToString(), PrintManagerConstants.Font, Brushes.Black, PrintManagerConstants.LeftMargin, linePositionY);
                        }

                        if (headLinesWithLessSpacing.Contains(i))
                        {
                            linePositionY += lineHeightTable;
                        }
                        else
                        {
                            linePositionY += lineHeightHeader;
                        }
                    }
                    else if (printType == PrintType.AppointmentDetail)
                    {
                        // El detalle de la cita sigue en la página siguiente
                        headLine = i;
                        // The return skips the table part; the detail report has no rows, so the
                        // next page simply resumes at headLine.
                        e.HasMorePages = true;
                        return;
                    }
                }

                // Drawn after the header on every page, so each page of the relation report
                // repeats the column titles.
                if (headerTable.Length > 0)
                {
                    e.Graphics.DrawString(headerTable, PrintManagerConstants.FontBold, Brushes.Black, PrintManagerConstants.LeftMargin, linePositionY);
                    linePositionY += lineHeightTable;
                }

                var existRowsToPrint = false;
                var count = 0;
                for (int i = line; i < lines.Count; i++)
                {
                    if (printType == PrintType.AppointmentSearchDetail)
                    {
                        // The detail report breaks by row count and ignores the vertical position.
                        // Each result takes seven rows (six text lines and a blank), so 49 rows
                        // are seven results per page.
                        if (count != 49)
                        {
                            e.Graphics.DrawString(lines[i].ToString(), PrintManagerConstants.Font, Brushes.Black, PrintManagerConstants.LeftMargin, linePositionY);
                            linePositionY += lineHeightTable;
                            count++;
                        }
                        else
                        {
                            existRowsToPrint = true;
                            line = i;
                            break;
                        }
                    }
                    else
                    {
                        // The relation report breaks by position instead: rows are drawn while the
                        // next one would still start above the limit.
                        if (linePositionY < 1109)
                        {
                            e.Graphics.DrawString(lines[i].ToString(), PrintManagerConstants.Font, Brushes.Black, PrintManagerConstants.LeftMargin, linePositionY);
                            linePositionY += lineHeightTable;
                        }
                        else
                        {
                            existRowsToPrint = true;
                            line = i;
                            break;
                        }
                    }
                }

                // False ends the job; it stays false when the loop reaches the last row without a
                // break.
                e.HasMorePages = existRowsToPrint;
            }
            catch (System.Exception ex)
            {
                LoggerProxy.WriteError("ERROR: PrintDoc_PrintPage - " + ex.Message);
            }
        }

        /// <summary>
        /// Returns the appointment detail lines, or an empty array when Data is null. Bold and
        /// spacing flags are stored as indexes into this list, so they match headLines only because
        /// headLines is empty before AddRange.
        /// </summary>
        private static string[] FormatAppointmentData()
        {
            var totalItems = new List<string>();

            if (Data != null)
            {
                // Count taken before Add is the index that the next line will get.
                headLinesWithBold.Add(totalItems.Count);
                totalItems.Add(AppointmentDetailTitle);
                totalItems.Add(FormatString(AppointmentDetailSubject, Data.Subject, 74));
                totalItems.Add(FormatString(AppointmentDetailStartDate, (Data.Start != null) ? ((DateTime)Data.Start).ToString("dd/MM/yyyy") : string.Empty, 14) +
                               FormatString(AppointmentDetailStartTime, (Data.Start != null) ? ((DateTime)Data.Start).ToString("HH:mm") : string.Empty, 9) +
                               FormatString(AppointmentDetailEndTime, (Data.End != null) ? ((DateTime)Data.End).ToString("HH:mm") : string.Empty, 9));
                totalItems.Add(FormatString(AppointmentDetailClient, Data.ClientCode, 12, Data.ClientName, 62));
                totalItems.Add(FormatString(AppointmentDetailAproximation, Data.AproximationDescription, 74));
                totalItems.Add(FormatString(AppointmentDetailDescription, Data.Description, 74));
                totalItems.Add(FormatString(AppointmentDetailObjective, Data.ObjectiveDescription, 44) +
                               FormatString(AppointmentDetailReference, Data.Reference, 17));
                totalItems.Add(FormatString(AppointmentDetailSourceOffice, Data.SourceOfficeCode, 6, Data.SourceOfficeDescription, 68));

                headLinesWithBold.Add(totalItems.Count);
                headLinesWithLessSpacing.Add(totalItems.Count);
                totalItems.Add(FormatString(AppointmentDetailProductsLiteral, "Producto", 35, "Resultado", 25, "Causa Resultado", 30));

                headLinesWithLessSpacing.Add(totalItems.Count);
                totalItems.Add(FormatString(AppointmentDetailProducts, "1", 1, Data.ProductCode1, 5, Data.Product1Description, 26, Data.ResultProduct1Description, 23, Data.ResultCauseProduct1Description, 29));
                headLinesWithLessSpacing.Add(totalItems.Count);
                totalItems.Add(FormatString(AppointmentDetailProducts, "2", 1, Data.ProductCode2, 5, Data.Product2Description, 26, Data.ResultProduct2Description, 23, Data.ResultCauseProduct2Description, 29));
                headLinesWithLessSpacing.Add(totalItems.Count);
                totalItems.Add(FormatString(AppointmentDetailProducts, "3", 1, Data.ProductCode3, 5, Data.Product3Description, 26, Data.ResultProduct3Description, 23, Data.ResultCauseProduct3Description, 29));
                headLinesWithLessSpacing.Add(totalItems.Count);
                totalItems.Add(FormatString(AppointmentDetailProducts, "4", 1, Data.ProductCode4, 5, Data.Product4Description, 26, Data.ResultProduct4Description, 23, Data.ResultCauseProduct4Description, 29));
                // The fifth product row is not flagged, so a full header height follows it and
                // separates the table from the result line.
                totalItems.Add(FormatString(AppointmentDetailProducts, "5", 1, Data.ProductCode5, 5, Data.Product5Description, 26, Data.ResultProduct5Description, 23, Data.ResultCauseProduct5Description, 29));

                totalItems.Add(FormatString(AppointmentDetailResult, Data.AppointmentResultDescription, 28) +
                               FormatString(AppointmentDetailResultCause, Data.AppointmentResultCauseDescription, 23));

                headLinesWithLessSpacing.Add(totalItems.Count);
                totalItems.Add(AppointmentDetailComments);

                // Comments are split into 90-character lines. For 200 characters this gives chunks
                // of 90, 90 and 20. With exactly 90 characters the one chunk leaves the count at
                // 0, and an empty comment adds no line after the label.
                var totalCommentChars = Data.Comments.Length;
                var comments = Data.Comments;
                while (totalCommentChars > 0)
                {
                    if (totalCommentChars < 90)
                    {
                        headLinesWithLessSpacing.Add(totalItems.Count);
                        totalItems.Add(comments);
                        totalCommentChars = 0;
                    }
                    else
                    {
                        headLinesWithLessSpacing.Add(totalItems.Count);
                        totalItems.Add(comments.Substring(0, 90));
                        totalCommentChars = totalCommentChars - 90;
                        comments = comments.Substring(90, totalCommentChars);
                    }
                }
            }

            return totalItems.ToArray();
        }

        /// <summary>
        /// Builds the criteria block shared by both search reports from Data. Only the title is
        /// bold, so every other line gets double spacing.
        /// </summary>
        private static string[] FormatSearchData(PrintType printType)
        {
            var totalItems = new List<string>();

            if (Data != null)
            {
                headLinesWithBold.Add(totalItems.Count);
                if (printType == PrintType.AppointmentSearchDetail)
                {
                    totalItems.Add(AppointmentsSearchDetailTitle);
                }
                else
                {
                    totalItems.Add(AppointmentsSearchRelationTitle);
                }
                totalItems.Add(FormatString(AppointmentSearchTargetUser, Data.TargetUserDescription, 22) +
                               FormatString(AppointmentSearchDateFrom, (Data.Start != null) ? ((DateTime)Data.Start).ToString("dd/MM/yyyy") : string.Empty, 12) +
                               FormatString(AppointmentSearchDateTo, (Data.End != null) ? ((DateTime)Data.End).ToString("dd/MM/yyyy") : string.Empty, 12));
                totalItems.Add(FormatString(AppointmentSearchClient, Data.ClientCode, 12, Data.ClientName, 30));
                totalItems.Add(FormatString(AppointmentSearchAproximation, Data.AproximationDescription, 42) +
                               FormatString(AppointmentSearchCategory, Data.CategoryDescription, 19));
                totalItems.Add(FormatString(AppointmentSearchAction, Data.Action, 9, Data.ActionDescription, 32) +
                               FormatString(AppointmentSearchObjective, Data.ObjectiveDescription, 22));
                totalItems.Add(FormatString(AppointmentSearchProduct, Data.ProductCode1, 6, Data.Product1Description, 35) +
                               FormatString(AppointmentSearchProductResult, Data.ResultProduct1Description, 16));
                totalItems.Add(FormatString(AppointmentSearchAppointmentResult, Data.AppointmentResultDescription, 72));
                // The empty last line adds one header height of space before the table.
                totalItems.Add(string.Empty);                
            }

            return totalItems.ToArray();
        }

        /// <summary>
        /// Builds the relation table: the heading goes into headerTable and one row per
        /// SearchResult element is returned. Date and employee have fixed widths of 9 and 6.
        /// </summary>
        private static string[] FormatSearchTable()
        {
            var totalItems = new List<string>();
            var labels = new List<string>();

            labels.Add("Fecha");
            labels.Add("Empl.");
            labels.Add("Cliente");

            // Starts at 1 for the client column; each optional column and the description add one.
            // The printable width is then shared equally among them.
            int availableColumns = 1;
            // An optional column is added only when the matching criterion in Data is an empty
            // string. Null or a filled value leaves it out.
            if (Data.ObjectiveDescription != null && Data.ObjectiveDescription.Length == 0)
            {
                labels.Add("Motivo");
                availableColumns++;
            }

            if (Data.ActionDescription != null && Data.ActionDescription.Length == 0)
            {
                labels.Add("Acción");
                availableColumns++;
            }

            if (Data.Product1Description != null && Data.Product1Description.Length == 0)
            {
                labels.Add("Producto");
                availableColumns++;
            }

            if (Data.ResultProduct1Description != null && Data.ResultProduct1Description.Length == 0 &&
                Data.AppointmentResultDescription != null && Data.AppointmentResultDescription.Length == 0)
            {
                labels.Add("Resultado");
                availableColumns++;
            }


            labels.Add("Descripción");
            availableColumns++;

            // The mask must get exactly one placeholder per label; the row loop below repeats the
            // same conditions so that each row supplies the same number of values.
            string mask = "{0,-9}{1,-6}";
            // Integer division. With no optional column, client and description each get half of
            // LineWidthRelationSearch.
            var columnSize = PrintManagerConstants.LineWidthRelationSearch / availableColumns;

            // Starts at 2 because slots 0 and 1 are already in the fixed prefix.
            for (int i = 2; i < labels.Count; i++)
            {
                mask += "{" + i + ",-" + columnSize + "}";
            }

            headerTable = string.Format(mask, labels.ToArray());

            for (int i = 0; i < SearchResult.Length; i++)
            {
                List<string> columns = new List<string>();
                columns.Add(FormatString("{0}", (SearchResult[i].Start != null) ? ((DateTime)SearchResult[i].Start).ToString("dd-MM-yy") : string.Empty, 9));
                columns.Add(FormatString("{0}", SearchResult[i].TargetUserCode, 6));
                columns.Add(FormatString("{0}", SearchResult[i].ClientName, columnSize - 1));

                // These conditions must stay identical to the heading conditions above. Fewer
                // values than placeholders would make string.Format throw.
                if (Data.ObjectiveDescription != null && Data.ObjectiveDescription.Length == 0)
                {
                    columns.Add(FormatString("{0}", SearchResult[i].ObjectiveDescription, columnSize - 1));
                }

                if (Data.ActionDescription != null && Data.ActionDescription.Length == 0)
                {
                    columns.Add(FormatString("{0}", SearchResult[i].ActionDescription, columnSize - 1));
                }

                if (Data.Product1Description != null && Data.Product1Description.Length == 0)
                {
                    columns.Add(FormatString("{0}", SearchResult[i].Product1Description, columnSize - 1));
                }

                if (Data.ResultProduct1Description != null && Data.ResultProduct1Description.Length == 0 &&
                    Data.AppointmentResultDescription != null && Data.AppointmentResultDescription.Length == 0)
                {
                    // The result column shows the global result, and it appears only when both
                    // result criteria are empty strings.
                    columns.Add(FormatString("{0}", SearchResult[i].GlobalResultDescription, columnSize - 1));
                }

                // Cells are cut to columnSize - 1 characters, so at least one space separates them
                // inside each columnSize slot.
                columns.Add(FormatString("{0}", SearchResult[i].Description, columnSize - 1));

                totalItems.Add(string.Format(mask, columns.ToArray()));
            }

            return totalItems.ToArray();
        }

        /// <summary>
        /// Returns seven lines per search result, including the blank separator. PrintPage's 49-row
        /// page break depends on that count. Nothing is returned unless both Data and SearchResult
        /// are set.
        /// </summary>
        private static string[] FormatSearchDetailTable()
        {
            var totalItems = new List<string>();

            if (Data != null && SearchResult != null)
            {
                foreach (var result in SearchResult)
                {
                    // Date and time both come from Start and are left empty when Start is null.
                    totalItems.Add(string.Format(AppointmentSearchDetailLine1, (result.Start != null) ? ((DateTime)result.Start).ToString("dd/MM/yyyy") : string.Empty, (result.Start != null) ? ((DateTime)result.Start).ToString("HH:mm") : string.Empty, result.TargetUserCode));
                    totalItems.Add(FormatString(AppointmentSearchDetailLine2, result.ClientCode, 10, result.ClientName, 69));
                    totalItems.Add(FormatString(AppointmentSearchDetailLine3, result.AproximationDescription, 26, result.ActionDescription, 49));
                    totalItems.Add(FormatString(AppointmentSearchDetailLine4, result.ObjectiveDescription, 32, result.Product1Description, 47));
                    totalItems.Add(FormatString(AppointmentSearchDetailLine5, result.Description, 77));
                    totalItems.Add(FormatString(AppointmentSearchDetailLine6, result.Comments, 77));
                    totalItems.Add(string.Empty);
                }
            }
            return totalItems.ToArray();
        }

        #region PrintManager private method - FormatString

        /// <summary>
        /// Parameters come in pairs: a value followed by its width. Each value is converted to a
        /// string, null becoming empty, and then forced to exactly that width before it is placed
        /// into the mask. A missing last width throws when the width is looked up.
        /// </summary>
        private static string FormatString(string mask, params object[] parameters)
        {
            List<string> textArray = new List<string>();
            List<int> intArray = new List<int>();

            for (int i = 0; i < parameters.Length; i++)
            {
                int remainder = 0;
                // Even positions are values and odd positions are widths.
                System.Math.DivRem(i, 2, out remainder);

                if (remainder == 0)
                {
                    textArray.Add(System.Convert.ToString(parameters[i]));
                }
                else
                {
                    intArray.Add(System.Convert.ToInt32(parameters[i]));
                }
            }

            for (int i = 0; i < textArray.Count; i++)
            {
                // The value is padded and then cut, so "ABCDEFG" with width 5 gives "ABCDE" and
                // "AB" gives "AB   ".
                textArray[i] = textArray[i].PadRight(intArray[i]).Substring(0, intArray[i]);
            }

            // If a mask slot is wider than the cut width, the mask adds more padding. The
            // objective cut to 44 in a 45-wide slot leaves one space before "Referencia".
            return string.Format(mask, textArray.ToArray());
        }

        #endregion
        
        #endregion
    }
}
