/*
 * Lets a user view pictures in a DevExpress gallery or add picture files to it. PictureShowEdit
 * shows the clicked item in a viewer. If no click is passed and editing is allowed, it lets the
 * user pick files, adds the new ones to the existing images up to maxCount, and passes the
 * combined list to callBack. SaveCallBackHandle takes such a list, rebuilds the gallery's first
 * group from it and adds new entries to the shared dictionary keyed by file path. PictureShowEdit
 * reads that dictionary to skip duplicates.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.IO;
using System.Linq;
using System.Windows.Forms;
using DevExpress.XtraBars.Ribbon;
using NORRAREL.Framework.Client.CoreManager;

namespace C5.Common.Client
{
    /// <summary>
    /// 图片库控件（GalleryControl）的图片选择、查看与同步
    /// </summary>
    public static class CommonImageBase
    {
        /// <summary>
        /// 未点击图片（e 为空）时选择图片文件，连同已有图片回调 callBack(true, 图片列表, 控件)；
        /// 点击图片时查看所点的图片
        /// </summary>
        public static void PictureShowEdit(GalleryControl galleryControl, Dictionary<string, CommonImageCollectionInfo> images, int maxCount, bool readOnly,
            GalleryItemClickEventArgs e, Action<bool, object, Control> callBack)
        {
            // A non-null e means an item was clicked. The method then only views and returns, even
            // when readOnly is false.
            if (e != null)
            {
                Image image = e.Item != null ? e.Item.Image : null;
                if (image != null)
                {
                    using (Form viewer = new Form { Text = "图片查看", ClientSize = new Size(800, 600), StartPosition = FormStartPosition.CenterScreen })
                    {
                        viewer.Controls.Add(new PictureBox { Dock = DockStyle.Fill, SizeMode = PictureBoxSizeMode.Zoom, Image = image });
                        viewer.ShowDialog();
                    }
                }
                return;
            }
            if (readOnly)
            {
                return;
            }
            using (OpenFileDialog dialog = new OpenFileDialog { Multiselect = true, Filter = "图片|*.jpg;*.jpeg;*.png;*.bmp;*.gif" })
            {
                if (dialog.ShowDialog() != DialogResult.OK)
                {
                    return;
                }
                // The method works on a copy of the current images, so the dictionary is not
                // changed here, and the limit counts existing and new images together. With
                // maxCount 5 and 3 existing images, picking 4 files adds 2 and then shows the
                // notice.
                List<CommonImageCollectionInfo> list = images.Values.ToList();
                foreach (string file in dialog.FileNames)
                {
                    // Files already present, either as a dictionary key or as an item's FilePath,
                    // are skipped silently and do not count toward the limit.
                    if (images.ContainsKey(file) || list.Any(i => i.FilePath == file))
                    {
                        continue;
                    }
                    if (list.Count >= maxCount)
                    {
                        CommonUI.ShowNoticeMessageBox("最多只能上传" + maxCount + "张照片!");
                        break;
                    }
                    CommonImageCollectionInfo info = new CommonImageCollectionInfo();
                    info.SetValue(Path.GetFileName(file), file, LoadImage(file));
                    list.Add(info);
                }
                // callBack runs even when no file was added, and then receives only the existing
                // images.
                callBack?.Invoke(true, list, galleryControl);
            }
        }

        /// <summary>
        /// 把回调的图片列表（sender）放进图片集合（以文件路径为键）并重画图片库的第一组
        /// </summary>
        public static void SaveCallBackHandle(bool result, object sender, GalleryControl galleryControl, Dictionary<string, CommonImageCollectionInfo> images)
        {
            List<CommonImageCollectionInfo> list = sender as List<CommonImageCollectionInfo>;
            if (!result || list == null || galleryControl == null)
            {
                return;
            }
            if (galleryControl.Gallery.Groups.Count == 0)
            {
                galleryControl.Gallery.Groups.Add(new GalleryItemGroup());
            }
            GalleryItemGroup group = galleryControl.Gallery.Groups[0];
            // The group is cleared and refilled from the list, so images left out of the list
            // vanish from the gallery but stay in the dictionary.
            group.Items.Clear();
            foreach (CommonImageCollectionInfo info in list)
            {
                string key = images.Where(kv => kv.Value == info).Select(kv => kv.Key).FirstOrDefault();
                if (key == null)
                {
                    // New items are keyed by FilePath, or by FileName when the path is null. If
                    // that key already exists, the earlier entry is kept and the new info is only
                    // displayed.
                    key = info.FilePath ?? info.FileName;
                    if (!images.ContainsKey(key))
                    {
                        images.Add(key, info);
                    }
                }
                group.Items.Add(new GalleryItem { Image = info.Image, Tag = key });
            }
        }

        /// <summary>
        /// The image is loaded through a stream and copied into a new Bitmap, so the stream and the
        /// decoded image can both be disposed without leaving the file open.
        /// </summary>
        private static Image LoadImage(string file)
        {
            using (FileStream stream = File.OpenRead(file))
            using (Image image = Image.FromStream(stream))
            {
                return new Bitmap(image);
            }
        }
    }
}
