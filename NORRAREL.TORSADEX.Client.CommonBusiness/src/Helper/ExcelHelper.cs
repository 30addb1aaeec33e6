/*
 * Moves data between DataTables, object lists, grid-bound lists and Aspose.Cells workbooks. Every
 * method uses the first worksheet except ListsToExcelCells, which rewrites the third. Writers put
 * each value in a cell, and some turn Image values into JPEG pictures anchored at the same row and
 * column. The file reader exports the used range to a DataTable, then puts each sheet picture back
 * into the cell under its upper-left corner. Most methods report through a bool and an out error
 * string that gathers per-cell messages, so true can come with a non-empty error.
 */
using Aspose.Cells;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;
using System;
using System.Collections;
using System.Collections.Generic;
using System.ComponentModel;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;

namespace NORRAREL.TORSADEX.Client.CommonBusiness.Helper
{
    public class ExcelHelper
    {
        /// <summary>
        /// 将DataTable导出到相应的excel文档
        /// </summary>
        /// <param name="dataTable">要导出的dataTable</param>
        /// <param name="filePath">导出文档路径</param>
        /// <param name="error">返回错误信息</param>
        /// <returns>是否成功</returns>
        public static bool DataTableToExcel(DataTable dataTable, string filePath, out string error)
        {
            error = string.Empty;
            try
            {
                if (dataTable == null)
                {
                    error = "数据表为NULL！";
                    return false;
                }

                Workbook book = new Workbook();
                Worksheet sheet = book.Worksheets[0];                
                Cells cells = sheet.Cells;
                // i is the sheet row. It is raised before any cell is written, so the first data
                // row lands on sheet row 1 and row 0 stays empty, since no header is written here.
                // Example: three DataRows fill sheet rows 1 to 3.
                int i = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    i = i + 1;
                    // A failure in one row is appended to error and the loop moves on. The method
                    // can therefore return true while error lists lost rows, and cells written
                    // before the failure in that row stay.
                    try
                    {
                        for (int j = 0; j < dataTable.Columns.Count; j++)
                        {
                            if (row[j] is Image)
                            {
                                Image img = (Image)row[j];
                                // The image is saved as JPEG into a stream and added as a picture
                                // anchored at cell (i, j). The cell itself gets no value.
                                MemoryStream ms = new MemoryStream();
                                img.Save(ms, ImageFormat.Jpeg);
                                sheet.Pictures.Add(i, j, ms);
                            }
                            else
                                cells[i, j].PutValue(row[j]);
                        }
                    }
                    catch (Exception ex)
                    {
                        error = error + "Error:" + ex.Message;
                    }
                }
                // A save failure falls to the outer catch, which returns false with the messages
                // gathered so far.
                book.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                error = error + "Error:" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 将DataTable导出到相应的excel文档,以无标题列方式显示
        /// </summary>
        /// <param name="dataTable">要导出的dataTable</param>
        /// <param name="filePath">导出文档路径</param>
        /// <param name="error">返回错误信息</param>
        /// <returns>是否成功</returns>
        public static bool DataTableToExcelNoTitle(DataTable dataTable, string filePath, out string error)
        {
            error = string.Empty;
            try
            {
                if (dataTable == null)
                {
                    error = "数据表为NULL！";
                    return false;
                }

                Workbook book = new Workbook();
                Worksheet sheet = book.Worksheets[0];                
                Cells cells = sheet.Cells;
                // Unlike DataTableToExcel, i starts at 0 and is raised after the row, so data
                // begins on sheet row 0.
                int i = 0;
                foreach (DataRow row in dataTable.Rows)
                {
                    try
                    {
                        for (int j = 0; j < dataTable.Columns.Count; j++)
                        {
                            if (row[j] is Image)
                            {
                                Image img = (Image)row[j];
                                MemoryStream ms = new MemoryStream();
                                img.Save(ms, ImageFormat.Jpeg);
                                sheet.Pictures.Add(i, j, ms);
                            }
                            else
                                cells[i, j].PutValue(row[j]);
                        }
                    }
                    catch (Exception ex)
                    {
                        error = error + "Error:" + ex.Message;
                    }
                    i = i + 1;
                }
                // Column widths and row heights are fitted only in this overload, after every cell
                // and picture is in place.
                sheet.AutoFitColumns();
                sheet.AutoFitRows();
                book.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                error = error + "Error:" + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 将DataTable导出到相应的excel文档,以无标题列方式显示,并指定导出行
        /// </summary>
        /// <param name="dataTable">要导出的dataTable</param>
        /// <param name="filePath">导出文档路径</param>
        /// <param name="start">起始行</param>
        /// <param name="end">结束行</param>
        /// <param name="error">返回错误信息</param>
        /// <returns>是否成功</returns>
        public static bool DataTableToExcelNoTitle(DataTable dataTable, string filePath, int start, int end, out string error)
        {
            error = string.Empty;
            try
            {
                // A reversed range is refused before anything else, so no file is written.
                if (end < start)
                {
                    error = "数据表为NULL！";
                    return false;
                }
                // start is taken as 1-based and turned into a zero-based index; start 0 is left as
                // is. end acts as an exclusive zero-based bound, which equals an inclusive 1-based
                // last row. Example: start 2, end 4 reads DataRows 1 to 3 and writes them to sheet
                // rows 0 to 2. Start 0 and start 1 both begin at the first row.
                if (start > 0)
                {
                    start--;
                }
                if (dataTable == null)
                {
                    error = "数据表为NULL！";
                    return false;
                }
                // end is clamped to the row count so the loop stops at the last row. Example: end
                // 100 on a 10-row table exports through row 10.
                if (end > dataTable.Rows.Count)
                {
                    end = dataTable.Rows.Count;
                }
                Workbook book = new Workbook();
                Worksheet sheet = book.Worksheets[0];
                Cells cells = sheet.Cells;
                // i counts written sheet rows from 0, independent of the source index m.
                int i = 0;
                for (int m = start; m < end; m++)
                {
                    try
                    {
                        for (int j = 0; j < dataTable.Columns.Count; j++)
                        {
                            if (dataTable.Rows[m][j] is Image)
                            {
                                Image img = (Image)dataTable.Rows[m][j];
                                MemoryStream ms = new MemoryStream();
                                img.Save(ms, ImageFormat.Jpeg);
                                sheet.Pictures.Add(i, j, ms);
                            }
                            else
                                cells[i, j].PutValue(dataTable.Rows[m][j]);
                        }
                    }
                    catch (Exception ex)
                    {
                        error = error + "Error:" + ex.Message;
                    }
                    i = i + 1;
                }
                book.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                error = error + "Error:" + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 将DataTable导出到相应的excel文档
        /// </summary>
        /// <param name="dataTable">要导出的dataTable</param>
        /// <param name="filePath">导出文档路径</param>
        /// <param name="error">返回错误信息</param>
        /// <returns>是否成功</returns>
        public static bool DataTableToExcelHasTitle(DataTable dataTable, string filePath, out string error)
        {
            error = string.Empty;
            Workbook wk = new Workbook();
            try
            {
                if (dataTable == null)
                {
                    error = "数据表为NULL！";
                    return false;
                }

                //1.标题style
                int styleIndex = wk.Styles.Add();//新增style
                // The style is fetched by the index that Add returned, and this one instance is
                // reused for every header cell below.
                Style Star_Style = wk.Styles[styleIndex];

                Star_Style.HorizontalAlignment = TextAlignmentType.Center;//文字居中

                Star_Style.ForegroundColor = System.Drawing.Color.FromArgb(153, 204, 0);//背景颜色
                Star_Style.Pattern = BackgroundType.Solid;//设置背景样式
                Star_Style.Font.IsBold = true;

                //2.接受标题
                int rowIndex = 0;
                for (int k = 0; k < dataTable.Columns.Count; k++)
                {
                    DataColumn col = dataTable.Columns[k]; //数据表某字段的列属性
                    // The header text is the column caption, falling back to the column name only
                    // when Caption is null.
                    string dispName = col.Caption != null ? col.Caption : col.ColumnName;//列的标题选项
                    wk.Worksheets[0].Cells[rowIndex, k].PutValue(dispName);//新建单元格
                    //设置标题样式
                    wk.Worksheets[0].Cells[rowIndex, k].Style = Star_Style;//设置样式
                }
                rowIndex++;//行移动

                //导出明细
                foreach (DataRow dr in dataTable.Rows)
                {
                    for (int colIndex = 0; colIndex < dataTable.Columns.Count; colIndex++)
                    {
                        // Every value goes through ToString, so numbers and dates become text
                        // cells and DBNull becomes an empty string. Image values are not turned
                        // into pictures here.
                        wk.Worksheets[0].Cells[rowIndex, colIndex].PutValue(dr[colIndex].ToString());
                    }
                    rowIndex++;
                }

                for (int colIndex = 0; colIndex < dataTable.Columns.Count; colIndex++)
                {
                    // Each column width is fitted only against rows 0 through 150, so longer
                    // content further down does not widen it.
                    wk.Worksheets[0].AutoFitColumn(colIndex,0,150);
                }
                // Freezes the panes below row 0 so the header row stays in view while scrolling.
                wk.Worksheets[0].FreezePanes(1,0,1,dataTable.Columns.Count);
                wk.Save(filePath);
                return true;
            }
            catch (Exception ex)
            {
                error = error + "Error:" + ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 从Excel中得到DataTable 
        /// </summary>
        /// <param name="filePath">Excel所在路径 </param>
        /// <param name="dataTable">读取成功返回DataTable</param>
        /// <param name="error">失败信息</param>
        /// <returns>读取success</returns>
        public static bool ExcelFileToDataTable(string filePath, out DataTable dataTable, out string error)
        {
            error = string.Empty;
            dataTable = null;
            try
            {
                if (!File.Exists(filePath))
                {
                    error = "文件不存在";
                    return false;
                }
                Workbook book = new Workbook();
                book.Open(filePath);
                Worksheet sheet = book.Worksheets[0];
                // The range starts at cell (0,0), so a header row in the file comes back as the
                // first data row. The counts come from the last cells holding data. Example: data
                // in A1:C5 gives MaxDataRow 4 and MaxDataColumn 2, so the table has 5 rows by 3
                // columns.
                dataTable = sheet.Cells.ExportDataTable(0, 0, sheet.Cells.MaxDataRow + 1, sheet.Cells.MaxDataColumn + 1);
                Pictures pictures = sheet.Pictures;
                // Pictures are merged only when the first sheet has any. A merge failure is added
                // to error, but the read still returns true with the table.
                if (pictures.Count > 0)
                {
                    string insertError;
                    // The same table object is passed in and handed back, so dataTable keeps all
                    // its rows even when some pictures fail.
                    if (!InsertPicturesIntoDataTable(pictures, dataTable, out dataTable, out insertError))
                    {
                        error = error + insertError;
                    }
                }
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 从Excel中得到Object的列表
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="lists"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ExcelFileToLists(string filePath, out ArrayList[] lists, out string error)
        {
            lists = null;
            DataTable dataTable;
            Pictures pictures;
            // The file is opened twice: once for the table, and once more for the picture
            // collection used below. Each call assigns error afresh, so error ends up holding only
            // what the second call and the loop below add.
            if (!ExcelFileToDataTable(filePath, out dataTable, out error))
            {
                return false;
            }
            if (!GetPicturesFromExcelFile(filePath, out pictures, out error))
            {
                return false;
            }
            // One ArrayList per table row, each holding that row's values in column order, so
            // lists[r][c] mirrors dataTable.Rows[r][c].
            lists = new ArrayList[dataTable.Rows.Count];
            int i = 0;
            foreach (DataRow row in dataTable.Rows)
            {
                lists[i] = new ArrayList(dataTable.Columns.Count);
                for (int j = 0; j <= dataTable.Columns.Count - 1; j++)
                {
                    lists[i].Add(row[j]);
                }
                i++;
            }
            // Each picture's bytes are decoded to an Image that replaces the value at its
            // upper-left row and column. A picture that cannot be decoded or placed adds its
            // message to error, the rest continue, and the method still returns true.
            foreach (Picture picture in pictures)
            {
                try
                {
                    MemoryStream ms = new MemoryStream();
                    ms.Write(picture.Data, 0, picture.Data.Length);
                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    if (picture.UpperLeftRow <= dataTable.Rows.Count
                        && picture.UpperLeftColumn <= dataTable.Columns.Count)
                    {
                        lists[picture.UpperLeftRow][picture.UpperLeftColumn] = img;
                    }
                   
                }
                catch (Exception ex)
                {
                    error = error + ex.Message;
                }
            }
            return true;
        }
        /// <summary>
        /// 从excel文件中读取图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="pictures"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool GetPicturesFromExcelFile(string filePath, out Pictures pictures, out string error)
        {
            error = "";
            pictures = null;
            try
            {
                if (!File.Exists(filePath))
                {
                    error = "文件不存在";
                    return false;
                }

                // A workbook is opened here, and the Pictures collection of its first worksheet is
                // what the caller receives.
                Workbook book = new Workbook();
                book.Open(filePath);
                pictures = book.Worksheets[0].Pictures;
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 从ArrayList向EXCEL表中生成
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="lists"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ListsToExcelFile(string filePath, IList[] lists, out string error)
        {
            error = "";
            // A new workbook is built, so the clears below act on an empty sheet, and saving
            // writes a fresh file at filePath.
            Workbook book = new Workbook();
            Worksheet sheet = book.Worksheets[0];            
            Cells cells = sheet.Cells;
            int i = 0;
            sheet.Pictures.Clear();
            cells.Clear();
            // Each list becomes one sheet row and each item one column. Image items become JPEG
            // pictures at (row, column), and other items are put as cell values. A null lists
            // throws here before anything is saved.
            foreach (IList itemlist in lists)
            {
                for (int j = 0; j <= itemlist.Count - 1; j++)
                {
                    try
                    {
                        // A null item makes GetType throw. The catch records the message, the cell
                        // stays empty, and the method still saves and returns true.
                        System.Console.WriteLine(j.ToString(CultureInfo.InvariantCulture) + ":" + itemlist[j].GetType());
                        if (itemlist[j] is Image)
                        {
                            Image img = (Image)itemlist[j];
                            MemoryStream ms = new MemoryStream();
                            img.Save(ms, ImageFormat.Jpeg);
                            sheet.Pictures.Add(i, j, ms);
                        }
                        else
                            cells[i, j].PutValue(itemlist[j]);
                    }
                    catch (Exception ex)
                    {
                        error = error + ex.Message;
                    }
                }
                i++;
            }
            book.Save(filePath);
            return true;
        }
        /// <summary>
        /// 插入图片到数据表
        /// </summary>
        /// <param name="pictures"></param>
        /// <param name="fromdatatable"></param>
        /// <param name="dataTable"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        private static bool InsertPicturesIntoDataTable(IEnumerable pictures,
            DataTable fromdatatable, out DataTable dataTable, out string error)
        {
            error = string.Empty;
            dataTable = fromdatatable;
            // Select with no filter returns the table's current rows as an array, which the loop
            // indexes by each picture's upper-left row.
            DataRow[] datarows = dataTable.Select();
            foreach (Picture item in pictures)
            {
                try
                {
                    Console.WriteLine(item.GetType().ToString());
                    MemoryStream ms = new MemoryStream();
                    ms.Write(item.Data, 0, item.Data.Length);
                    System.Drawing.Image img = System.Drawing.Image.FromStream(ms);
                    // The image replaces the value at the picture's upper-left row and column. A
                    // position outside the table, or bytes that are not an image, throw and are
                    // recorded with the [0114-01] prefix.
                    datarows[item.UpperLeftRow][item.UpperLeftColumn] = img;
                }
                catch (Exception ex)
                {
                    error = error + " [0114-01]:" + ex.Message;
                }
            }
            // Returns true only when every picture was placed without error.
            return string.IsNullOrEmpty(error);
        }
        /// <summary>
        /// 把列表存入excel的第3个sheet中，此方法会清空该sheet中的内容
        /// </summary>
        /// <param name="lists"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ListsToExcelCells(string filePath, IList lists, out string error)
        {
            error = "";
            Workbook book = new Workbook();
            book.Open(filePath);
            // Works on the third worksheet of an existing file. A missing file or a workbook with
            // fewer than three sheets throws, and nothing here catches it.
            Worksheet sheet = book.Worksheets[2];            
            Cells cells = sheet.Cells;            
            // The sheet is emptied first, so a null or empty list still saves the file with that
            // sheet cleared.
            sheet.Pictures.Clear();
            cells.Clear();
            if ((lists != null) && (lists.Count > 0))
            {
                for (int j = 0; j <= lists.Count - 1; j++)
                {
                    try
                    {
                        // Items go down column A from row 0. The first failure returns false
                        // before Save, so the file on disk is left unchanged.
                        cells[j, 0].PutValue(lists[j]);
                    }
                    catch (Exception ex)
                    {
                        error = error + ex.Message;
                        return false;
                    }
                }
            }
            book.Save(filePath);
            return true;
        }

        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lstT"></param>
        /// <param name="gridView"></param>
        /// <param name="filePath"></param>
        public static void Export<T>(IList<T> lstT, GridView gridView, string filePath)
        {
            // The table gets one column per grid column, named by caption and skipping the 序号
            // caption. A caption used twice makes Columns.Add throw.
            DataTable dt = new DataTable();
            foreach (GridColumn gc in gridView.Columns)
            {
                if (gc.Caption.Equals("序号"))
                    continue;
                else
                    dt.Columns.Add(gc.Caption);
            }

            Type modelType = typeof(T);
            PropertyDescriptorCollection properties =
                TypeDescriptor.GetProperties(modelType);

            for (int i = 0; i < lstT.Count; i++)
            {
                DataRow row = dt.NewRow();
                for (int j = 0; j < gridView.Columns.Count; j++)
                {
                    if (gridView.Columns[j].Caption.Equals("序号"))
                        continue;
                    // Columns without a FieldName keep their table column but are never filled, so
                    // they export as empty text.
                    if (string.IsNullOrEmpty(gridView.Columns[j].FieldName))
                        continue;

                    // The value is read by the column's FieldName from T's property descriptors. A
                    // FieldName with no such property makes the indexer return null, and this line
                    // throws.
                    object o = properties[gridView.Columns[j].FieldName].GetValue(lstT[i]);
                    // Fields whose name ends in Time are written only when the value is a
                    // DateTime. Values at or before midnight on 2000-01-01 become an empty string.
                    // Non-DateTime values leave the cell DBNull. Example: 1999-12-31 exports
                    // blank, and 2005-03-01 exports as its text.
                    if (gridView.Columns[j].FieldName.EndsWith("Time"))
                    {
                        if (o is DateTime)
                        {

                            row[gridView.Columns[j].Caption] = ((DateTime)o) > new DateTime(2000, 1, 1) ? o : string.Empty;
                        }
                    }
                    else
                    {
                        row[gridView.Columns[j].Caption] = o;
                    }


                }
                dt.Rows.Add(row);
            }
            string error = "";
            // The bool result is not checked. Instead, error is set only when the call fails, and
            // a non-empty error is rethrown as an Exception carrying that text.
            DataTableToExcelHasTitle(dt, filePath, out error);
            if (!string.IsNullOrEmpty(error))
            {
                throw new Exception(error);
            }
        }


        /// <summary>
        /// 导出到Excel
        /// </summary>
        /// <typeparam name="T"></typeparam>
        /// <param name="lstT"></param>
        /// <param name="gridView"></param>
        /// <param name="filePath"></param>
        public static void Export2<T>(IList<T> lstT, GridView gridView, string filePath)
        {
            // A null or empty list returns at once and no file is created.
            if (lstT == null || lstT.Count == 0)
                return;

            Workbook wk= new Workbook();
            int styleIndex = wk.Styles.Add();//新增style
            Style Star_Style = wk.Styles[styleIndex];
            Star_Style.HorizontalAlignment = TextAlignmentType.Center;//文字居中
            Star_Style.ForegroundColor = System.Drawing.Color.FromArgb(153, 204, 0);//背景颜色
            Star_Style.Pattern = BackgroundType.Solid;//设置背景样式
            Star_Style.Font.IsBold = true;

            // colIndex counts only exported header cells, so skipping the 序号 column leaves no gap.
            int colIndex = 0;
            foreach (GridColumn gc in gridView.Columns)
            {
                if (gc.Caption.Equals("序号"))
                    continue;
                else
                {
                    string dispName = gc.Caption != null ? gc.Caption : gc.FieldName;//列的标题选项
                    wk.Worksheets[0].Cells[0, colIndex].PutValue(dispName);//新建单元格
                    //设置标题样式
                    wk.Worksheets[0].Cells[0, colIndex].Style = Star_Style;
                    colIndex++;
                }
            }

            Type modelType = typeof(T);
            PropertyDescriptorCollection properties =
                TypeDescriptor.GetProperties(modelType);

            // Data starts at sheet row i+1 because row 0 holds the header.
            for (int i = 0; i < lstT.Count; i++)
            {
                // dataColIndex stays in step with the header. It skips 序号 columns just as the
                // header loop does, and it still advances for columns without a FieldName, so
                // their cells stay blank instead of shifting later values left.
                int dataColIndex = 0;
                for (int j = 0; j < gridView.Columns.Count; j++)
                {
                    if (gridView.Columns[j].Caption.Equals("序号"))
                        continue;
                    if (string.IsNullOrEmpty(gridView.Columns[j].FieldName))
                    {
                        dataColIndex++;
                        continue;
                    }
                    object o = properties[gridView.Columns[j].FieldName].GetValue(lstT[i]);
                    
                    // Null values leave the cell empty. So do Time fields that are not DateTime or
                    // fall at or before 2000-01-01. Everything else is written as ToString text,
                    // so numbers and dates follow the current culture and arrive as text cells.
                    if (o != null)
                    {
                        if (gridView.Columns[j].FieldName.EndsWith("Time"))
                        {
                            if (o is DateTime)
                            {
                                if ((DateTime)o > new DateTime(2000, 1, 1))
                                {
                                    wk.Worksheets[0].Cells[i+1, dataColIndex].PutValue(o.ToString());
                                }
                            }
                        }
                        else
                        {
                            wk.Worksheets[0].Cells[i+1, dataColIndex].PutValue(o.ToString());
                        }
                    }
                    dataColIndex++;
                }
            }

            //设置自动列宽等
            for (int colIndex2 = 0; colIndex2 < gridView.Columns.Count; colIndex2++)
            {
                // The loop fits every index up to the grid's full column count, including
                // positions past the exported ones, each measured over rows 0 to 150.
                wk.Worksheets[0].AutoFitColumn(colIndex2,0,150);
            }
            wk.Worksheets[0].FreezePanes(1, 0, 1, gridView.Columns.Count);
            // Unlike the bool-returning methods, any failure here, including the save, reaches the
            // caller as an exception.
            wk.Save(filePath);
        }
    }
}
