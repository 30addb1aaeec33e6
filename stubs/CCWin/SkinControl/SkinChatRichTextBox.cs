// Stand-in for CCWin: SkinChatRichTextBox, the chat input and history box. A RichTextBox whose pictures
// and inserted controls each take one placeholder character of the text and are shown as child controls
// at that character; GetContent and AppendChatBoxContent move text and pictures in and out as ChatBoxContent.
// Setting Text or Clear drops them, as the pictures are part of the text; a click on one is a click on the box.
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Text;
using System.Windows.Forms;

namespace CCWin.SkinControl
{
    public class SkinChatRichTextBox : RichTextBox
    {
        public delegate void CbGeneric<T>(T obj);

        /// <summary>Stands in the text where a picture or control is.</summary>
        private const char Placeholder = '\uFFFC';

        private readonly List<Control> listControl = new List<Control>();
        private readonly Dictionary<Control, int> anchors = new Dictionary<Control, int>();
        private Dictionary<uint, Image> emotions = new Dictionary<uint, Image>();

        /// <summary>Raised with the paths of files or folders dropped on the box.</summary>
        public event CbGeneric<string[]> FileOrFolderDragDrop;

        public SkinChatRichTextBox()
        {
            AllowDrop = true;
        }

        public ChatBoxContextMenuMode ContextMenuMode { get; set; }
        public bool PopoutImageWhenDoubleClick { get; set; }

        /// <summary>The hosted control last clicked, or null when the text was clicked.</summary>
        public Control SelectControl { get; set; }
        public int SelectControlIndex { get; set; }
        public Point SelectControlPoint { get; set; }

        /// <summary>The controls (pictures included) shown in the text, in insertion order.</summary>
        public List<Control> ListControl
        {
            get { return listControl; }
        }

        /// <summary>The box's text; setting it drops the pictures and controls of the old text.</summary>
        public override string Text
        {
            get { return base.Text; }
            set
            {
                DisposeControls();
                base.Text = value;
            }
        }

        /// <summary>Keeps the emotion images by their index.</summary>
        public void Initialize(Dictionary<uint, Image> emotionDictionary)
        {
            emotions = emotionDictionary ?? new Dictionary<uint, Image>();
        }

        /// <summary>Inserts a picture at the caret.</summary>
        public void InsertImage(Image image)
        {
            if (image == null)
            {
                return;
            }
            InsertControl(new GifBox { Image = image }, SelectionStart, 0);
        }

        /// <summary>Inserts a control at a character position; the tag is kept on the control.</summary>
        public void InsertControl(Control control, int position, int tag)
        {
            position = Math.Max(0, Math.Min(position, TextLength));
            bool wasReadOnly = ReadOnly;
            ReadOnly = false;
            Select(position, 0);
            SelectedText = Placeholder.ToString();
            ReadOnly = wasReadOnly;
            ShiftAnchors(position, 1);
            if (control.Tag == null)
            {
                control.Tag = tag;
            }
            if (!listControl.Contains(control))
            {
                control.MouseDown += Hosted_MouseDown;
                control.MouseClick += Hosted_MouseClick;
                control.Disposed += Hosted_Disposed;
                listControl.Add(control);
            }
            anchors[control] = position;
            Controls.Add(control);
            PlaceControls();
        }

        /// <summary>Appends text in the given font and colour.</summary>
        public void AppendRichText(string text, Font font, Color color)
        {
            Select(TextLength, 0);
            SelectionFont = font;
            SelectionColor = color;
            AppendText(text);
        }

        /// <summary>Appends a chat content: its text in its font and colour, and its pictures at their positions.</summary>
        public void AppendChatBoxContent(ChatBoxContent content)
        {
            if (content == null)
            {
                return;
            }
            int start = TextLength;
            AppendRichText(content.Text ?? "", content.Font ?? Font, content.Color.IsEmpty ? ForeColor : content.Color);
            var positions = new List<uint>(content.ForeignImageDictionary.Keys);
            positions.Sort();
            positions.Reverse();
            foreach (uint pos in positions)
            {
                int at = start + (int)pos;
                bool wasReadOnly = ReadOnly;
                ReadOnly = false;
                if (at < TextLength)
                {
                    Select(at, 1);
                    SelectedText = "";
                    ShiftAnchors(at, -1);
                }
                ReadOnly = wasReadOnly;
                InsertControl(new GifBox { Image = content.ForeignImageDictionary[pos] }, at, 0);
            }
            Select(TextLength, 0);
        }

        /// <summary>The box's text and pictures; each picture keeps its character position (a space in the text).</summary>
        public ChatBoxContent GetContent()
        {
            var content = new ChatBoxContent(null, Font, ForeColor);
            var text = new StringBuilder(Text);
            foreach (KeyValuePair<Control, int> anchor in anchors)
            {
                GifBox box = anchor.Key as GifBox;
                if (box != null && anchor.Value < text.Length)
                {
                    text[anchor.Value] = ' ';
                    content.AddForeignImage((uint)anchor.Value, box.Image);
                }
            }
            content.Text = text.ToString().Replace(Placeholder, ' ');
            return content;
        }

        public new void Clear()
        {
            DisposeControls();
            base.Clear();
        }

        protected override void OnMouseDown(MouseEventArgs e)
        {
            if (!(e is HostedMouseEventArgs))
            {
                SelectControl = null;
            }
            base.OnMouseDown(e);
        }

        protected override void OnTextChanged(EventArgs e)
        {
            base.OnTextChanged(e);
            PlaceControls();
        }

        protected override void OnVScroll(EventArgs e)
        {
            base.OnVScroll(e);
            PlaceControls();
        }

        protected override void OnResize(EventArgs e)
        {
            base.OnResize(e);
            PlaceControls();
        }

        protected override void OnDragEnter(DragEventArgs e)
        {
            base.OnDragEnter(e);
            if (e.Data.GetDataPresent(DataFormats.FileDrop))
            {
                e.Effect = DragDropEffects.Copy;
            }
        }

        protected override void OnDragDrop(DragEventArgs e)
        {
            base.OnDragDrop(e);
            string[] paths = e.Data.GetData(DataFormats.FileDrop) as string[];
            if (paths != null && FileOrFolderDragDrop != null)
            {
                FileOrFolderDragDrop(paths);
            }
        }

        private void DisposeControls()
        {
            foreach (Control control in listControl.ToArray())
            {
                control.Dispose();
            }
        }

        private void ShiftAnchors(int from, int by)
        {
            foreach (Control control in new List<Control>(anchors.Keys))
            {
                if (anchors[control] >= from)
                {
                    anchors[control] += by;
                }
            }
        }

        private void PlaceControls()
        {
            foreach (KeyValuePair<Control, int> anchor in anchors)
            {
                anchor.Key.Location = GetPositionFromCharIndex(Math.Min(anchor.Value, Math.Max(0, TextLength - 1)));
            }
        }

        private void Hosted_MouseDown(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            SelectControl = control;
            SelectControlIndex = anchors.ContainsKey(control) ? anchors[control] : -1;
            SelectControlPoint = control.Location;
            OnMouseDown(new HostedMouseEventArgs(e.Button, e.Clicks, control.Left + e.X, control.Top + e.Y, e.Delta));
        }

        private void Hosted_MouseClick(object sender, MouseEventArgs e)
        {
            Control control = (Control)sender;
            OnMouseClick(new HostedMouseEventArgs(e.Button, e.Clicks, control.Left + e.X, control.Top + e.Y, e.Delta));
        }

        private void Hosted_Disposed(object sender, EventArgs e)
        {
            Control control = (Control)sender;
            listControl.Remove(control);
            anchors.Remove(control);
            if (SelectControl == control)
            {
                SelectControl = null;
            }
        }

        /// <summary>A mouse press or click on a hosted control, passed on to the box.</summary>
        private class HostedMouseEventArgs : MouseEventArgs
        {
            public HostedMouseEventArgs(MouseButtons button, int clicks, int x, int y, int delta) : base(button, clicks, x, y, delta)
            {
            }
        }
    }
}
