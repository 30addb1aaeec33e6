/*
 * Changes the background of a text editor while it has focus and puts the old colour back when
 * focus leaves. SetIsChangeColor records a Yes/No setting per control and, on the first call for
 * that control, hooks GotFocus and LostFocus. GotFocus saves the current BackColor into one field
 * shared by all controls, then paints Bisque; plain TextBox and TextEdit also get their text
 * selected. LostFocus writes the saved colour back. Because that colour is shared, restoring it
 * relies on one control losing focus before the next one gains it.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel.Design;
using System.ComponentModel;
using System.Windows.Forms;
using System.Drawing;
using DevExpress.XtraEditors;
using NORRAREL.SecurityCenter.Core;
namespace NORRAREL.Framework.Client.CoreManager
{
    [ToolboxItem(true)]
    [Description("控制获取焦点修改颜色")]
    [ProvideProperty("IsChangeColor", typeof(Control))]
    public class GetFocusChangeColorProvider : Component, IExtenderProvider
    {
        /// <summary>
        /// The one saved colour for every registered control, written on GotFocus and read on
        /// LostFocus.
        /// </summary>
        private Color thisColor;
        public Dictionary<Control, IsChange> ControlList = null;
        public GetFocusChangeColorProvider()
        {
            ControlList = new Dictionary<Control, IsChange>();
        }

        public GetFocusChangeColorProvider(IContainer container)
        {
            container.Add(this);
            ControlList = new Dictionary<Control, IsChange>();
        }

        [Category("GetFocesChangeColor")]
       [Description("设置光标获取焦点时是否修改颜色")]
        public IsChange GetIsChangeColor(Control component)
        {
            //获得设置控件获得焦点转换颜色效果
            if (ControlList.ContainsKey(component))
            {
                return ControlList[component];
            }
            // A control with no entry reports Yes, which is the enum's zero value.
            return IsChange.Yes;
        }

        public enum IsChange
        {
            Yes = 0,
            No = 1

        }
        //设置该属性的控件可以获得焦点时，颜色转换的情况
        [Category("GetFocesChangeColor")]
        [Description("设置光标获取焦点时是否修改颜色")]
        public void SetIsChangeColor(Control component, IsChange isChange)
        {
            // Handlers are attached only the first time a control is seen. Later calls only change
            // the stored setting, so this method never attaches them twice.
            if (!ControlList.ContainsKey(component))
            {
                //添加没有的控件
                ControlList.Add(component, isChange);
                component.GotFocus += new EventHandler(component_GotFocus);
                component.LostFocus += new EventHandler(component_LostFocus);
            }
            else
            {
                //修改Control属性
                ControlList[component] = isChange;
            }
        }

        void component_LostFocus(object sender, EventArgs e)
        {
            Control acontrol = sender as Control;
            ////////////////控制颜色恢复
            if (this.GetIsChangeColor(acontrol) == IsChange.Yes)
            {
                if (acontrol != null) acontrol.BackColor = thisColor;
            }
        }

        void component_GotFocus(object sender, EventArgs e)
        {
            Control description = sender as Control;
            if (this.GetIsChangeColor(description) == IsChange.Yes)
            {
                //获得设置控件获得焦点转换颜色效果
                if (description != null)
                {
                    thisColor = description.BackColor;
                    // Compares the exact runtime type name. A subclass of TextBox has a different
                    // name, so it skips this branch and is painted by the TextBoxBase branch
                    // without SelectAll.
                    if (sender.GetType().Name.Equals("TextBox"))
                    {
                        description.BackColor = System.Drawing.Color.Bisque;
                        TextBox atb = sender as TextBox;
                        if (atb != null) atb.SelectAll();
                    }
                    else if (sender.GetType().Name.Equals("TextEdit"))
                    {
                        description.BackColor = System.Drawing.Color.Bisque;
                        TextEdit teb = sender as TextEdit;
                        if (teb != null) teb.SelectAll();
                    }
                    else if (description is TextBoxBase || description is BaseEdit)
                    {
                        description.BackColor = System.Drawing.Color.Bisque;
                    }
                    else
                    {
                        // Reached only for a control registered from code that is neither
                        // TextBoxBase nor BaseEdit, since CanExtend admits only those types in the
                        // designer.
                        description.BackColor = Color.White;
                    }
                }
            }
        }

        #region IExtenderProvider Members

        public bool CanExtend(object extendee)
        {
            if (extendee is BaseEdit || extendee is TextBoxBase)
            {
                return true;
            }
            return false;
        }
        #endregion
    }

}
