using System;
using System.Drawing;
using System.Windows.Forms;

namespace Eden.Src
{
    /// <summary>
    /// Combo box that draws each item itself, placing the ImageList picture given by the item's
    /// ImageIndex to the left of its text.
    /// </summary>
    internal class ComboBoxEx : ComboBox
    {
        // Podczas inicjowania obiektu musimy skonfigurować kontrolkę,
        // tak by rysowanie elementu zostało wykonane przez nas
        private ImageList imageList;
        public ComboBoxEx()
        {
            // Without OwnerDrawFixed the control draws items on its own and OnDrawItem is never
            // called; Fixed gives every item the same height.
            DrawMode = DrawMode.OwnerDrawFixed;
        }

        /// <summary>
        /// Must be set before the list is first drawn, because OnDrawItem reads ImageList.ImageSize
        /// outside the try block.
        /// </summary>
        public ImageList ImageList
        {
            get { return imageList; }
            set { imageList = value; }
        }

        // Ta metoda jest wołana kiedy trzeba narysować element listy
        protected override void OnDrawItem(DrawItemEventArgs ea)
        {
            // Narysuj tło i fokus
            ea.DrawBackground();
            // Background and focus are drawn first so the picture and text end up on top of them.
            ea.DrawFocusRectangle();

            // Ta zmienna będzie trzymała element listy
            ComboBoxExItem item;

            // Zdobycie rozmiaru obrazka z ImageList
            Size imageSize = imageList.ImageSize;

            // Obliczenie rozmiaru i pozycji tekstu elementu kontrolki
            Rectangle r = ea.Bounds;

            // Spróbuj narysować element listy, musi to być ComboBoxExItem
            // jeżeli to nie jest ComboBoxExItem, po prostu narysuj tekst
            try
            {
                // Pozyskaj element z DrawItemEventArgs.Index
                item = (ComboBoxExItem)Items[ea.Index];

                // Narysuj rysunek z ImageList w pozycji w X :  7
                // i w pozycji Y z DrawItemEventArgs.Bounds.Top
                // Użycie ImageIndex z elementu listy jako indeksu z ImageList
                if (item.ImageIndex != -1)
                {
                    // Picture 7 px from the left edge, text after it. With a 16 px wide image the
                    // text starts at Left + 23.
                    imageList.Draw(ea.Graphics,
                            r.Left + 7, r.Top,
                            item.ImageIndex);
                    // Narysuj tekst kolorem ea.ForeColor z DrawItemEventArgs,
                    // przesunięty w prawo o szerokość rysunku

                    using (Brush textBrush = new SolidBrush(ea.ForeColor))
                        ea.Graphics.DrawString(item.Text, ea.Font, textBrush,
                           r.Left + imageSize.Width + 7, r.Top);
                }
                else
                {
                    // ImageIndex -1 means no picture, so the text starts at the left edge.
                    using (Brush textBrush = new SolidBrush(ea.ForeColor))
                        ea.Graphics.DrawString(item.Text, ea.Font, textBrush,
                            r.Left, r.Top);
                }
            }
            catch
            {
                // Narysuj element listy
                if (ea.Index != -1)
                {
                    // Reached when the item is not a ComboBoxExItem and the cast fails; its
                    // ToString is drawn instead. Index -1 is the edit area with nothing selected,
                    // which shows the control's Text.
                    using (Brush textBrush = new SolidBrush(ea.ForeColor))
                        ea.Graphics.DrawString(Items[ea.Index].ToString(), ea.Font,
                            textBrush, r.Left, r.Top);
                }
                else
                {
                    using (Brush textBrush = new SolidBrush(ea.ForeColor))
                        ea.Graphics.DrawString(this.Text, ea.Font,
                            textBrush, r.Left, r.Top);
                }
            }
            // Raises DrawItem for any subscribers after the built-in drawing.
            base.OnDrawItem(ea);
        } // koniec metody OnDrawItem
    } // koniec klasy ComboBoxEx

    // Ta klasa reprezentuje indywidualne wejście w ComboBoxEx
    internal class ComboBoxExItem
    {
        private string _text;            // Opis publicznej właściwości Text (poniżej)
        private int _imageIndex;         // Opis publicznej właściwości ImageIndex (poniżej)

        public ComboBoxExItem() : this("") { }

        /// <summary>
        /// -1 is the "no picture" value that OnDrawItem checks.
        /// </summary>
        public ComboBoxExItem(string text) : this(text, -1) { }

        public ComboBoxExItem(string text, int imageIndex)
        {
            _text = text;
            _imageIndex = imageIndex;
        }

        // Jest to tekst, który będzie widoczny w ComboBox kiedy
        // wejście jest osadzone
        public string Text
        {
            get { return _text; }
            set { _text = value; }
        }

        // Tu umieszczony jest indeks odpowiedniego obrazka that will appear
        // to the left of the text
        public int ImageIndex
        {
            get { return _imageIndex; }
            set { _imageIndex = value; }
        }

        // Wyprowadza tekstową reprezentację tego obiektu
        public override string ToString()
        {
            // Returning the text lets the combo's own Text and the fallback drawing show the same
            // string.
            return _text;
        }
    } // koniec klasy ComboBoxExItem
}
