/*
 * Pages through records one page at a time in a Windows Forms BindingSource, fetching each page
 * through a caller-supplied delegate that also reports the total record count. Navigation methods
 * and the PageIndex and PageSize setters change the page number, call OnLoadData to swap the data
 * source, then place the cursor within the new page. A separately remembered in-page offset lets
 * page jumps land on the same row slot. A loading flag keeps cursor moves caused by a reload from
 * raising CurrentItemChanged. Nothing is loaded at construction, so RecordTop and PageTop stay 0
 * until RefreshData, ReLoadData or a setter triggers a load.
 */
using System;
using System.Windows.Forms;

namespace NORRAREL.Framework.Client.CoreManager
{
    public class PageManager
    {
        #region 私有变量

        /// <summary>
        /// Page fetcher; when null, OnLoadData does nothing, so the data source and RecordTop never
        /// change.
        /// </summary>
        private readonly LoadDataEventHandler LoadData;
        private readonly BindingSource bindingSource;
        /// <summary>
        /// True only while OnLoadData replaces the data source, so the position changes that reload
        /// causes are not reported as user moves.
        /// </summary>
        private bool isOnLoading;
        /// <summary>
        /// Remembered zero-based offset inside a page, written through the Position setter; it is
        /// separate from bindingSource.Position and is reapplied after page jumps.
        /// </summary>
        private int position;
        /// <summary>
        /// One-based page number; navigation methods often write this field directly to skip the
        /// setter's clamping and reload.
        /// </summary>
        private int pageIndex = 1;
        private int pageSize = 50;

        #endregion

        #region 构造函数

        /// <summary>
        /// Stores the arguments without range checks and without loading; the PositionChanged hook
        /// is attached before any data source exists.
        /// </summary>
        public PageManager(int pageIndex, int pageSize, LoadDataEventHandler method)
        {
            this.pageSize = pageSize;
            this.pageIndex = pageIndex;
            bindingSource = new BindingSource();
            bindingSource.PositionChanged += bindingSource_PositionChanged;
            LoadData = method;
        }

        #endregion

        #region 公共属性

        /// <summary>
        /// 获取或设置当前页，自动检查取值范围。
        /// </summary>
        public int PageIndex
        {
            get { return pageIndex; }
            set
            {
                // Clamps to the range 1..PageTop, e.g. with 110 records and 50 per page a request
                // for 7 becomes 3.
                if (value <= 0) { value = 1; }
                if (value > PageTop) { value = PageTop; }
                if (pageIndex != value)
                {
                    pageIndex = value;
                    OnLoadData();
                    // Later pages can be shorter, so an offset past the row count falls back to
                    // the last row.
                    if (position > bindingSource.Count)
                    {
                        bindingSource.MoveLast();
                    }
                    else
                    {
                        bindingSource.Position = position;
                    }
                }
            }
        }

        /// <summary>
        /// 获取或设置页面大小，自动检查取值范围。
        /// </summary>
        public int PageSize
        {
            get { return pageSize; }
            set
            {
                // Non-positive sizes become 10, and once the total is known the size is capped at
                // it, e.g. 50 with RecordTop 30 becomes 30.
                if (value <= 0) { value = 10; }
                if (RecordTop > 0 && value > RecordTop) { value = RecordTop; }
                if (value != PageSize)
                {
                    pageSize = value;
                    // Changing the size invalidates page boundaries, so paging restarts at page 1
                    // and the cursor goes to the first row.
                    pageIndex = 1;
                    OnLoadData();
                    bindingSource.MoveFirst();
                }
            }
        }

        /// <summary>
        /// 记录顶限(取决于LoadData代理方法)。
        /// </summary>
        public int RecordTop { get; set; }

        /// <summary>
        /// 获取当前位置的记录序号。
        /// </summary>
        public int RecordIndex
        {
            // One-based absolute record number, e.g. page 3, size 50, position 9 gives 2 * 50 + 9
            // + 1 = 110.
            get { return (PageIndex - 1) * PageSize + Position + 1; }
        }

        /// <summary>
        /// 页面顶限(取决于PageSize属性)。
        /// </summary>
        public int PageTop
        {
            get
            {
                // Rounds up so a partial final page counts, e.g. 101 records at 50 per page gives
                // 3; with RecordTop 0 this is 0.
                return
                    Convert.ToInt32(
                        Math.Ceiling(Convert.ToDouble(RecordTop) / Convert.ToDouble(PageSize)));
            }
        }

        /// <summary>
        /// 获取或设置当前页面中的位置。
        /// </summary>
        public int Position
        {
            get { return bindingSource.Position; }
            // Sets only the remembered offset; the bound cursor moves only when a page change
            // reapplies it.
            set { position = value; }
        }

        /// <summary>
        /// 获取当前页面中的数据项。
        /// </summary>
        public object Current
        {
            get { return bindingSource.Current; }
        }

        /// <summary>
        /// 获取数据绑定到对象BindingSource。
        /// </summary>
        public BindingSource BindingSource
        {
            get { return bindingSource; }
        }

        /// <summary>
        /// 指示是否为第一条记录。
        /// </summary>
        public bool IsFirstItem
        {
            get { return PageIndex == 1 && Position == 0; }
        }

        /// <summary>
        /// 指示是否为最后一条记录。
        /// </summary>
        public bool IsLastItem
        {
            // Same absolute-number formula as RecordIndex, compared with the reported total.
            get { return (PageIndex - 1) * PageSize + Position + 1 == RecordTop; }
        }

        /// <summary>
        /// 指示是否为首页。
        /// </summary>
        public bool IsFirstPage
        {
            get { return PageIndex == 1; }
        }

        /// <summary>
        /// 指示是否为尾页。
        /// </summary>
        public bool IsLastPage
        {
            get { return PageIndex == PageTop; }
        }

        #endregion

        #region 事件与方法

        public event EventHandler CurrentItemChanged;
        public event EventHandler DataSourceChanged;

        #region LoadData代理

        /// <summary>
        /// Must return the rows for the given one-based page and size, and output the total record
        /// count that becomes RecordTop.
        /// </summary>
        public delegate object LoadDataEventHandler(int pageIndex, int pageSize, out int recordTop);

        #endregion

        private void bindingSource_PositionChanged(object sender, EventArgs e)
        {
            // Suppresses notifications raised while the data source is being replaced.
            if (isOnLoading) { return; }
            OnCurrentItemChanged();
        }

        private void OnLoadData()
        {
            if (LoadData != null)
            {
                isOnLoading = true;
                try
                {
                    int recordTop;
                    bindingSource.DataSource = LoadData(PageIndex, PageSize, out recordTop);
                    RecordTop = recordTop;
                }
                catch (Exception ex)
                {
                    // On failure the error is shown, the previous data source stays bound,
                    // RecordTop keeps its old value and DataSourceChanged is not raised; the
                    // loading flag is still cleared so later position changes notify again.
                    ProcessUnhandledException(ex);
                    isOnLoading = false;
                    return;
                }
                // Raised while the loading flag is still set, so position changes made by
                // DataSourceChanged handlers do not raise CurrentItemChanged.
                OnDataSourceChanged();
                isOnLoading = false;
            }
        }

        public static void ProcessUnhandledException(Exception ex)
        {
            CommonUI.ShowErrorMessageBox(ex.Message);
        }

        /// <summary>
        /// 刷新数据，保持当前页面不变，更新数据绑定控件值。
        /// </summary>
        public void RefreshData()
        {
            // Reloads the current page without changing pageIndex or reapplying the remembered
            // offset.
            OnLoadData();
        }

        /// <summary>
        /// 重新加载数据，当前页码更新为1。
        /// </summary>
        public void ReLoadData()
        {
            // Written to the field so the page is fetched once, without the setter's own reload.
            pageIndex = 1;
            OnLoadData();
        }

        /// <summary>
        /// 移动到首条记录。
        /// </summary>
        public void MoveFirst()
        {
            if (!IsFirstItem)
            {
                if (PageIndex == 1)
                {
                    bindingSource.MoveFirst();
                }
                else
                {
                    // The setter already reloads page 1 when the page changes; the following call
                    // fetches it again before moving to the first row.
                    PageIndex = 1;
                    OnLoadData();
                    bindingSource.MoveFirst();
                }
                Position = bindingSource.Position;
            }
        }

        /// <summary>
        /// 移动到前一条记录。
        /// </summary>
        public void MovePrev()
        {
            if (!IsFirstItem)
            {
                // At the top of a page, stepping back means loading the previous page and landing
                // on its last row.
                if (Position == 0)
                {
                    PageIndex -= 1;
                    OnLoadData();
                    bindingSource.MoveLast();
                }
                else
                {
                    bindingSource.MovePrevious();
                }
                Position = bindingSource.Position;
            }
        }

        /// <summary>
        /// 移动到下一条记录。
        /// </summary>
        public void MoveNext()
        {
            if (!IsLastItem)
            {
                // True when the cursor is on the last slot of a full page, e.g. size 50 and
                // position 49 gives 51 > 50.
                if (Position + 2 > PageSize)
                {
                    pageIndex = PageIndex + 1;
                    OnLoadData();
                    bindingSource.MoveFirst();
                }
                else
                {
                    bindingSource.MoveNext();
                }
                // Records the new in-page offset so later page jumps reuse it.
                Position = bindingSource.Position;
            }
        }

        /// <summary>
        /// 移动到末条记录。
        /// </summary>
        public void MoveLast()
        {
            if (!IsLastItem)
            {
                if (PageIndex == PageTop)
                {
                    bindingSource.MoveLast();
                }
                else
                {
                    // Jumps straight to the final page by field write, then moves to its last row.
                    pageIndex = PageTop;
                    OnLoadData();
                    bindingSource.MoveLast();
                }
                Position = bindingSource.Position;
            }
        }

        /// <summary>
        /// 转到前一页。
        /// </summary>
        public void MovePrevPage()
        {
            if (!IsFirstPage)
            {
                pageIndex = PageIndex - 1;
                OnLoadData();
                // Reapplies the remembered offset; unlike MoveNextPage there is no check against
                // the row count.
                bindingSource.Position = position;
            }
        }

        /// <summary>
        /// 转到下一页。
        /// </summary>
        public void MoveNextPage()
        {
            if (!IsLastPage)
            {
                pageIndex = PageIndex + 1;
                OnLoadData();
                // E.g. 110 records at 50 per page leaves 10 rows on page 3, so a remembered offset
                // of 30 falls back to the last row.
                if (position > bindingSource.Count)
                {
                    bindingSource.MoveLast();
                }
                else
                {
                    bindingSource.Position = position;
                }
            }
        }

        /// <summary>
        /// 绑定对象CurrentItemChanged事件。
        /// </summary>
        private void OnCurrentItemChanged()
        {
            if (CurrentItemChanged != null)
            {
                CurrentItemChanged(this, EventArgs.Empty);
            }
        }

        /// <summary>
        /// 绑定对象DataSourceChanged事件。
        /// </summary>
        private void OnDataSourceChanged()
        {
            if (DataSourceChanged != null)
            {
                DataSourceChanged(this, EventArgs.Empty);
            }
        }

        #endregion
    }
}
