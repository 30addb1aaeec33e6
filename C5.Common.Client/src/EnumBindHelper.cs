/*
 * Fills DevExpress lookup editors and radio groups with the members of an enum, using
 * EnumDescription.GetFieldTexts to get each member's value, field name and display text. Each
 * method copies those entries into a list of small Key/Value holder objects. The list is bound
 * through the property names "Key" and "Value", so those names must stay as they are. Lookup
 * editors can receive a leading "all" entry from ComboCommonValue and start with the first entry
 * selected. When a lookup method fails, it clears the data source before passing the exception to
 * ExceptionHelper.
 */
using DevExpress.XtraEditors;
using DevExpress.XtraEditors.Controls;
using DevExpress.XtraEditors.Repository;
using System;
using System.Collections.Generic;
using NORRAREL.Framework.Core;
using NORRAREL.Framework.Utility;

namespace C5.Common.Client
{
    /// <summary>
    /// Key/value item with an integer key, used as a data source row. The binding methods refer to
    /// its properties by the strings "Key" and "Value".
    /// </summary>
    public class EnumComBoxInfo
    {
        /// <summary>
        /// 枚举值
        /// </summary>
        int _key;
        public int Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// 枚举值对应的描述
        /// </summary>
        string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
    /// <summary>
    /// Same shape with a string key, used when an enum member's field name, not its numeric value,
    /// is the selected value.
    /// </summary>
    public class EnumComBoxInfoStringKey
    {
        /// <summary>
        /// 枚举值
        /// </summary>
        string _key;
        public string Key
        {
            get
            {
                return _key;
            }
            set
            {
                _key = value;
            }
        }

        /// <summary>
        /// 枚举值对应的描述
        /// </summary>
        string _value;
        public string Value
        {
            get { return _value; }
            set { _value = value; }
        }
    }
    /// <summary>
    /// 枚举值绑定
    /// </summary>
    public class EnumBindHelper
    {
        /// <summary>
        /// 绑定下拉框值
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="type"> 类型为枚举，平台一般将枚举设成Int类型,用作数据容器用</param>
        public static void InitLookUpEdit(LookUpEdit lookUpEdit, Type type)
        {
          // Delegates with addAll set to true, so the list opens on the "all" entry.
          InitLookUpEdit(lookUpEdit,type,true);
        }

        /// <summary>
        /// 绑定下拉框值
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="type"> 类型为枚举，平台一般将枚举设成Int类型,用作数据容器用</param>
        /// <param name="addAll"> 添加全部选项</param>
        public static void InitLookUpEdit(LookUpEdit lookUpEdit, Type type, bool addAll)
        {
            try
            {
                lookUpEdit.Properties.NullText = string.Empty;
                // Clearing the columns first means a repeated call on the same editor does not
                // stack duplicate "Value" columns.
                lookUpEdit.Properties.Columns.Clear();
                EnumDescription[] gTexts = EnumDescription.GetFieldTexts(type);
                List<EnumComBoxInfo> ListCommons = new List<EnumComBoxInfo>();
                foreach (EnumDescription gText in gTexts)
                {
                    EnumComBoxInfo enumDescription = new EnumComBoxInfo();
                    enumDescription.Key = gText.EnumValue;
                    enumDescription.Value = gText.EnumDisplayText;
                    ListCommons.Add(enumDescription);
                }
                // The "all" entry is inserted at index 0, so the selection step below makes it the
                // default; without addAll, the first enum member becomes the default.
                if (addAll)
                {
                    EnumComBoxInfo comBoxInfo = new EnumComBoxInfo();
                    comBoxInfo.Key = ComboCommonValue.ComboAllKey;
                    comBoxInfo.Value = ComboCommonValue.ComboAllValue;
                    ListCommons.Insert(0, comBoxInfo);
                }
                lookUpEdit.Properties.DataSource = ListCommons;
                lookUpEdit.Properties.ValueMember = "Key";
                lookUpEdit.Properties.DisplayMember = "Value";
                // Only the display text is shown as a dropdown column; the key stays hidden and
                // becomes EditValue.
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value",""));
                // With an empty enum and addAll false, the list is empty and nothing is selected.
                if (ListCommons.Count > 0)
                {
                    lookUpEdit.EditValue = ListCommons[0].Key;
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                // The data source is cleared so the editor is not left bound to a partial list,
                // then the exception is handled with the Throw policy.
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.Throw);
            }
        }

        /// <summary>
        /// 绑定下拉框值  key绑定方式为使用对应枚举字段的值 如LoginType=1 key为LoginType
        /// </summary>
        /// <param name="lookUpEdit"></param>
        /// <param name="type"> 类型为枚举，平台一般将枚举设成Int类型,用作数据容器用</param>
        /// <param name="addAll"> 添加全部选项</param>
        public static void InitLookUpEditByFieldName(LookUpEdit lookUpEdit, Type type, bool addAll)
        {
            try
            {
                // Here EditValue becomes the member's field name, and the "all" entry's key is
                // ComboAllKey converted to a string. Callers must therefore compare EditValue
                // against strings, not ints.
                lookUpEdit.Properties.NullText = string.Empty;
                lookUpEdit.Properties.Columns.Clear();
                EnumDescription[] gTexts = EnumDescription.GetFieldTexts(type);
                List<EnumComBoxInfoStringKey> ListCommons = new List<EnumComBoxInfoStringKey>();
                foreach (EnumDescription gText in gTexts)
                {
                    EnumComBoxInfoStringKey enumDescription = new EnumComBoxInfoStringKey();
                    enumDescription.Key = gText.FieldName;
                    enumDescription.Value = gText.EnumDisplayText;
                    ListCommons.Add(enumDescription);
                }
                if (addAll)
                {
                    EnumComBoxInfoStringKey comBoxInfo = new EnumComBoxInfoStringKey();
                    comBoxInfo.Key = ComboCommonValue.ComboAllKey.ToString();
                    comBoxInfo.Value = ComboCommonValue.ComboAllValue;
                    ListCommons.Insert(0, comBoxInfo);
                }
                lookUpEdit.Properties.DataSource = ListCommons;
                lookUpEdit.Properties.ValueMember = "Key";
                lookUpEdit.Properties.DisplayMember = "Value";
                lookUpEdit.Properties.Columns.Add(new LookUpColumnInfo("Value",""));
                if (ListCommons.Count > 0)
                {
                    lookUpEdit.EditValue = ListCommons[0].Key;
                    lookUpEdit.ItemIndex = 0;
                }
            }
            catch (Exception ex)
            {
                lookUpEdit.Properties.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.Throw);
            }
        }


        /// <summary>
        /// 绑定RepositoryItemLookUpEdit的Combox数据
        /// </summary>
        public static void InitRepositoryItemLookUpEdit(RepositoryItemLookUpEdit lookUpEdit, Type type)
        {
            // For a grid repository item there is no "all" entry and no default selection.
            // NullText is set before the try, so it applies even if loading fails.
            lookUpEdit.NullText = string.Empty;
            try
            {
                EnumDescription[] gTexts = EnumDescription.GetFieldTexts(type);
                List<EnumComBoxInfo> ListCommons = new List<EnumComBoxInfo>();
                foreach (EnumDescription gText in gTexts)
                {
                    EnumComBoxInfo enumDescription = new EnumComBoxInfo();
                    enumDescription.Key = gText.EnumValue;
                    enumDescription.Value = gText.EnumDisplayText;
                    ListCommons.Add(enumDescription);
                }
                lookUpEdit.DataSource = ListCommons;
                lookUpEdit.ValueMember = "Key";
                lookUpEdit.DisplayMember = "Value";
                lookUpEdit.Columns.Add(new LookUpColumnInfo("Value",""));
            }
            catch (Exception ex)
            {
                lookUpEdit.DataSource = null;
                ExceptionHelper.HandleException(ex, PolicyEmnu.Throw);
            }
        }
        public static void Add()
        {
        }
        /// <summary>
        /// 绑定单选按钮
        /// </summary>
        /// <param name="radioGroup"></param>
        /// <param name="type"> 类型为枚举，平台一般将枚举设成Int类型,用作数据容器用</param>
        public static void InitRadioGroup(RadioGroup radioGroup, Type type)
        {
            try
            {
                // BeginUpdate batches the item changes, and EndUpdate in the finally block closes
                // the batch even if reading the enum throws. Such an exception then propagates
                // without any ExceptionHelper handling.
                radioGroup.Properties.Items.BeginUpdate();
                EnumDescription[] gTexts = EnumDescription.GetFieldTexts(type);
                List<EnumComBoxInfo> ListCommons = new List<EnumComBoxInfo>();
                foreach (EnumDescription gText in gTexts)
                {
                    EnumComBoxInfo enumDescription = new EnumComBoxInfo();
                    enumDescription.Key = gText.EnumValue;
                    enumDescription.Value = gText.EnumDisplayText;
                    ListCommons.Add(enumDescription);
                }
                radioGroup.Properties.Items.Clear();
                if (ListCommons.Count > 0)
                {
                    // One column per item puts all options in a single row, and AutoHeight is
                    // switched off.
                    radioGroup.Properties.Columns = ListCommons.Count;
                    radioGroup.Properties.AutoHeight = false;
                    foreach (EnumComBoxInfo w in ListCommons)
                    {
                        // Each item's value is the integer enum value, so the group's EditValue is
                        // an int.
                        radioGroup.Properties.Items.Add(new RadioGroupItem(w.Key, w.Value));
                    }
                }
            }
            finally
            {
                radioGroup.Properties.Items.EndUpdate();
            }
            // This line runs only when no exception occurred, and it selects the first enum
            // member.
            radioGroup.SelectedIndex = 0;
        }
    }
}
