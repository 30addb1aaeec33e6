/*
 * Moves data between Aspose.Cells workbooks and DataTables, lists and DevExpress grid rows, and
 * reads or writes only the first worksheet except in ListsToExcelCells, which rewrites the third.
 * The writers create a workbook, place each value or Bitmap picture at a row and column, and may
 * add a styled, frozen header row and auto-fit before saving to the given path. Most methods
 * report through a bool plus an error string that gathers per-row messages, so a true result can
 * still carry errors. ExcelFileToDataTable exports the sheet's used range, then hands its pictures
 * to InsertPicturesIntoDataTable, which decodes them into the matching DataTable cells. Export and
 * Export2 turn objects into rows by reading the properties named by each grid column's FieldName.
 */
#region using

using System;
using System.Collections;
using System.Collections.Generic;
using System.Data;
using System.Drawing;
using System.Drawing.Imaging;
using System.Globalization;
using System.IO;
using Aspose.Cells;
using DevExpress.XtraGrid.Columns;
using DevExpress.XtraGrid.Views.Grid;

#endregion

namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// Excel导出工具
    /// </summary>
    public class AsposeUtil
    {
        /// <summary>
        /// 表格导出Excel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="filePath"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool DataTableToExcel(DataTable dataTable, string filePath, out string error)
        {
            // error starts empty so the per-row catch below can append to it, and a caller can
            // tell a clean run from a partly failed one.
            error = string.Empty;
            
            try
            {
                if (dataTable == null)
                {
                    error = "DataTableToExcel:dataTable is null";
                    return false;
                }

                // Everything is written to the first worksheet of this new workbook.
                var workbook = new Workbook();//工作簿 

                var sheet = workbook.Worksheets[0];

                //工作表 
                var cells = sheet.Cells;//单元格
                // m is bumped before each row is written, so the first DataRow lands on sheet row
                // 1 and row 0 stays empty. With three rows the sheet uses rows 1 to 3, and no
                // header is written.
                var m = 0;
                foreach (DataRow dr in dataTable.Rows)
                {
                    m++;
                    
                    // A failure inside a row appends its message and moves on to the next row.
                    // Cells already written for that row stay, and the method still returns true.
                    try
                    {
                        for (int c = 0; c < dataTable.Columns.Count; c++)
                        {
                            // This matches the exact runtime type name, so only Bitmap values
                            // become pictures. Any other Image subclass or object goes through
                            // PutValue instead.
                            if (dr[c].GetType().ToString() == "System.Drawing.Bitmap")
                            {
                                var img = (Image) dr[c];
                                // The image is re-encoded as JPEG into a memory stream and
                                // anchored at the row and column the cell value would have used.
                                var ms = new MemoryStream();
                                img.Save(ms, ImageFormat.Jpeg);
                                sheet.Pictures.Add(m, c, ms);
                            }
                            else
                            {
                                cells[m, c].PutValue(dr[c]);
                            }
                        }
                    }
                    catch (Exception ex1)
                    {
                        error += " DataTableToExcel: " + ex1.Message;
                    }
                }

                // Save runs even when some rows failed, so a partial sheet is still written. Only
                // an exception here or before the loop makes the method return false.
                workbook.Save(filePath);
               
                return true;
            }
            catch (Exception ex)
            {
                // This is appended to any per-row messages already gathered.
                error += " DataTableToExcel: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 带标题
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="filePath"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool DataTableToExcel2(DataTable dataTable, string filePath, out string error)
        {
            error = string.Empty;

            var workbook = new Workbook();//工作簿 
            try
            {
                if (dataTable == null)
                {
                    error = "DataTableToExcel:dataTable is null";
                    return false;
                }

                // One shared style object is applied to every header cell: centred, bold, with a
                // solid fill.
                int Idx = workbook.Styles.Add();//新增样式 
                var style = workbook.Styles[Idx];
                style.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
                style.ForegroundColor = Color.FromArgb(153, 204, 0);//背景颜色 
                style.Pattern = BackgroundType.Solid;//图案 
                style.Font.IsBold = true;//字体加粗 

                var i = 0;

                //列结构  
                for (var columnsIndex = 0; columnsIndex < dataTable.Columns.Count; columnsIndex++)
                {
                    var column = dataTable.Columns[columnsIndex];
                    // DataColumn.Caption falls back to ColumnName when no caption was set, so the
                    // header shows the caption when one exists.
                    var columnName = column.Caption ?? column.ColumnName;
                    workbook.Worksheets[0].Cells[i, columnsIndex].PutValue(columnName);
                    workbook.Worksheets[0].Cells[i, columnsIndex].Style = style;
                }
                // i now points at row 1, where the data rows begin under the header.
                i++;

                foreach (DataRow dr in dataTable.Rows)
                {
                    for (int c = 0; c < dataTable.Columns.Count; c++)
                    {
                        // Each value is written as its ToString text. Numbers and dates therefore
                        // become strings in the sheet, DBNull becomes an empty string, and a
                        // Bitmap becomes its type name rather than a picture.
                        workbook.Worksheets[0].Cells[i, c].PutValue(dr[c].ToString());
                    }
                    i++;
                }

                for (int columnsIndex = 0; columnsIndex < dataTable.Columns.Count; columnsIndex++)
                {
                    // Width is fitted over rows 0 to 150 only, so wider values further down a long
                    // table are not measured.
                    workbook.Worksheets[0].AutoFitColumn(columnsIndex, 0, 150);
                }

                //冻结窗格  
                workbook.Worksheets[0].FreezePanes(1, 0, 1, dataTable.Columns.Count);

                workbook.Save(filePath);
               
                return true;
            }
            catch (Exception ex)
            {
                // There is no per-row catch here, so an exception in any row ends the method
                // before Save and no file is written.
                error += " DataTableToExcel: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 获取Excel文件中的图片
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="pictures"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool GetPicturesFromExcelFile(string filePath,out Pictures pictures,out string error)
        {
            error = "";
            pictures = null;
            
            try
            {
                // A missing file is reported with a message and false. Other open failures come
                // back through the catch.
                if (!File.Exists(filePath))
                {
                    error = "文件不存在";
                    return false;
                }

                var wk = new Workbook();

                wk.Open(filePath);

                // Only the first worksheet's pictures are returned. The collection belongs to the
                // workbook opened here, which the caller never gets.
                pictures = wk.Worksheets[0].Pictures;
                
                return true;
            }
            catch (Exception ex)
            {
                error = ex.Message;
                return false;
            }
        }
        /// <summary>
        /// 导出列表到Excel
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="lists"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ListsToExcelFile(string filePath, IList[] lists, out string error)
        {
            error = "";

            Workbook workbook = new Workbook();

            var sheet = workbook.Worksheets[0];

            Cells cells = sheet.Cells;

            // m is the sheet row. Each list in lists becomes one row, and element n of that list
            // goes to column n, so lists of different lengths give ragged rows.
            var m = 0;
            sheet.Pictures.Clear();
            cells.Clear();

            // lists itself is not checked. A null array throws out of the method, because only the
            // per-element work sits inside a try.
            foreach (IList list in lists)
            {
                var n = 0;
            
                while (n <= list.Count - 1)
                {
                    try
                    {
                        // The index and element type are written to the console. A null element
                        // throws here; the catch records it and the cell stays empty.
                        Console.WriteLine($"{n.ToString(CultureInfo.InvariantCulture)}  {list[n].GetType()}");

                        if (list[n].GetType().ToString() == "System.Drawing.Bitmap")
                        {
                            var img = (Image) list[n];
                            var ms = new MemoryStream();
                            img.Save(ms, ImageFormat.Jpeg);
                            sheet.Pictures.Add(m, n, ms);
                        }
                        else
                        {
                            cells[m, n].PutValue(list[n]);
                        }
                    }
                    catch (Exception e)
                    {
                        // Messages are appended with no separator, and the method still saves and
                        // returns true, so callers must check error.
                        error += e.Message;
                    }
                    n++;
                }
                m++;
            }

            // Save is outside any try, so a failed save throws to the caller instead of returning
            // false.
            workbook.Save(filePath);
         
            return true;
        }

        /// <summary>
        /// 将excel中的图片插入到DataTable中去
        /// </summary>
        /// <param name="pictures">pictures</param>
        /// <param name="fromdatatable">fromdatatable</param>
        /// <param name="dataTable">dataTable</param>
        /// <param name="error">error</param>
        /// <returns></returns>
        private static bool InsertPicturesIntoDataTable(IEnumerable pictures, DataTable fromdatatable, out DataTable dataTable, out string error)
        {
            error = string.Empty;

            // dataTable is the same instance as fromdatatable, not a copy, so the caller's table
            // is changed in place.
            dataTable = fromdatatable;
            // Select() with no filter returns every row in table order, which lets a sheet row
            // number index straight into drs.
            var drs = dataTable.Select();

            foreach (Picture pic in pictures)
            {
                try
                {
                    Console.WriteLine($"{pic.GetType()}");
                    var ms = new MemoryStream();
                    // The picture bytes are copied into a fresh stream so they can be decoded with
                    // Image.FromStream.
                    ms.Write(pic.Data, 0, pic.Data.Length);
                    //使用ms生成位图图形 
                    Image image;
                    // The decoded image replaces the value at the picture's upper-left cell. For
                    // example, a picture anchored at sheet row 4, column 2 goes to drs[4][2]. An
                    // anchor beyond the table's rows or columns throws, and the catch records it.
                    image = Image.FromStream(ms);
                    //按图片所在位置放入对应单元格 
                    drs[pic.UpperLeftRow][pic.UpperLeftColumn] = image;
                }
                catch (Exception ex)
                {
                    // One bad picture does not stop the rest; each failure adds its own message.
                    error += " InsertPicturesIntoDataTable: " + ex.Message;
                }
            }

            // False when any picture was skipped; error then lists the reasons.
            return string.IsNullOrEmpty(error);
        }

        /// <summary>
        /// 导出列表到Excel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="filePath"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool DataTableToExcelNoTitle(DataTable dataTable, string filePath, out string error)
        {
            error = string.Empty;

            try
            {
                if (dataTable == null)
                {
                    error = "DataTableToExcel:dataTable is null";
                    return false;
                }

                var workbook = new Workbook();//工作簿 

                var sheet = workbook.Worksheets[0];

                //工作表 
                var cells = sheet.Cells;//单元格
                // Unlike DataTableToExcel, m advances after each row, so the first DataRow goes to
                // sheet row 0.
                var m = 0;
                foreach (DataRow dr in dataTable.Rows)
                {

                    try
                    {
                        for (int c = 0; c < dataTable.Columns.Count; c++)
                        {
                            if (dr[c].GetType().ToString() == "System.Drawing.Bitmap")
                            {
                                var img = (Image)dr[c];
                                var ms = new MemoryStream();
                                img.Save(ms, ImageFormat.Jpeg);
                                sheet.Pictures.Add(m, c, ms);
                            }
                            else
                            {
                                cells[m, c].PutValue(dr[c]);
                            }

                        }
                    }
                    catch (Exception ex1)
                    {
                        error += " DataTableToExcel: " + ex1.Message;
                    }
                    m++;
                }

                // Column widths and row heights are fitted over the whole sheet once all values
                // and pictures are placed.
                sheet.AutoFitColumns();
                sheet.AutoFitRows();

                workbook.Save(filePath);

                return true;
            }
            catch (Exception ex)
            {
                error += " DataTableToExcel: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 导出列表到Excel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="filePath"></param>
        /// <param name="start"></param>
        /// <param name="end"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool DataTableToExcelNoTitle(DataTable dataTable, string filePath, int start, int end, out string error)
        {
            error = string.Empty;

            try
            {
                // A reversed range is rejected, reusing the null-table message.
                if (end < start)
                {
                    error = "DataTableToExcel:dataTable is null";
                    return false;
                }
                // start becomes a 0-based index, so with i = start, start 1 exports from row 0
                // and start 3 from index 2.
                if (start > 0)
                {
                    start--;
                }
                if (dataTable == null)
                {
                    error = "DataTableToExcel:dataTable is null";
                    return false;
                }

                // end is clamped to the row count. With the 1-based start, this makes end an
                // inclusive 1-based row: start 2 and end 4 export indexes 1 to 3 (three rows), and
                // start 2 with end 2 exports one row.
                if (end > dataTable.Rows.Count)
                {
                    end = dataTable.Rows.Count ;
                }

                var workbook = new Workbook();//工作簿 

                var sheet = workbook.Worksheets[0];

                //工作表 
                var cells = sheet.Cells;//单元格
                // m counts sheet rows from 0 while i walks the table, so the first exported row
                // lands at the top of the sheet whatever start was. This overload does no
                // auto-fit.
                var m = 0;
                var i = start;
                while (i < end)
                {
                    try
                    {
                        for (int c = 0; c < dataTable.Columns.Count; c++)
                        {
                            if (dataTable.Rows[i][c].GetType().ToString() == "System.Drawing.Bitmap")
                            {
                                var img = (Image)dataTable.Rows[i][c];
                                var ms = new MemoryStream();
                                img.Save(ms, ImageFormat.Jpeg);
                                sheet.Pictures.Add(m, c, ms);
                            }
                            else
                            {
                                cells[m, c].PutValue(dataTable.Rows[i][c]);
                            }

                        }
                    }
                    catch (Exception ex1)
                    {
                        // Per-row failures are collected and the loop goes on. An index outside
                        // the table, such as one from a negative start, fails here too and leaves
                        // a blank sheet row.
                        error += " DataTableToExcel: " + ex1.Message;
                    }
                    m++;
                    i++;
                }

                workbook.Save(filePath);

                return true;
            }
            catch (Exception ex)
            {
                error += " DataTableToExcel: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 导出列表到Excel
        /// </summary>
        /// <param name="dataTable"></param>
        /// <param name="filePath"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool DataTableToExcelHasTitle(DataTable dataTable, string filePath, out string error)
        {
            // The steps match DataTableToExcel2: a styled header row from column captions, every
            // value written as text below it, columns fitted on rows 0 to 150, and the header row
            // frozen. Export relies on this method.
            error = string.Empty;
            var workbook = new Workbook();//工作簿 
            try
            {
                if (dataTable == null)
                {
                    error = "DataTableToExcel:dataTable is null";
                    return false;
                }

                int styleIndex = workbook.Styles.Add();//新增样式 
                var style = workbook.Styles[styleIndex];
                style.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
                style.ForegroundColor = Color.FromArgb(153, 204, 0);//背景颜色 
                style.Pattern = BackgroundType.Solid;//图案 
                style.Font.IsBold = true;//字体加粗 

                var i = 0;

                //列结构  
                for (int columnsIndex = 0; columnsIndex < dataTable.Columns.Count; columnsIndex++)
                {
                    DataColumn column = dataTable.Columns[columnsIndex];
                    var columnName = column.Caption ?? column.ColumnName;
                    workbook.Worksheets[0].Cells[i, columnsIndex].PutValue(columnName);
                    workbook.Worksheets[0].Cells[i, columnsIndex].Style = style;
                }
                i++;

                foreach (DataRow dr in dataTable.Rows)
                {
                    for (int c = 0; c < dataTable.Columns.Count; c++)
                    {
                        // Export's empty strings and DBNull values both come out here as an empty
                        // string.
                        workbook.Worksheets[0].Cells[i, c].PutValue(dr[c].ToString());
                    }
                    i++;
                }

                for (int columnsIndex = 0; columnsIndex < dataTable.Columns.Count; columnsIndex++)
                {
                    workbook.Worksheets[0].AutoFitColumn(columnsIndex, 0, 150);
                }

                //冻结窗格  
                workbook.Worksheets[0].FreezePanes(1, 0, 1, dataTable.Columns.Count);

                workbook.Save(filePath);
               
                return true;
            }
            catch (Exception ex)
            {
                error += " DataTableToExcel: " + ex.Message;
                return false;
            }
        }

        /// <summary>
        /// Excel文件导入到Datatable
        /// </summary>
        /// <param name="filePath">文件路径</param>
        /// <param name="dataTable">返回值</param>
        /// <param name="error">错误信息</param>
        /// <returns>bool</returns>
        public static bool ExcelFileToDataTable(string filePath, out DataTable dataTable, out string error)
        {
            error = string.Empty;
            dataTable = null;
            
            try
            {
                if (!File.Exists(filePath))
                {
                    error = "File is not exist";
                    return false;
                }
                var workbook = new Workbook();//工作簿 
                workbook.Open(filePath);

                // Only the first worksheet is read. MaxDataRow and MaxDataColumn are the last used
                // 0-based indexes, so adding 1 gives counts: a sheet whose last data sits at row
                // 9, column 3 exports 10 rows and 4 columns starting at A1.
                var sheet = workbook.Worksheets[0];
                //工作表 
                var cells = sheet.Cells;//单元格

                //根据单元格导入到DataTable中   
                dataTable = cells.ExportDataTable(0, 0, cells.MaxDataRow + 1, cells.MaxDataColumn + 1);

                var pictures = sheet.Pictures;

                // Pictures are merged only when the sheet has any, and the helper writes into the
                // same DataTable it is given.
                if (pictures.Count > 0)
                {
                    //将图片插入到DataTable中 
                    string error1;
                    if (!InsertPicturesIntoDataTable(pictures,dataTable, out dataTable, out error1))
                    {
                        // Picture failures are appended, but the method still returns true with
                        // the data it has. A non-empty error alongside true means some images are
                        // missing.
                        error += error1;
                    }
                }

                return true;
            }
            catch (Exception ex)
            {
                // Here error is replaced, not appended to.
                error = ex.Message;
                return false;
            }
        }

        /// <summary>
        /// 列表写入Excel文件
        /// </summary>
        /// <param name="filePath"></param>
        /// <param name="lists"></param>
        /// <param name="error"></param>
        /// <returns></returns>
        public static bool ListsToExcelCells(string filePath, IList lists, out string error)
        {
            error = "";

            // The file must already exist and hold at least three worksheets. Open and
            // Worksheets[2] sit outside any try, so their failures throw to the caller.
            var workbook = new Workbook();//工作簿
            workbook.Open(filePath);
            var sheet = workbook.Worksheets[2];//excel表格操作对象
            var cells = sheet.Cells; //相当于Excel表格

            // That worksheet's pictures and cells are wiped before writing, so a null or empty
            // lists still saves a cleared sheet.
            sheet.Pictures.Clear();//删除图片
            cells.Clear();//清楚Excel表格中的数据
            if (lists != null && lists.Count > 0)
            {
                var n = 0;
            
                while (n <= lists.Count - 1)
                {
                    try
                    {
                        // Each element goes down column 0, with element n at row n.
                        cells[n, 0].PutValue(lists[n]);
                    }
                    catch (Exception e)
                    {
                        error += e.Message;
                        // The first failing element returns false before Save, so the file on disk
                        // is left unchanged.
                        return false;
                    }
                    n++;
                }
            }

            workbook.Save(filePath);

            return true;
        }

        /// <summary>
        /// Copies lstT into a DataTable whose columns are the grid's captions, then writes it with
        /// a header through DataTableToExcelHasTitle. Columns captioned "Mark" are skipped, and
        /// duplicate captions make Columns.Add throw.
        /// </summary>
        public static void Export<T>(IList<T> lstT, GridView gridView, string filePath)
        {
            var dt = new DataTable();
            foreach (GridColumn item in gridView.Columns)
            {
                if (item.Caption.Equals("Mark")) continue;
                dt.Columns.Add(item.Caption);
            }

            var type = typeof(T);
           // Property descriptors of T are looked up by each column's FieldName. A FieldName with
           // no matching property yields a null descriptor, and GetValue then throws.
           var pdc = System.ComponentModel.TypeDescriptor.GetProperties(type);

            for (var i = 0; i < lstT.Count; i++)
            {
                var dr = dt.NewRow();
                for (var j = 0; j < gridView.Columns.Count; j++)
                {
                    if (gridView.Columns[j].Caption.Equals("Mark")) continue;
                    // Columns with no FieldName stay DBNull in the row.
                    if (string.IsNullOrEmpty(gridView.Columns[j].FieldName)) continue;
                   var value = pdc[gridView.Columns[j].FieldName].GetValue(lstT[i]);
                    // Fields whose name ends in "time" (case-sensitive) keep only DateTime values
                    // after 1 January 2000. Older dates such as DateTime.MinValue become an empty
                    // string, and non-DateTime values are left unset.
                    if (gridView.Columns[j].FieldName.EndsWith("time"))
                    {
                        if (value is DateTime)
                        {
                            dr[gridView.Columns[j].Caption] = (DateTime) value > new DateTime(2000, 1, 1) ? value: string.Empty;
                        }
                    }
                    else
                    {
                        dr[gridView.Columns[j].Caption] = value;
                    }
                }
                dt.Rows.Add(dr);
            }
            var msg = "";
            // Every false return from DataTableToExcelHasTitle leaves msg non-empty, so checking
            // msg alone catches a failure, which is rethrown as a plain Exception.
            DataTableToExcelHasTitle(dt, filePath, out msg);
            if (!string.IsNullOrEmpty(msg))
            {
                throw new Exception(msg);
            }
        }

        public static void Export2<T>(IList<T> lstT, GridView gridView, string filePath)
        {
            // A null or empty list writes no file at all.
            if (lstT == null || lstT.Count == 0)
            {
                return;
            }
            var workbook = new Workbook();//工作簿 

            int Idx = workbook.Styles.Add();//新增样式 
            var style = workbook.Styles[Idx];
            style.HorizontalAlignment = TextAlignmentType.Center;//文字居中 
            style.ForegroundColor = Color.FromArgb(153, 204, 0);//背景颜色 
            style.Pattern = BackgroundType.Solid;//图案 
            style.Font.IsBold = true;//字体加粗 
            // i counts only non-Mark columns, so the headers sit side by side with no gaps.
            var i = 0;
            foreach (GridColumn item in gridView.Columns)
            {
                if (item.Caption.Equals("Mark")) continue;
                var columnName = item.Caption ?? item.FieldName;
                workbook.Worksheets[0].Cells[0, i].PutValue(columnName);
                workbook.Worksheets[0].Cells[0, i].Style = style;
                i++;
            }

            var type = typeof(T);
            var pdc = System.ComponentModel.TypeDescriptor.GetProperties(type);
            // Data row m goes to sheet row m + 1, below the header.
            for (var m = 0; m < lstT.Count; m++)
            {
                var k = 0;
                for (var j = 0; j < gridView.Columns.Count; j++)
                {
                    if (gridView.Columns[j].Caption.Equals("Mark")) continue;
                    // Data cells use col, counted like the headers, so values stay under their
                    // header past skipped Mark columns.
                    var col = k++;
                    if (string.IsNullOrEmpty(gridView.Columns[j].FieldName)) continue;
                    var value = pdc[gridView.Columns[j].FieldName].GetValue(lstT[m]);
                    // A null value leaves its cell empty.
                    if (value == null)
                    {
                        continue;
                    }
                    if (gridView.Columns[j].FieldName.EndsWith("time"))
                    {
                        if (value is DateTime)
                        {
                            // This is the same date rule as Export: only DateTime values after 1
                            // January 2000 are written, as ToString text in the current culture,
                            // and other values leave the cell empty.
                            if ((DateTime)value > new DateTime(2000, 1, 1))
                            {
                                workbook.Worksheets[0].Cells[m + 1, col].PutValue(value.ToString());
                            }
                        }
                    }
                    else
                    {
                        // All values are written as strings.
                        workbook.Worksheets[0].Cells[m + 1, col].PutValue(value.ToString());
                    }
                }
            }
            // Fitting and freezing use the full grid column count, Mark columns included.
            for (int columnsIndex = 0; columnsIndex < gridView.Columns.Count; columnsIndex++)
            {
                workbook.Worksheets[0].AutoFitColumn(columnsIndex, 0, 150);
            }

            //冻结窗格  
            workbook.Worksheets[0].FreezePanes(1, 0, 1, gridView.Columns.Count);

            // Save is not wrapped, so any error from it throws to the caller.
            workbook.Save(filePath);
            
        }


    }
}
