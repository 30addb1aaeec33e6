/*
 * Shows a borderless, topmost popup with a paged grid of small images from which the user picks
 * one. Init loads the image list from a binary cache file in ImagePath, or from the files in that
 * folder when the cache is absent, then sizes the grid and the footer. DrawBackImage renders the
 * current page into _Bitmap, and OnPaintBackground composes that bitmap with the hover highlight
 * and the footer labels. Mouse and keyboard handlers track the hovered cell, turn it into an index
 * into DrawImages, raise Selected and hide the form. With CanManage set, a context menu adds
 * images to CustomImagePath or flags them deleted, and each change rewrites the cache.
 * IsShowDialog stops OnDeactivate from hiding the form while its own dialogs are open.
 */
using System;
using System.IO;
using System.Drawing;
using System.Drawing.Drawing2D;
using System.Windows.Forms;
using System.Collections.Generic;
using System.Diagnostics;
using NORRAREL.Framework.Core;

namespace NORRAREL.Framework.Client.IM
{
    /// <summary>
    /// Must be built through a constructor and then given ImagePath before Init is called, because
    /// Init reads that folder and sizes everything else. Show is called after Init.
    /// </summary>
    public class BqForm : CCWin.CCSkinMain
    {
        /// <summary>
        /// Each constructor sets exactly one of these three owner references, and the other two
        /// stay null.
        /// </summary>
        private CCWin.CCSkinMain chat;
        private ucChatForm chatform;
        private ucChatGroupForm chatgroupform;
        #region Field
        /// <summary>
        /// Grid image for the current page, with background, lines, border and images.
        /// DrawBackImage replaces it whenever the page or the list changes. OnPaintBackground
        /// copies it on every paint rather than redrawing each image.
        /// </summary>
        protected Bitmap _Bitmap;
        /// <summary>
        /// 图片宽度
        /// </summary>
        protected int _imageWidth = 0;
        /// <summary>
        /// 图片高度
        /// </summary>
        protected int _imageHeight = 0;

        /// <summary>
        /// 底图宽度
        /// </summary>
        protected int _nBitmapWidth = 0;
        /// <summary>
        /// 底图高度
        /// </summary>
        protected int _nBitmapHeight = 0;

        /// <summary>
        /// 单项宽度
        /// </summary>
        protected int _nItemWidth = 0;
        /// <summary>
        /// 单项高度
        /// </summary>
        protected int _nItemHeight = 0;

        /// <summary>
        /// 行数
        /// </summary>
        protected int _nRows = 0;
        /// <summary>
        /// 列数
        /// </summary>
        protected int _nColumns = 0;

        /// <summary>
        /// 横向间距
        /// </summary>
        protected int _nHSpace = 0;
        /// <summary>
        /// 纵向间距
        /// </summary>
        protected int _nVSpace = 0;

        /// <summary>
        /// Column and row of the highlighted cell on the current page. -1 in either one means no
        /// cell is highlighted. Mouse movement and the arrow keys set them, and leaving the form or
        /// selecting resets both to -1.
        /// </summary>
        protected int _nCoordX = -1;
        protected int _nCoordY = -1;

        /// <summary>
        /// 是否按下鼠标
        /// </summary>
        protected bool _bIsMouseDown = false;

        /// <summary>
        /// 偏移量
        /// </summary>
        protected int offset = 5;

        /// <summary>
        /// 是否弹出图片菜单或自定义对话框
        /// </summary>
        private bool IsShowDialog = false;
        /// <summary>
        /// Zero-based index of the page shown. PageCount is the number of pages that
        /// UpdatePageCount derives from DrawImages.Count.
        /// </summary>
        private int PageIndex;
        private int PageCount;

        /// <summary>
        /// 每页显示的图片数量
        /// </summary>
        private int PageImageCount;

        /// <summary>
        /// 选择第几个项目
        /// </summary>
        private int imageIndex;

        /// <summary>
        /// 背景颜色
        /// </summary>
        public Color BackgroundColor = Color.FromArgb(255, 255, 255);
        /// <summary>
        /// Fill colour drawn behind the hovered cell in OnPaintBackground.
        /// </summary>
        public Color BackgroundOverColor = Color.FromArgb(241, 238, 231);
        /// <summary>
        /// 横线颜色
        /// </summary>
        public Color HLinesColor = Color.FromArgb(222, 222, 222);
        /// <summary>
        /// 竖线颜色
        /// </summary>
        public Color VLinesColor = Color.FromArgb(165, 182, 222);
        /// <summary>
        /// 边框颜色
        /// </summary>
        public Color BorderColor = Color.FromArgb(0, 16, 123);

        /// <summary>
        /// 允许拖放
        /// </summary>
        public bool EnableDragDrop = false;




        /// <summary>
        /// Images is the master list, including entries flagged IsDelete. DrawImages is the subset
        /// without that flag, and its order fixes which cell shows which image. Cell (row r, column
        /// c) on page p maps to index p * PageImageCount + r * _nColumns + c.
        /// </summary>
        private List<ImageEntity> _images = new List<ImageEntity>();
        private List<ImageEntity> _drawImages = new List<ImageEntity>();
        /// <summary>
        /// Both paths are relative to Application.StartupPath. ImagePath holds the image files and
        /// the "face.dll" cache. CustomImagePath receives the images the user adds.
        /// </summary>
        private string _customImagePath = "";
        private string _imagePath = "";
        #endregion

        #region Constructor
        /// <summary>
        /// 构造函数
        /// </summary>
        /// <param name="frm">窗口</param>
        public BqForm(CCWin.CCSkinMain frm)
        {
            // The form starts borderless, hidden, topmost and out of the taskbar. It appears only
            // through one of the Show overloads.
            InitializeComponent();
            chat = frm;
            SetStyles();
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
        }
        public BqForm(ucChatForm frm)
        {
            // Same setup as the first constructor, except that the owner is kept in chatform.
            InitializeComponent();
            chatform = frm;
            SetStyles();
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
        }
        public BqForm(ucChatGroupForm frm)
        {
            // Same setup again, with the owner kept in chatgroupform.
            InitializeComponent();
            chatgroupform = frm;
            SetStyles();
            this.FormBorderStyle = FormBorderStyle.None;
            this.WindowState = FormWindowState.Minimized;
            this.Hide();
            this.WindowState = FormWindowState.Normal;
            this.ShowInTaskbar = false;
            this.TopMost = true;
            this.MaximizeBox = false;
            this.MinimizeBox = false;
            this.ControlBox = false;
        }

        /// <summary>
        /// 设置窗体Style
        /// </summary>
        private void SetStyles()
        {
            try
            {
                // UserPaint together with AllPaintingInWmPaint and double buffering lets
                // OnPaintBackground do all the drawing off-screen in one pass, so the grid does
                // not flicker while the hover moves.
                SetStyle(ControlStyles.UserPaint |
                ControlStyles.ResizeRedraw |
                ControlStyles.AllPaintingInWmPaint |
                ControlStyles.DoubleBuffer |
                ControlStyles.OptimizedDoubleBuffer
                , true);

                UpdateStyles();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("设置窗体Style：" + ex.Message);
            }
        }

        #endregion

        #region Property
        /// <summary>
        /// The setter replaces the whole list, and Init and CustomHead rely on that. Code outside
        /// this form that holds the old list will not see later changes.
        /// </summary>
        public List<ImageEntity> Images
        {
            get { return _images; }
            set { _images = value; }
        }
        public List<ImageEntity> DrawImages
        {
            get { return _drawImages; }
            set { _drawImages = value; }
        }
        /// <summary>
        /// Folder for user-added images. CustomHead copies new files here under names of the form
        /// "&lt;count+1&gt;_&lt;guid&gt;&lt;ext&gt;".
        /// </summary>
        public string CustomImagePath
        {
            get { return _customImagePath; }
            set { _customImagePath = value; }
        }

        public string ImagePath
        {
            get { return _imagePath; }
            set { _imagePath = value; }
        }
        private bool canManage;
        /// <summary>
        /// Enables the right-click add/delete menu on the grid and the footer's page-number text
        /// and "清空最近" label.
        /// </summary>
        public bool CanManage
        {
            get { return canManage; }
            set { canManage = value; }
        }
        private RectangleF faceRect;
        /// <summary>
        /// FaceRect covers the whole grid bitmap. ClientRect covers the whole form and is drawn as
        /// its outer frame.
        /// </summary>
        private RectangleF FaceRect
        {
            get { return faceRect; }
            set { faceRect = value; }
        }
        private Rectangle clientRect;
        private Rectangle ClientRect
        {
            get { return clientRect; }
            set { clientRect = value; }
        }
        private RectangleF rect;
        /// <summary>
        /// The grid inset by one pixel on each side. It is the hit-test area for hover, press and
        /// right-click, so the border lines themselves never select a cell.
        /// </summary>
        private RectangleF Rect
        {
            get { return rect; }
            set { rect = value; }
        }
        private RectangleF pageInfoRect;
        /// <summary>
        /// The footer rectangles, all computed in Init below the grid. OnMouseClick and OnMouseMove
        /// hit-test against them.
        /// </summary>
        private RectangleF PageInfoRect
        {
            get { return pageInfoRect; }
            set { pageInfoRect = value; }
        }
        private RectangleF memoRect;
        private RectangleF MemoRect
        {
            get { return memoRect; }
            set { memoRect = value; }
        }
        private RectangleF pageUpRect;
        private RectangleF PageUpRect
        {
            get { return pageUpRect; }
            set { pageUpRect = value; }
        }
        private RectangleF pageDownRect;
        private RectangleF PageDownRect
        {
            get { return pageDownRect; }
            set { pageDownRect = value; }
        }
        private Color hoveColor;
        /// <summary>
        /// Text colour of a footer page link while the mouse is over it. Init sets it to blue.
        /// </summary>
        private Color HoveColor
        {
            get { return hoveColor; }
            set { hoveColor = value; }
        }

        /// <summary>
        /// Centres the footer text both ways inside its rectangle.
        /// </summary>
        private readonly StringFormat sf = new StringFormat() { Alignment = StringAlignment.Center, LineAlignment = StringAlignment.Center };
        private bool showDemo = false;
        /// <summary>
        /// When true, hovering a cell also shows an enlarged copy of its image in the Demo picture
        /// box.
        /// </summary>
        public bool ShowDemo
        {
            get { return showDemo; }
            set { showDemo = value; }
        }

        private bool hoveUp;
        private bool HoveUp
        {
            get { return hoveUp; }
            set { hoveUp = value; }
        }
        private bool hoveDown;
        private bool HoveDown
        {
            get { return hoveDown; }
            set { hoveDown = value; }
        }
        private bool isCustomImage = false;
        public bool IsCustomImage
        {
            get { return isCustomImage; }
            set { isCustomImage = value; }
        }
        /// <summary>
        /// 选中
        /// </summary>
        public event SelectFaceHnadler Selected;
        /// <summary>
        /// Raised with the chosen entry. Keyboard selection passes only the entry, while mouse
        /// selection also passes its index in DrawImages.
        /// </summary>
        protected virtual void OnSelected(SelectFaceArgs e)
        {
            #region 引发事件

            if (Selected != null)
                Selected(this, e);

            #endregion
        }
        /// <summary>
        /// 添加
        /// </summary>
        public event AddFaceHnadler FaceAdded;
        /// <summary>
        /// Raised after CustomHead reports that images were added.
        /// </summary>
        protected virtual void OnFaceAddeed()
        {
            #region 引发事件

            if (FaceAdded != null)
                FaceAdded();

            #endregion
        }
        #endregion

        #region Method
        /// <summary>
        /// 初始化
        /// </summary>
        /// <param name="imageWidth">图片宽度</param>
        /// <param name="imageHeight">图片高度</param>
        /// <param name="nHSpace">横向间距</param>
        /// <param name="nVSpace">纵向间距</param>
        /// <param name="nColumns">列数</param>
        /// <param name="nRows">行数</param>
        public bool Init(int imageWidth, int imageHeight, int nHSpace, int nVSpace, int nColumns, int nRows)
        {
            //设计时不执行
            if (this.DesignMode)
                return false;

            // With a cache file present, the list comes from deserialisation. Entries whose file
            // has gone are flagged IsDelete, and the files of every flagged entry are then deleted
            // from disk. Without a cache, every file in ImagePath is loaded, sorted and written
            // out as the new cache. Any failure leaves an empty list instead of aborting Init.
            try
            {
                Images.Clear();
                DrawImages.Clear();
                ImageEntity image;
                try
                {
                    if (!File.Exists(Path.Combine(Application.StartupPath, this.ImagePath + "\\face.dll")))
                    {

                        List<string> files = new List<string>(Directory.GetFiles(Path.Combine(Application.StartupPath, this.ImagePath)));
                        // Sorting fixes the cell order for a fresh load. Once the cache exists,
                        // its stored order is used as is.
                        files.Sort(GlobalResourceManager.CompareEmotionName);
                        foreach (string path in files)
                        {
                            image = new ImageEntity(path);
                            // Files that do not give an image are left out, so stray non-image
                            // files in the folder do not produce empty cells.
                            if (image.Image != null)
                                Images.Add(image);
                        }

                        try
                        {
                            // Write failures are only traced. The list still works for this
                            // session and is rebuilt from the folder on the next Init.
                            FileTools.BinarySerializer<List<ImageEntity>>(Images, Path.Combine(Application.StartupPath, this.ImagePath + "\\face.dll"));
                        }
                        catch (Exception e)
                        {
                            Trace.WriteLine(e);
                        }
                    }
                    else
                    {
                        Images = FileTools.BinaryDeserialize<List<ImageEntity>>(Path.Combine(Application.StartupPath, this.ImagePath + "\\face.dll"));
                        try
                        {
                            // This only sets flags. Any deletion from disk happens in the next
                            // loop.
                            foreach (ImageEntity item in Images)
                                if (!File.Exists(item.FullName))
                                    item.IsDelete = true;
                        }
                        catch
                        { }
                        // This also removes files of entries that DeleteItem_Click flagged in an
                        // earlier session, which is where a menu deletion finally reaches the
                        // disk. Errors on single files are ignored so the rest still go.
                        foreach (ImageEntity item in Images.FindAll(i => i.IsDelete))
                        {
                            try
                            {
                                File.Delete(item.FullName);
                            }
                            catch
                            { }
                        }
                    }
                }
                catch
                {
                    Images = new List<ImageEntity>();
                }
                // Both lists end up holding only live entries. Flagged entries leave the master
                // list here, and the next cache write drops them.
                DrawImages = Images.FindAll(item => !item.IsDelete);
                Images = DrawImages.FindAll(item => !item.IsDelete);

                // The preview is three cells' worth of image less 10 pixels. For example, 24-pixel
                // images give a 62 × 62 preview.
                this.Demo.Width = imageWidth * 3 - 10;
                this.Demo.Height = imageHeight * 3 - 10;

                _nColumns = nColumns;
                _nRows = nRows;

                _nHSpace = nHSpace;
                _nVSpace = nVSpace;

                _imageWidth = imageWidth;
                _imageHeight = imageHeight;
                // Each cell is the image plus its spacing, and the extra 1 pixel in the bitmap
                // size leaves room for the closing border line. Example: a 24 × 24 image, spacing
                // 6, 15 columns and 8 rows give 30 × 30 cells, a 451 × 241 bitmap and a 451 × 261
                // form. The last 20 pixels of the form are the footer.
                _nItemWidth = imageWidth + nHSpace;
                _nItemHeight = imageHeight + nVSpace;

                _nBitmapWidth = _nColumns * _nItemWidth + 1;
                _nBitmapHeight = _nRows * _nItemHeight + 1;

                this.Width = _nBitmapWidth;
                this.Height = _nBitmapHeight + 20;

                // Used only to measure the footer strings, and disposed once the sizes are known.
                Graphics g = this.CreateGraphics();
                PageIndex = 0;
                // Must be set before UpdatePageCount, which divides by it.
                PageImageCount = _nColumns * _nRows;
                this.UpdatePageCount();

                ClientRect = new Rectangle(0, 0, this.Width - 1, this.Height - 1);
                FaceRect = new RectangleF(0, 0, _nBitmapWidth, _nBitmapHeight);
                Rect = new RectangleF(1, 1, _nBitmapWidth - 2, _nBitmapHeight - 2);
                SizeF size1 = g.MeasureString("上一页", this.Font);
                // The page text is measured with PageCount in both slots so that its rectangle
                // fits the widest text any page can show.
                SizeF size2 = g.MeasureString(string.Format("第{0}页/{1}页", this.PageCount, this.PageCount), this.Font);
                SizeF size3 = g.MeasureString("清空最近", this.Font);
                g.Dispose();
                // The footer is laid out from the right: "下一页" sits 10 pixels from the right edge,
                // "上一页" sits one link width to its left, and the page number sits left of that
                // with a 10-pixel gap. "清空最近" sits at the left, 6 pixels in. All four are 3 pixels
                // below the grid.
                PageInfoRect = new RectangleF(new PointF(ClientRect.Width - size1.Width * 2 - size2.Width - 20, FaceRect.Height + 3), size2);
                PageDownRect = new RectangleF(new PointF(ClientRect.Width - size1.Width - 10, FaceRect.Height + 3), size1);
                PageUpRect = new RectangleF(new PointF(ClientRect.Width - size1.Width * 2 - 10, FaceRect.Height + 3), size1);
                MemoRect = new RectangleF(new PointF(6, FaceRect.Height + 3), size3);
                HoveColor = Color.Blue;
                this.DrawBackImage();

                
                return true;
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("表情窗口初始化：" + ex.Message);
                return false;
            }
        }

        private void UpdatePageCount()
        {
            try
            {
                // Ceiling division of the image count by the page size. Example: 250 images at 120
                // per page give 2.083, so 3 pages; exactly 240 give 2. An empty list gives 0 pages
                // and leaves PageIndex as it was.
                float fTmp = (float)DrawImages.Count / (float)PageImageCount;
                PageCount = fTmp > (int)fTmp ? (int)fTmp + 1 : (int)fTmp;
                // Keeps PageIndex valid after deletions shrink the list, by snapping it to the
                // last page that still exists.
                if (PageCount == 1)
                {
                    PageIndex = 0;
                }
                else if (PageCount > 0 && PageIndex > PageCount - 1)
                {
                    PageIndex = PageCount - 1;
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("更新PageCount：" + ex.Message);
            }
        }

        /// <summary>
        /// 画出背景图
        /// </summary>
        private void DrawBackImage()
        {
            try
            {
                // The new bitmap is created before the old one is disposed, so _Bitmap never
                // refers to a disposed image.
                Bitmap oldBitmap = _Bitmap;
                _Bitmap = new Bitmap(_nBitmapWidth, _nBitmapHeight);
                if (oldBitmap != null)
                    oldBitmap.Dispose();
                using (Graphics g = Graphics.FromImage(_Bitmap))
                using (SolidBrush backBrush = new SolidBrush(this.BackgroundColor))
                using (Pen vPen = new Pen(VLinesColor))
                using (Pen hPen = new Pen(HLinesColor))
                using (Pen borderPen = new Pen(this.BorderColor))
                {
                g.FillRectangle(backBrush, 0, 0, _nBitmapWidth, _nBitmapHeight);

                // Only the left and top line of each cell is drawn here, and the border rectangle
                // supplies the right and bottom edges.
                for (int nColums = 0; nColums < _nColumns; nColums++)
                    g.DrawLine(vPen, nColums * _nItemWidth, 0, nColums * _nItemWidth, _nBitmapHeight - 1);

                for (int nRow = 0; nRow < _nRows; nRow++)
                    g.DrawLine(hPen, 0, nRow * _nItemHeight, _nBitmapWidth - 1, nRow * _nItemHeight);

                g.DrawRectangle(borderPen, 0, 0, _nBitmapWidth - 1, _nBitmapHeight - 1);

                // Despite the names, the outer counter runs over columns and the inner over rows.
                // Each image sits inside its cell, offset by half the spacing.
                for (int nRow = 0; nRow < _nColumns; nRow++)
                {
                    for (int nCol = 0; nCol < _nRows; nCol++)
                    {
                        // Limits drawing to the images left on this page. Example: 130 images, 120
                        // per page, on page index 1 leave 10, so only cells 0–9 are drawn and the
                        // rest stay empty.
                        if (nCol * _nColumns + nRow < DrawImages.Count - PageIndex * PageImageCount)
                            g.DrawImage(
                                DrawImages[PageIndex * PageImageCount + nCol * _nColumns + nRow].Image,
                                nRow * _nItemWidth + _nHSpace / 2,
                                nCol * _nItemHeight + _nVSpace / 2,
                                _imageWidth, _imageHeight);
                    }
                }
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("画出背景图：" + ex.Message);
            }
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="x">左坐标</param>
        /// <param name="y">顶坐标</param>
        public void Show(int x, int y)
        {
            // Convenience overloads that pass no anchor control and a zero height offset down to
            // the four-argument Show.
            Show(x, y, 0);
        }
        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="x">左坐标</param>
        /// <param name="y">顶坐标</param>
        /// <param name="offsetHeight">高度偏移量</param>
        public void Show(int x, int y, int offsetHeight)
        {
            Show(x, y, null, offsetHeight);
        }
        public void Show(int x, int y, Control ctl)
        {
            Show(x, y, ctl, 0);
        }

        /// <summary>
        /// 显示
        /// </summary>
        /// <param name="x">左坐标</param>
        /// <param name="y">顶坐标</param>
        /// <param name="ctl">相对控件</param>
        /// <param name="offsetHeight">高度偏移量</param>
        public void Show(int x, int y, Control ctl, int offsetHeight)
        {
            try
            {
                // The point is first clamped to be non-negative. If the form would then run past
                // the bottom of the primary screen's working area, it moves above y by its own
                // height plus the anchor control's bottom edge and offsetHeight. If it would run
                // past the right edge, it shifts left by the overflow.
                Point p = new Point(x, y);
                int height = 0;
                if (ctl != null)
                    height = ctl.Top + ctl.Height;
                if (p.X < 0)
                {
                    p = new Point(0, p.Y);
                }
                if (p.Y < 0)
                {
                    p = new Point(p.X, 0);
                }
                if (p.Y + this.Height > Screen.PrimaryScreen.WorkingArea.Height)
                {
                    p = new Point(p.X, p.Y - this.Height - height - offsetHeight);
                }
                if (p.X + this.Width > Screen.PrimaryScreen.WorkingArea.Width)
                {
                    // Example: a working area 1920 wide, a form 451 wide and x = 1600 overflow by
                    // 131, so the form is placed at x = 1469.
                    p = new Point(p.X - (p.X + this.Width - Screen.PrimaryScreen.WorkingArea.Width), p.Y);
                }
                this.Left = p.X;
                this.Top = p.Y;
                // Hides any preview left from the last time the form was open, and clears
                // IsShowDialog so that losing focus closes the popup again.
                Demo.Visible = false;
                IsShowDialog = false;
                this.Show();
                this.Refresh();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("弹出显示：" + ex.Message);
            }
        }
        #endregion

        #region Event
        protected override void OnMouseLeave(EventArgs ea)
        {
            try
            {
                base.OnMouseLeave(ea);

                // Clearing the cell removes the hover highlight on the next paint.
                _nCoordX = -1;
                _nCoordY = -1;
                this.Invalidate();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("鼠标离开：" + ex.Message);
            }
        }

		protected override void OnDeactivate(EventArgs ea)
		{
            try
            {
                // While a file dialog, message box or the form's own menu flow is open, losing
                // activation must not close the popup. Otherwise the dialog's result would have no
                // form to return to.
                if (IsShowDialog)
                    return;
                ImageMenu.Hide();
                this.Hide();
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("停用窗口：" + ex.Message);
            }
		}

		protected override void OnKeyDown(KeyEventArgs kea)
		{
			if (DrawImages == null || DrawImages.Count == 0)
				return;
			
			try
			{
				// The first key press only places the highlight on the top-left cell, whatever key
				// it was. The keys themselves act from the next press onwards.
				if (_nCoordX == -1 || _nCoordY == -1)
				{
					_nCoordX = 0;
					_nCoordY = 0;
					this.Invalidate();
				}
				else
				{
					switch (kea.KeyCode)
					{
                        // The paging and Home/End keys are accepted but do nothing.
                        case Keys.PageUp:
                            break;
                        case Keys.PageDown:
                            break;
                        case Keys.End:
                            break;
                        case Keys.Home:
                            break;
						// Arrow keys move the highlight but never past the grid's edges. Moving
						// onto an empty cell past the last image is allowed, and Enter there does
						// nothing.
						case Keys.Down:
							if (_nCoordY >= _nRows - 1)
                                break;
							_nCoordY++;
							this.Invalidate();
							break;

						case Keys.Up:
							if (_nCoordY <= 0)
                                break;
							_nCoordY--;
							this.Invalidate();
							break;

						case Keys.Right:
							if (_nCoordX >= _nColumns - 1)
                                break;
							_nCoordX++;
							this.Invalidate();
							break;

						case Keys.Left:
							if (_nCoordX <= 0)
                                break;
							_nCoordX--;
							this.Invalidate();
							break;
						    case Keys.Enter:
				          case Keys.Space:
							// Same cell-to-index mapping used by the mouse. The range check keeps
							// an empty cell on the last page from selecting anything.
							imageIndex = PageIndex * PageImageCount + _nCoordY * _nColumns + _nCoordX;
							if (Selected != null && imageIndex >= 0 && imageIndex < DrawImages.Count)
							{
								this.OnSelected(new SelectFaceArgs(DrawImages[imageIndex]));
						    	_nCoordX = -1;
						    	_nCoordY = -1;
								this.Hide();
						    }
				            break;
						    // Escape closes the popup without raising Selected.
						    case Keys.Escape:
							_nCoordX = -1;
							_nCoordY = -1;
							this.Hide();
							break;
						}
				}
			}
			catch (Exception ex)
			{
				NORRAREL.Framework.Core.Logger.Write("键盘按下：" + ex.Message);
			}
		}
		protected override void OnMouseMove(MouseEventArgs e)
		{
			try
			{
				// The footer hover flags are refreshed on every move, even outside the grid. They
				// only change the colour of the "上一页"/"下一页" text at the next paint.
				HoveUp = PageUpRect.Contains(e.Location);
				HoveDown = PageDownRect.Contains(e.Location);
				if (!Rect.Contains(e.Location))
				{
					_nCoordX = -1;
					_nCoordY = -1;
					base.OnMouseMove(e);
					return;
				}

				if (DrawImages == null || DrawImages.Count == 0)
					return;

				// Work is done only when the pointer enters a different cell. Integer division
				// gives the cell: with 30-pixel cells, x = 95 is column 3 and y = 40 is row 1.
				if (e.X / _nItemWidth != _nCoordX || e.Y / _nItemHeight != _nCoordY)
				{
					Image image;
					_nCoordX = e.X / _nItemWidth;
					_nCoordY = e.Y / _nItemHeight;
					imageIndex = PageIndex * PageImageCount + _nCoordY * _nColumns + _nCoordX;

					if (imageIndex >= 0 && imageIndex < DrawImages.Count)
					{
                        IsShowDialog = false;
						Demo.Visible = ShowDemo;
						// The preview is moved away from the pointer. Hovering columns 0–2 puts it
						// at the right edge, the last three columns put it at the left, and
						// columns in between leave it where it was.
						if (_nCoordX <= 2)
						{
							Demo.Left = this.Width - Demo.Width - 5;
						}
						else if (_nColumns - _nCoordX <= 3)
						{
							Demo.Left = 5;
						}
						image = DrawImages[imageIndex].Image;
						if (image != null)
						{
							// Images larger than the preview are scaled down to fit, and smaller
							// ones are shown at their real size in the centre.
							if (image.Width > Demo.Width || image.Height > Demo.Height)
							{
								Demo.SizeMode = PictureBoxSizeMode.Zoom;
							}
							else
							{
								Demo.SizeMode = PictureBoxSizeMode.CenterImage;
							}
							Demo.Image = image;
						}
					}
					else
					{
						Demo.Visible = false;
					}
					this.Invalidate();
				}
				base.OnMouseMove(e);
			}
			catch (Exception ex)
			{
				NORRAREL.Framework.Core.Logger.Write("鼠标移动：" + ex.Message);
			}
		}

		protected override void OnMouseDown(MouseEventArgs e)
		{
			try
			{
				base.OnMouseDown(e);
				if (Rect.Contains(e.Location) && e.Button == MouseButtons.Left)
				{
					// Marks the press so OnPaintBackground draws the hovered image one pixel lower
					// and to the right, as if pushed in.
					_bIsMouseDown = true;
					this.Invalidate();
				}
			}
			catch (Exception ex)
			{
				NORRAREL.Framework.Core.Logger.Write("鼠标按下：" + ex.Message);
			}
		}

		protected override void OnMouseUp(MouseEventArgs e)
		{
			try
			{
				base.OnMouseUp(e);
                if (Rect.Contains(e.Location) && e.Button == MouseButtons.Left)
                {
                    if (DrawImages == null)
                        return;
                    _bIsMouseDown = false;
                    // The index comes from the cell last set by mouse movement or keys, not from
                    // the release point itself.
                    imageIndex = PageIndex * PageImageCount + _nCoordY * _nColumns + _nCoordX;
                    if (Selected != null && imageIndex >= 0 && imageIndex < DrawImages.Count)
                    {
                        this.OnSelected(new SelectFaceArgs(DrawImages[imageIndex], imageIndex));
                        this.Hide();
                    }
                }
			}
			catch (Exception ex)
			{
				NORRAREL.Framework.Core.Logger.Write("鼠标离开：" + ex.Message);
			}
		}

		protected override void OnMouseClick(MouseEventArgs e)
		{
			try
			{
				// Right-click on the grid opens the add/delete menu only when CanManage is set.
				// Delete is enabled only for an entry flagged IsCustom, at the index the pointer
				// last hovered.
				if (Rect.Contains(e.Location) && CanManage)
				{
					if (e.Button == MouseButtons.Right)
					{
						if (imageIndex >= 0 && imageIndex < DrawImages.Count)
						{
                            DeleteItem.Enabled = DrawImages[imageIndex].IsCustom;
						}
						else
						{
							DeleteItem.Enabled = false;
						}
						ImageMenu.Show(this, e.Location);
					}
				}
                // The page links act only when a page exists in that direction. After a page
                // change the grid bitmap must be rebuilt, because _Bitmap holds one page only.
                if (PageUpRect.Contains(e.Location) && PageIndex > 0)
                {
                    Demo.Visible = false;
                    PageIndex--;
                    this.DrawBackImage();
                    this.Invalidate();
                }
                if (PageDownRect.Contains(e.Location) && PageIndex < PageCount - 1)
                {
                    Demo.Visible = false;
                    PageIndex++;
                    this.DrawBackImage();
                    this.Invalidate();
                }
                base.OnMouseClick(e);
			}
			catch (Exception ex)
			{
				NORRAREL.Framework.Core.Logger.Write("鼠标左击：" + ex.Message);
			}
		}

		/// <summary>
		/// 重绘窗体
		/// </summary>
		protected override void OnPaintBackground(PaintEventArgs e)
		{
			try
			{
				// All drawing happens here, and the form has no separate OnPaint. The grid is
				// first composed into a temporary bitmap of the grid's size, then copied onto the
				// form in FaceRect.
				Graphics g = e.Graphics;
				g.PageUnit = GraphicsUnit.Pixel;
				g.SmoothingMode = SmoothingMode.HighQuality;
				g.CompositingQuality = CompositingQuality.HighQuality;
				g.Clear(Color.White);
				using (Pen framePen = new Pen(this.BorderColor))
					g.DrawRectangle(framePen, ClientRect);
				using (Bitmap bmp = new Bitmap(_nBitmapWidth, _nBitmapHeight))
				{
					using (Graphics gg = Graphics.FromImage(bmp))
					{
						gg.DrawImage(_Bitmap, FaceRect);
                        // Highlights the hovered cell only when it holds an image on the current
                        // page, using the same remaining-count test as DrawBackImage. The cell is
                        // filled, its image is redrawn on top (one pixel lower and to the right
                        // while pressed), and it gets a border-coloured frame.
                        if (DrawImages != null && DrawImages.Count > 0 &&
                            _nCoordX != -1 && _nCoordY != -1 &&
                            _nCoordY * _nColumns + _nCoordX < DrawImages.Count - PageIndex * PageImageCount)
                        {
                            using (SolidBrush overBrush = new SolidBrush(this.BackgroundOverColor))
                                gg.FillRectangle(overBrush, _nCoordX * _nItemWidth + 1, _nCoordY * _nItemHeight + 1, _nItemWidth - 1, _nItemHeight - 1);
                            if (_bIsMouseDown)
                                gg.DrawImage(DrawImages[PageIndex * PageImageCount + _nCoordY * _nColumns + _nCoordX].Image,
                                    _nCoordX * _nItemWidth + _nHSpace / 2 + 1,
                                    _nCoordY * _nItemHeight + _nVSpace / 2 + 1,
                                    _imageWidth, _imageHeight);
                            else
                                gg.DrawImage(DrawImages[PageIndex * PageImageCount + _nCoordY * _nColumns + _nCoordX].Image,
                                    _nCoordX * _nItemWidth + _nHSpace / 2,
                                    _nCoordY * _nItemHeight + _nVSpace / 2,
                                    _imageWidth, _imageHeight);
                            using (Pen cellPen = new Pen(this.BorderColor))
                                gg.DrawRectangle(cellPen, _nCoordX * _nItemWidth, _nCoordY * _nItemHeight, _nItemWidth, _nItemHeight);
                        }
					}
					g.DrawImage(bmp, FaceRect);
                    // The page number and "清空最近" are drawn only in management mode. The page links
                    // are always drawn, in HoveColor while hovered.
                    if (CanManage)
                    {
                        using (SolidBrush brush = new SolidBrush(Color.Black))
                        {
                            g.DrawString("清空最近", this.Font, brush, MemoRect, sf);
                            g.DrawString(string.Format("第{0}页/{1}页", PageIndex + 1, PageCount), this.Font, brush, PageInfoRect, sf);
                        }
                    }
                    using (SolidBrush brush = new SolidBrush(HoveUp ? HoveColor : Color.Black))
                    {
                        g.DrawString("上一页", this.Font, brush, PageUpRect, sf);
                    }
                    using (SolidBrush brush = new SolidBrush(HoveDown ? HoveColor : Color.Black))
                    {
                        g.DrawString("下一页", this.Font, brush, PageDownRect, sf);
                    }
				}
			}
			catch (Exception ex)
			{
				NORRAREL.Framework.Core.Logger.Write("重绘窗体：" + ex.Message);
			}
		}

		/// <summary>
		/// 添加
		/// </summary>
		private void AddItem_Click(object sender, EventArgs e)
		{
            // FaceAdded is raised only when CustomHead reports success. A cancelled dialog or a
            // single-file failure raises nothing.
            if (this.CustomHead())
				OnFaceAddeed();
		}

        /// <summary>
        /// 添加自定义表情图片
        /// </summary>
        private bool CustomHead()
        {
            try
            {
                string tmpImgMD5 = null;
                Demo.Visible = false;
                // Set before the file dialog opens so that OnDeactivate keeps the popup open. The
                // finally block clears it on every exit path.
                IsShowDialog = true;
                int duplicationCount = 0, errorFormatCount = 0;
                // 弹出文件选择框
                OpenFileDialog openFileDialog1 = new OpenFileDialog()
                {
                    Filter = "图片文件(Jpeg,Gif,Bmp,Png)|*.jpg;*.jpeg;*.bmp;*.png;*.gif",
                    FilterIndex = 0,
                    Title = "常用表情添加",
                    RestoreDirectory = true,
                    Multiselect = true
                };
                tmpImgMD5 = "";
                if (openFileDialog1.ShowDialog() == DialogResult.OK)
                {
                    foreach (string oldPath in openFileDialog1.FileNames)
                    {
                        if (File.Exists(oldPath))
                        {
                            try
                            {
                                string newPath = string.Format(this.CustomImagePath + "\\{0}{1}", Guid.NewGuid(), Path.GetExtension(oldPath));
                                // 全局路径
                                string fullName = Path.Combine(Application.StartupPath, newPath);
                                // 检测格式是否适合
                                try
                                {
                                    // The whole file is read and decoded once only to check that
                                    // it is an image. Any failure counts as a format error and
                                    // skips that file.
                                    byte[] Buffer = null;
                                    using (FileStream fs = new FileStream(oldPath, FileMode.Open, FileAccess.Read))
                                    {
                                        int fileLen = (int)fs.Length;
                                        Buffer = new byte[fileLen];
                                        fs.Read(Buffer, 0, fileLen);
                                    }

                                    using (MemoryStream ms = new MemoryStream(Buffer))
                                    {
                                        Image.FromStream(ms);
                                    }
                                }
                                catch
                                {
                                    errorFormatCount++;
                                    continue;
                                }
                                // The first generated name only supplies the directory to create,
                                // and the real name is built below.
                                FileTools.CreateDir(Path.GetDirectoryName(fullName));

                                // 改标签前缀
                                List<string> strFilesFullNames = FileTools.GetOffspringFiles(System.AppDomain.CurrentDomain.BaseDirectory + this.CustomImagePath);
                                List<string> files = new List<string>();
                                foreach (string f in strFilesFullNames)
                                {
                                    string fl = f.ToLower();
                                    if (fl.EndsWith(".jpg") || fl.EndsWith(".gif") || fl.EndsWith(".jpeg") || fl.EndsWith(".bmp") || fl.EndsWith(".png"))
                                    {
                                        files.Add(fl);
                                    }
                                }
                                string num = Convert.ToString(files.Count + 1) + "_";
                                newPath = string.Format(this.CustomImagePath + "\\" + num + "{0}{1}", Guid.NewGuid(), Path.GetExtension(oldPath));
                                fullName = Path.Combine(Application.StartupPath, newPath);
                                // A file picked from outside the custom folder is compared by MD5
                                // with every shown image, skipped as a duplicate if it matches,
                                // and copied in otherwise. A file already in that folder is used
                                // where it is.
                                if (!Path.GetDirectoryName(oldPath).Equals(Path.GetDirectoryName(fullName)))
                                {
                                    tmpImgMD5 = SecurityHelper.GetMD5(oldPath);
                                    if (DrawImages.Exists(delegate(ImageEntity item) { return item.MD5.ToLower() == tmpImgMD5.ToLower(); }))
                                    {
                                        duplicationCount++;
                                        continue;
                                    }
                                    File.Copy(oldPath, fullName, true);
                                }
                                else
                                {
                                    fullName = oldPath;
                                }
                                ImageEntity image = new ImageEntity(fullName);
                                image.IsCustom = true;
                                // An MD5 match in the master list means the image had been flagged
                                // deleted, so it is restored instead of being added twice.
                                // DrawImages is then rebuilt from the master list to include it.
                                if (!Images.Exists(delegate(ImageEntity item) { return item.MD5.ToLower() == image.MD5.ToLower(); }))
                                {
                                    Images.Add(image);
                                }
                                else
                                {
                                    ImageEntity img = Images.Find(delegate(ImageEntity item) { return item.MD5.ToLower() == image.MD5.ToLower(); });
                                    if (img != null)
                                        img.IsDelete = false;
                                }
                                DrawImages.Clear();
                                DrawImages = Images.FindAll(item => !item.IsDelete);
                            }
                            catch (Exception err)
                            {
                                errorFormatCount++;
                                NORRAREL.Framework.Core.Logger.Write("添加图片错误：" + err.Message);
                            }
                        }
                    }
                    // Several files get a summary: success is the selected count minus duplicates
                    // and format errors. A single file gets one message, and a duplicate or bad
                    // format returns false without saving the cache.
                    if (openFileDialog1.FileNames.Length > 1)
                    {
                        DrawBackImage();
                        this.Invalidate();
                        MessageBox.Show(this, string.Format("共选择{0}个文件,成功{1}个,失败{2}个,重复图片{3}个", 
                            openFileDialog1.FileNames.Length, 
                            openFileDialog1.FileNames.Length - duplicationCount - errorFormatCount,
                            errorFormatCount,
                            duplicationCount), "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    else
                    {
                        if (duplicationCount > 0)
                        {
                            MessageBox.Show(this, "存在相同图片", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        if (errorFormatCount > 0)
                        {
                            MessageBox.Show(this, "图片格式错误", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                            return false;
                        }
                        DrawBackImage();
                        this.Invalidate();
                        MessageBox.Show(this, "添加图片成功", "提示", MessageBoxButtons.OK, MessageBoxIcon.Information);
                    }
                    try
                    {
                        // The cache is rewritten so the added entries and their IsCustom flag
                        // survive the next Init. Failures are only traced.
                        FileTools.BinarySerializer<List<ImageEntity>>(Images, Path.Combine(Application.StartupPath, this.ImagePath + "\\face.dll"));
                    }
                    catch (Exception e)
                    {
                        Trace.WriteLine(e);
                    }
                    // Recounts the pages now that the list has grown.
                    this.UpdatePageCount();
                    return true;
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("添加图片错误：" + ex.Message);
            }
            finally
            {
                IsShowDialog = false;
            }
            // Reached when the dialog is cancelled or an exception escapes the per-file handling.
            return false;
        }

		/// <summary>
		/// 删除
		/// </summary>
		private void DeleteItem_Click(object sender, EventArgs e)
		{
            IsShowDialog = true;
            try
            {
                // Deletion only flags the entry, found by MD5 in the master list. Its file stays
                // on disk until the next Init loads the cache and removes it.
                if (MessageBox.Show(this, "确定要删除该图片吗?", "提示", MessageBoxButtons.OKCancel, MessageBoxIcon.Information) == DialogResult.OK)
                {
                    ImageEntity img = Images.Find(delegate(ImageEntity item) { return item.MD5 == DrawImages[imageIndex].MD5; });
                    if (img != null)
                        img.IsDelete = true;
                    
                    DrawImages.Clear();
                    DrawImages = Images.FindAll(item => !item.IsDelete);
                    try
                    {
                        FileTools.BinarySerializer<List<ImageEntity>>(Images, Path.Combine(Application.StartupPath, this.ImagePath + "\\face.dll"));
                    }
                    catch (Exception ex)
                    {
                        Trace.WriteLine(ex);
                    }
                    // Page count, page clamp and grid bitmap must all follow the shorter list, or
                    // the current page could point past the last image.
                    this.UpdatePageCount();
                    DrawBackImage();
                    this.Invalidate();
                }
            }
            catch (Exception ex)
            {
                NORRAREL.Framework.Core.Logger.Write("删除图片错误：" + ex.Message);
            }
            finally
            {
                IsShowDialog = false;
            }
		}
        #endregion

        #region Designer
        private System.ComponentModel.IContainer components = null;
        private PictureBox Demo;
        private ContextMenuStrip ImageMenu;
        private ToolStripMenuItem AddItem;
        private ToolStripMenuItem DeleteItem;

        /// <summary>
        /// Disposing the components container disposes the context menu, which was created with
        /// that container.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                components.Dispose();
            }
            base.Dispose(disposing);
        }

        /// <summary>
        /// Builds the 72 × 72 preview at (5, 5) and the context menu, whose "添加" and "删除" items are
        /// wired to AddItem_Click and DeleteItem_Click. The size set here is replaced in Init.
        /// </summary>
        private void InitializeComponent()
        {
            this.components = new System.ComponentModel.Container();
            this.Demo = new PictureBox();
            this.ImageMenu = new ContextMenuStrip(this.components);
            this.AddItem = new ToolStripMenuItem();
            this.DeleteItem = new ToolStripMenuItem();
            ((System.ComponentModel.ISupportInitialize)(this.Demo)).BeginInit();
            this.ImageMenu.SuspendLayout();
            this.SuspendLayout();
            // 
            // Demo
            // 
            this.Demo.BorderStyle = BorderStyle.FixedSingle;
            this.Demo.Location = new Point(5, 5);
            this.Demo.Name = "Demo";
            this.Demo.Size = new Size(72, 72);
            this.Demo.SizeMode = PictureBoxSizeMode.CenterImage;
            this.Demo.TabIndex = 0;
            this.Demo.TabStop = false;
            // 
            // ImageMenu
            // 
            this.ImageMenu.Items.AddRange(new ToolStripItem[] {
            this.AddItem,
            this.DeleteItem});
            this.ImageMenu.Name = "ImageMenu";
            this.ImageMenu.Size = new Size(118, 48);
            // 
            // AddItem
            // 
            this.AddItem.Name = "AddItem";
            this.AddItem.Size = new Size(152, 22);
            this.AddItem.Text = "添加";
            this.AddItem.Click += new EventHandler(this.AddItem_Click);
            // 
            // DeleteItem
            // 
            this.DeleteItem.Name = "DeleteItem";
            this.DeleteItem.Size = new Size(152, 22);
            this.DeleteItem.Text = "删除";
            this.DeleteItem.Click += new EventHandler(this.DeleteItem_Click);
            // 
            // BqForm
            // 
            this.AutoScaleDimensions = new SizeF(6F, 12F);
            this.AutoScaleMode = AutoScaleMode.Font;
            this.BackColor = Color.White;
            this.CanResize = false;
            this.ClientSize = new Size(464, 316);
            this.ControlBox = false;
            this.Controls.Add(this.Demo);
            this.DropBack = false;
            this.EffectCaption = CCWin.TitleType.None;
            this.Mobile = CCWin.MobileStyle.None;
            this.Name = "BqForm";
            this.Opacity = 0.8;
            this.Radius = 4;
            this.Shadow = false;
            this.ShowDrawIcon = false;
            this.ShowInTaskbar = false;
            this.Special = false;
            this.Text = "BqForm";
            ((System.ComponentModel.ISupportInitialize)(this.Demo)).EndInit();
            this.ImageMenu.ResumeLayout(false);
            this.ResumeLayout(false);
        }
        #endregion

        /// <summary>
        /// 添加表情
        /// </summary>
        public delegate void AddFaceHnadler();

        /// <summary>
        /// 选择表情
        /// </summary>
        public delegate void SelectFaceHnadler(object sender, SelectFaceArgs e);
	}
}
