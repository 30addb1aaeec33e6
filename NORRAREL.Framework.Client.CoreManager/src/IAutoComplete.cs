/*
 * The interfaces of the auto-complete boxes: the list that shows the candidates (a list box or a
 * grid, for AutoCompleteTextBox and AutoCompleteRichTextBox), the sources that give the
 * candidates for a typed key (the master-data sources of 015 implement IAutoCompleteGetData), and
 * the entry of a fixed candidate list.
 */
namespace NORRAREL.Framework.Client.CoreManager
{
    /// <summary>
    /// 自动完成的下拉列表
    /// </summary>
    public interface IAutoComplete
    {
        void MovePrev();
        void MoveNext();
        bool IsSelectItem { get; }
        bool Focused { get; }
        string SelectString { get; }
        bool HasItems { get; }
        int ItemCount { get; }
        void SelectClear();
        object GetSelectItem();
        void GetDataSource();
        bool Contains(object item);
        void SelectItem(object selectedItem);
        void ProcessPopup();
    }

    /// <summary>
    /// 富文本自动完成的下拉列表
    /// </summary>
    public interface IRichAutoComplete : IAutoComplete
    {
    }

    /// <summary>
    /// 自动完成的数据源
    /// </summary>
    public interface IAutoCompleteGetData
    {
        /// <summary>
        /// 按输入的值过滤的数据
        /// </summary>
        object GetDataSource(string keyValue);

        /// <summary>
        /// 全部数据
        /// </summary>
        object GetDataSource();
    }

    /// <summary>
    /// 富文本自动完成的数据源
    /// </summary>
    public interface IRichAutoCompleteGetData : IAutoCompleteGetData
    {
    }

    /// <summary>
    /// 自动完成项
    /// </summary>
    public interface IAutoCompleteEntry
    {
        string DisplayName { get; set; }
        string[] MatchStrings { get; }
    }
}
