/*
 * Loads a map description from a text file and answers hit tests and redraw requests against it.
 * The constructor reads the header lines in a fixed order: main picture, second picture, colour
 * and count. It then reads one region line per count into an ItemMapInfo array, with a region's
 * index in that array serving as its code everywhere else. InArea turns a point into such a code
 * by sampling the second picture. Hit and SetRegionVisualInfo draw a region's rectangle of the
 * second picture over a copy of a base picture, the latter tinting it and optionally writing a
 * label.
 */
using System;
using System.Drawing;
using System.Drawing.Imaging;
using System.IO;

using System.Drawing.Text;
using System.Windows.Forms;

namespace IranMap
{
    /// <summary>
    /// One region parsed from a data line; it pairs a rectangle on the main picture with an equally
    /// sized rectangle in the second picture.
    /// </summary>
    public struct ItemMapInfo
    {
        /// <summary>
        /// DrawX and DrawY are where the region's rectangle sits on the main picture, in pixels.
        /// </summary>
        public int DrawX;
        public int DrawY;
        public int Width;
        public int Height;
        /// <summary>
        /// BeginX and BeginY are the rectangle's top-left corner inside the second picture; Width
        /// and Height apply to both rectangles.
        /// </summary>
        public int BeginX;
        public int BeginY;
        /// <summary>
        /// Text is the seventh field of the region line; FarsiName stays null unless Text matches
        /// one of the constructor's switch cases.
        /// </summary>
        public string Text;
        public string FarsiName;
    }

    public class MapInfo
    {
        /// <summary>
        /// bmpMain and bmpOriginal are loaded from the same image file as separate bitmaps; bmpMain
        /// is exposed through Main, bmpOriginal is the default base for SetRegionVisualInfo.
        /// </summary>
        private Bitmap bmpMain = null;
        /// <summary>
        /// The overlay that InArea samples and that Hit and SetRegionVisualInfo copy rectangles
        /// from.
        /// </summary>
        private Bitmap bmpSecond = null;
        private Bitmap bmpOriginal = null;
        /// <summary>
        /// Filled in file order, so the first region line is code 0.
        /// </summary>
        public ItemMapInfo[] item;
        private Color ColorMain;
        public Bitmap Main
        {
            get
            {
                return bmpMain;
            }
        }
        public Color Color
        {
            get
            {
                return ColorMain;
            }
        }

        /// <summary>
        /// Throws on a missing line, a bad number or too few fields; the reader is disposed by the
        /// using block either way.
        /// </summary>
        public MapInfo(String fileName)
        {
            string text;
            string[] word;
            int i, count;

            TextReader tr;
            tr = new StreamReader(fileName);

            using (tr)
            {
                text = tr.ReadLine();
                // A line such as MainPicture="map.png" splits on the quote into MainPicture=,
                // map.png and an empty tail, so word[1] is the file name, resolved against the
                // data file's folder.
                word = text.Split('"');
                if (word.Length < 2 && word[0] != "MainPicture=") throw new Exception(String.Format("Format of file '{0}' is error!", fileName));
                bmpMain = new Bitmap(Image.FromFile(Path.Combine(Path.GetDirectoryName(fileName), word[1])));
                bmpOriginal = new Bitmap(Image.FromFile(Path.Combine(Path.GetDirectoryName(fileName), word[1])));


                text = tr.ReadLine();
                word = text.Split('"');
                if (word.Length < 2 && word[0] != "SecondPicture=") throw new Exception(String.Format("Format of file '{0}' is error!", fileName));
                bmpSecond = new Bitmap(Image.FromFile(Path.Combine(Path.GetDirectoryName(fileName), word[1])));
                // The overlay's background colour is made transparent once, here, so InArea and the
                // tints see the same overlay from the start.
                bmpSecond.MakeTransparent();


                text = tr.ReadLine();
                // Spaces separate the colour fields: "Color= 255 128 0" gives word[1..3];
                // byte.Parse throws for any value above 255.
                word = text.Split(' ');
                if (word.Length < 4 && word[0] != "Color=") throw new Exception(String.Format("Format of file '{0}' is error!", fileName));
                ColorMain = Color.FromArgb(byte.Parse(word[1]), byte.Parse(word[2]), byte.Parse(word[3]));


                text = tr.ReadLine();
                word = text.Split(' ');
                if (word.Length < 2 && word[0] != "Count=") throw new Exception(String.Format("Format of file '{0}' is error!", fileName));


                // The count sets the array size and the number of further lines read; a file with
                // fewer lines makes ReadLine return null and Split throw.
                count = int.Parse(word[1], System.Globalization.NumberStyles.Integer);
                item = new ItemMapInfo[count];


                for (i = 0; i < count; i++)
                {
                    text = tr.ReadLine();
                    word = text.Split(' ');
                    // Fields are DrawX DrawY BeginX BeginY Width Height Text, in that order;
                    // fields after the seventh are ignored.
                    if (word.Length < 7)
                        throw new Exception(String.Format("Format of file '{0}' is error!", fileName));
                    item[i].DrawX = int.Parse(word[0]);
                    item[i].DrawY = int.Parse(word[1]);
                    item[i].BeginX = int.Parse(word[2]);
                    item[i].BeginY = int.Parse(word[3]);
                    item[i].Width = int.Parse(word[4]);
                    item[i].Height = int.Parse(word[5]);
                    // Only word[6] is kept, so a region name cannot contain a space.
                    item[i].Text = word[6];
                    switch (item[i].Text)
                    {
                        case "Kerman":
                            item[i].FarsiName = "کرمان";
                            break;
                        case "Sistan_va_Balochestan":
                            item[i].FarsiName = "سیستان و بلوچستان";
                            break;
                        case "Hormozgan":
                            item[i].FarsiName = "هرمزگان";
                            break;
                        case "Fars":
                            item[i].FarsiName = "فارس";
                            break;
                        case "Boshehr":
                            item[i].FarsiName = "بوشهر";
                            break;
                        case "Khorasan_Gonobi":
                            item[i].FarsiName = "خراسان جنوبی";
                            break;
                        case "Khorasan_Razavi":
                            item[i].FarsiName = "خراسان";
                            break;
                        case "Ghom":
                            item[i].FarsiName = "قم";
                            break;
                        case "Tehran":
                            item[i].FarsiName = "تهران";
                            break;
                        case "Yazd":
                            item[i].FarsiName = "یزد";
                            break;
                        case "Isfahan":
                            item[i].FarsiName = "اصفهان";
                            break;
                        case "Semnan":
                            item[i].FarsiName = "سمنان";
                            break;
                        case "Khorasan_Shomaly":
                            item[i].FarsiName = "خراسان شمالی";
                            break;
                        case "Golestan":
                            item[i].FarsiName = "گلستان";
                            break;
                        case "Mazendran":
                            item[i].FarsiName = "مازندران";
                            break;
                        case "Kohkiloye_va_BoyerAhmad":
                            item[i].FarsiName = "کهگیلویه و بویر احمد";
                            break;
                        case "CheharMahal_va_Bakhtyari":
                            item[i].FarsiName = "چهارمحال و بختیاری";
                            break;
                        case "Khozestan":
                            item[i].FarsiName = "خوزستان";
                            break;
                        case "Elam":
                            item[i].FarsiName = "ایلام";
                            break;
                        case "Lorestan":
                            item[i].FarsiName = "لرستان";
                            break;
                        case "Kermanshah":
                            item[i].FarsiName = "کرمانشاه";
                            break;
                        case "Kordestan":
                            item[i].FarsiName = "کردستان";
                            break;
                        case "Zanjan":
                            item[i].FarsiName = "زنجان";
                            break;
                        case "Azerbaijan_Sharghi":
                            item[i].FarsiName = "آذربایجان شرقی";
                            break;
                        case "Ardebil":
                            item[i].FarsiName = "اردبیل";
                            break;
                        case "Azerbaijan_Gharbi":
                            item[i].FarsiName = "آذربایجان غربی";
                            break;
                        case "Gilan":
                            item[i].FarsiName = "گیلان";
                            break;
                        case "Ghazvin":
                            item[i].FarsiName = "قزوین";
                            break;
                        case "Markazi":
                            item[i].FarsiName = "مرکزی";
                            break;
                        case "Hamedan":
                            item[i].FarsiName = "همدان";
                            break;


                    }
                }

                // Parts is given the same array object as item, so both expose the same elements
                // until Parts is assigned again.
                Parts = item;
            }

        }
        /// <summary>
        /// Returns the code of the first region, in array order, whose rectangle holds the point
        /// and whose overlay pixel there is not fully transparent; otherwise it returns -1.
        /// </summary>
        public int InArea(int x, int y)
        {
            int a, b;
            int index = 0;
            Color rgb;
            foreach (ItemMapInfo it in item)
            {
                a = x - it.DrawX;
                b = y - it.DrawY;
                // The bounds are inclusive. With DrawX 100 and Width 50, x from 100 to 150 passes,
                // and x 120 gives a = 20.
                if (a >= 0 && a <= it.Width && b >= 0 && b <= it.Height)
                {
                    // Shifts into overlay coordinates: with BeginX 40, a = 20 becomes 60.
                    a += it.BeginX;
                    b += it.BeginY;
                    // Needed because the inclusive test lets a reach BeginX + Width, which can be
                    // one past the overlay's edge.
                    if (a < bmpSecond.Width && b < bmpSecond.Height)
                    {
                        rgb = bmpSecond.GetPixel(a, b);
                        // MakeTransparent in the constructor zeroed the alpha of the overlay's
                        // background colour, so overlapping rectangles are told apart by their
                        // drawn shape.
                        if (rgb.A != 0)
                        {
                            return index;
                        }
                    }
                }
                index++;
            }
            return -1;
        }
        /// <summary>
        /// Returns a new bitmap; an out-of-range Index throws from the array access.
        /// </summary>
        public Image Hit(int Index)
        {
            Bitmap bmp; //this bitmap will be the “normal” background of the map
            bmp = new Bitmap(Main); //make a clone



            ItemMapInfo it = item[Index];
            Bitmap bmpHit = new Bitmap(it.Width, it.Height);

            using (Graphics gr = Graphics.FromImage(bmp))
            {
                // Copies the region's overlay pixels untinted onto the clone, leaving Main itself
                // unchanged.
                gr.DrawImage(bmpSecond, new Rectangle(it.DrawX, it.DrawY, it.Width, it.Height), it.BeginX, it.BeginY, it.Width, it.Height, GraphicsUnit.Pixel);


            }
            return bmp;
        }
        /// <summary>
        /// Gives the name key from the data file, not FarsiName.
        /// </summary>
        internal string GetDescription(int Index)
        {
            return item[Index].Text;
        }
        public ItemMapInfo[] Parts
        {
            get
            {
                return item2;
            }
            set
            {
                item2 = value;
            }
        }
        private ItemMapInfo[] item2;
        /// <summary>
        /// Builds a new bitmap from source, or from bmpOriginal when source is null, and paints one
        /// region tinted onto it. Passing a previous result back as source lets several regions'
        /// tints build up on one picture.
        /// </summary>
        public Image SetRegionVisualInfo(int nRegionCode, Color rgb, string Description, Image source)
        {
            Bitmap bmp;
            if (source == null)
                source = bmpOriginal;
            bmp = new Bitmap(source);//this bitmap will be the “normal” background of the map


            using (Graphics gr = Graphics.FromImage(bmp))
            {
                // Reads the region through Parts rather than item; both are the same array unless
                // Parts was reassigned.
                ItemMapInfo region = Parts[nRegionCode];



                // The identity matrix with a last row of rgb/255 adds the colour to every drawn
                // pixel, clamped at full intensity. For example, rgb (51,0,0) turns an overlay
                // pixel (100,100,100) into (151,100,100), while the alpha column passes
                // transparency through unchanged.
                float[][] ptsArray ={ 
                   new float[] {1, 0, 0, 0, 0},
                   new float[] {0, 1, 0, 0, 0},
                   new float[] {0, 0, 1, 0, 0},
                   new float[] {0, 0, 0, 1, 0},
                   new float[] {rgb.R/(float)255,rgb.G/(float)255,rgb.B/(float)255, 0, 1}};
                ColorMatrix clrMatrix = new ColorMatrix(ptsArray);
                ImageAttributes imgAttributes = new ImageAttributes();

                imgAttributes.SetColorMatrix(
                   clrMatrix,
                   ColorMatrixFlag.Default,
                   ColorAdjustType.Bitmap);

                // Only the region's rectangle is redrawn; overlay pixels made transparent in the
                // constructor still leave the base showing.
                gr.DrawImage(bmpSecond,
                   new Rectangle(region.DrawX, region.DrawY, region.Width, region.Height),
                   region.BeginX,
                   region.BeginY,
                      region.Width, region.Height,
                   GraphicsUnit.Pixel,
                      imgAttributes);



                // The label is drawn in black from the rectangle's centre point, laid out right to
                // left; a null or empty Description draws nothing.
                if (!string.IsNullOrEmpty(Description))
                    using (Font drawFont = new Font("Tahoma", 12))
                    {
                        gr.DrawString(Description, drawFont, Brushes.Black
                         , region.DrawX + region.Width / 2, region.DrawY + region.Height / 2,
                         new StringFormat(StringFormatFlags.DirectionRightToLeft));
                    }
            }
            // The caller receives a fresh bitmap and owns it; neither source nor bmpOriginal is
            // modified.
            return bmp;
        }
    }
}
