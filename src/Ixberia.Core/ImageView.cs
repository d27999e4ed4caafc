/*
 * Shows one image at a time from its own list, with previous and next buttons that wrap around at
 * both ends. Assigning Images copies the given list, moves back to the first image, or clears the
 * picture when there is none, and enables the buttons only when there are at least two images.
 */
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace Ixberia.Core
{
    public partial class ImageView : UserControl
    {
        List<Image> images = new List<Image>();
        /// <summary>
        /// Stays -1 until images are first assigned.
        /// </summary>
        int selectedIndex = -1;

        public List<Image> Images
        {
            get { return images; }
            set { SetImages(value); }
        }

        private void SetImages(List<Image> imglist)
        {
            images.Clear();

            if (imglist != null)
            {
                foreach(Image img in imglist)
                {
                    images.Add(img);
                }
            }
            
            selectedIndex = 0;

            if (images.Count > 1)
            {
                prevBtn.Enabled = true;
                nextBtn.Enabled = true;
            }
            else
            {
                prevBtn.Enabled = false;
                nextBtn.Enabled = false;
            }

            if (images.Count > 0)
            {
                Display(images[selectedIndex]);
            }
            else
            {
                pictureBox.Image = null;
            }
        }

        private void Display(Image img)
        {
            if (img != null)
            {
                pictureBox.Image = img;
                // The top-left pixel becomes the background, so the margins left by zoomed display
                // blend with the picture's edge.
                pictureBox.BackColor = (img as Bitmap).GetPixel(0, 0);
            }
        }

        public ImageView()
        {
            InitializeComponent();
        }

        private void nextBtn_Click(object sender, System.EventArgs e)
        {
            // With three images, index 2 wraps to 0; the previous button likewise wraps from 0 to
            // 2.
            selectedIndex++;
            if (selectedIndex >= images.Count)
            {
                selectedIndex = 0;
            }

            Display(images[selectedIndex]);
        }

        private void prevBtn_Click(object sender, System.EventArgs e)
        {
            selectedIndex--;
            if (selectedIndex < 0)
            {
                selectedIndex = images.Count - 1;
            }

            Display(images[selectedIndex]);
        }
    }
}
