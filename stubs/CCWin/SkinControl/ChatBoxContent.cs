// Stand-in for CCWin: ChatBoxContent, a chat message as the chat boxes hold it: its text, font and colour,
// and the images that stand at given character positions of the text.
using System.Collections.Generic;
using System.Drawing;

namespace CCWin.SkinControl
{
    public class ChatBoxContent
    {
        public ChatBoxContent()
        {
            Text = "";
            ForeignImageDictionary = new Dictionary<uint, Image>();
            PicturePositions = new List<uint>();
        }

        public ChatBoxContent(string text, Font font, Color color) : this()
        {
            Text = text;
            Font = font;
            Color = color;
        }

        public string Text { get; set; }
        public Font Font { get; set; }
        public Color Color { get; set; }

        /// <summary>The images by the character position where each stands.</summary>
        public Dictionary<uint, Image> ForeignImageDictionary { get; set; }

        /// <summary>The character positions of all the pictures, in order.</summary>
        public List<uint> PicturePositions { get; set; }

        public void AddForeignImage(uint position, Image image)
        {
            ForeignImageDictionary[position] = image;
            if (!PicturePositions.Contains(position))
            {
                PicturePositions.Add(position);
                PicturePositions.Sort();
            }
        }

        /// <summary>True when the content holds neither text nor pictures.</summary>
        public bool IsEmpty()
        {
            return string.IsNullOrEmpty(Text) && ForeignImageDictionary.Count == 0;
        }
    }
}
