using System.Drawing;
using System.Drawing.Printing;
using System.IO;

namespace GardaLia.Devices.Printers
{
    /// <summary>
    ///     Obiekt bazowy drukowania terminala
    /// </summary>
    internal abstract class TerminalBasePrinting<T> : PrintDocument where T : class
    {
        /// <summary>
        /// Set on every page from the event arguments; it holds a valid value only while a page is
        /// being printed.
        /// </summary>
        private Graphics _graphics;

        /// <summary>
        ///     Szerokośc strony wydruku na terminalu
        /// </summary>
        protected int PageWidth
        {
            get;
            set;
        }

        /// <summary>
        ///     Bold font
        /// </summary>
        protected Font BoldFont
        {
            get; 
            set;
        }

        /// <summary>
        ///     Ustawienia małej czcionki
        /// </summary>
        protected Font SmallFont
        {
            get;
            set;
        }

        /// <summary>
        ///     Ustawienia normalnej czcionki
        /// </summary>
        protected Font NormalFont
        {
            get;
            set;
        }

        /// <summary>
        ///     Następna linia wydruku
        /// </summary>
        protected int NextLine
        {
            get;
            set;
        }

        /// <summary>
        ///     Ustawienia używanej czcionki wydruku
        /// </summary>
        public Font PrintFont
        {
            get;
            protected set;
        }

        /// <summary>
        ///     Ustawienia czcionki bold
        /// </summary>
        public Font SmallBold
        {
            get; 
            protected set;
        }

        /// <summary>
        ///     Ustawienia czcionki medium
        /// </summary>
        public Font MediumBoldFont 
        {
            get;
            private set;
        }

        /// <summary>
        ///     Ustawienia startowe drukarki
        /// </summary>
        protected TerminalBasePrinting()
        {
            // StandardPrintController prints without the progress dialog that PrintDocument shows
            // by default.
            PrintController = new StandardPrintController();
        }

        /// <summary>
        ///     Obiekt do druku
        /// </summary>
        protected T PrintObject { get; private set; }

        /// <summary>
        ///     Obrazek do wydrukowania
        /// </summary>
        public string LogoPath { get; set; }

        /// <summary>
        /// Draws the logo at its natural size; a missing path or file quietly skips the logo
        /// instead of failing the print.
        /// </summary>
        private void DrwaLogo(int x, int y)
        {
            if (string.IsNullOrEmpty(LogoPath) || !File.Exists(LogoPath))
            {
                return;
            }

            // The image is disposed right after drawing, so the file is not held open between
            // prints.
            using (var image = Image.FromFile(LogoPath))
            {
                _graphics.DrawImage(image, x, y);
            }
        }

        /// <summary>
        ///     Wydruk informacyjny
        /// </summary>
        /// <param name="printObject"></param>
        public void PrintDocument(T printObject)
        {
            // A null object makes the call return without printing, with no error raised.
            if (printObject == null)
            {
                return;
            }
            // Must be stored before Print(), because the page handlers read PrintObject during the
            // print job.
            PrintObject = printObject;
            Print();
        }

        /// <summary>
        ///     Get Print area
        /// </summary>
        /// <param name="y"></param>
        /// <param name="margin"></param>
        protected Rectangle GetPrintArea(int y = 20, int margin = 10, int height = 14)
        {
            // Advances the running vertical cursor before building the rectangle, so y is the gap
            // from the previous line. For example, with NextLine 40, GetPrintArea(20, 10, 14)
            // gives a rectangle at x 10, y 60, 14 high, and leaves NextLine at 60. A y of 0 reuses
            // the previous line, which lets a far-aligned value share a row with a near-aligned
            // label.
            NextLine += y;
            // Width is PageWidth - 5 whatever the margin, so the right edge moves along with the
            // margin.
            var printArea = new Rectangle(margin, NextLine, PageWidth - 5, height);
            return printArea;
        }

        /// <summary>
        /// On begin start printing
        /// </summary>
        protected override void OnBeginPrint(PrintEventArgs e)
        {
            base.OnBeginPrint(e);

            // Fonts are rebuilt at the start of every print job; the derived classes depend on
            // them being set before OnPrintPage runs.
            PrintFont = new Font(@"Arial", 12);
            NormalFont = new Font(@"Arial", 8);
            MediumBoldFont = new Font(@"Arial", 8, FontStyle.Bold);
            SmallFont = new Font(PrintFont.FontFamily.Name, 7, FontStyle.Regular);
            SmallBold = new Font(PrintFont.FontFamily.Name, 7, FontStyle.Bold);
            BoldFont = new Font(PrintFont.FontFamily.Name, 12, FontStyle.Bold);
        }

        /// <summary>
        ///     On print page override base class to prepare print doc
        /// </summary>
        protected override void OnPrintPage(PrintPageEventArgs e)
        {
            base.OnPrintPage(e);
            // Stored before DrwaLogo, which draws with this field.
            _graphics = e.Graphics;

            DrwaLogo(10, 20);
            // The cursor resets for each page, so every document starts from the top; the logo at
            // y 20 is drawn in the same area the first lines use.
            NextLine = 0;
            PrintDocumentObject(e);
        }

        /// <summary>
        ///     On print document
        /// </summary>
        /// <param name="graphics"></param>
        protected abstract void PrintDocumentObject(PrintPageEventArgs graphics);
    }
}
