/*
 * Holds the font family names as compile-time string constants, each identifier being its family
 * name with spaces and hyphens dropped, so ComicSansMS holds "Comic Sans MS" and MingLiUExtB holds
 * "MingLiU-ExtB". Because these are const, their values are copied into each calling assembly when
 * it is compiled, so a changed value reaches a caller only after that caller is rebuilt.
 */
namespace AppFonts
{
    /// <summary>The font family names offered for sticky notes.</summary>
    public static class FontNames
    {
        /// <summary>
        /// The entries run in alphabetical order of the family name, ignoring case, which is why
        /// MongolianBaiti comes before MSGothic and NirmalaUI comes before NSimSun.
        /// </summary>
        public const string Arial = "Arial";
        public const string Bahnschrift = "Bahnschrift";
        public const string Calibri = "Calibri";
        public const string Cambria = "Cambria";
        public const string Candara = "Candara";
        public const string ComicSansMS = "Comic Sans MS";
        public const string Consolas = "Consolas";
        public const string Constantia = "Constantia";
        public const string Corbel = "Corbel";
        public const string CourierNew = "Courier New";
        public const string Ebrima = "Ebrima";
        public const string Gabriola = "Gabriola";
        public const string Gadugi = "Gadugi";
        public const string Georgia = "Georgia";
        /// <summary>
        /// Like Marlett, Segoe MDL2 Assets and Symbol, this family maps ordinary characters to
        /// icons or symbols, so note text set in it does not read as ordinary letters.
        /// </summary>
        public const string HoloLensMDL2Assets = "HoloLens MDL2 Assets";
        public const string Impact = "Impact";
        public const string InkFree = "Ink Free";
        public const string JavaneseText = "Javanese Text";
        public const string LeelawadeeUI = "Leelawadee UI";
        public const string LucidaConsole = "Lucida Console";
        public const string LucidaSansUnicode = "Lucida Sans Unicode";
        public const string MalgunGothic = "Malgun Gothic";
        public const string Marlett = "Marlett";
        public const string MicrosoftHimalaya = "Microsoft Himalaya";
        public const string MicrosoftJhengHei = "Microsoft JhengHei";
        public const string MicrosoftPhagsPa = "Microsoft PhagsPa";
        public const string MicrosoftSansSerif = "Microsoft Sans Serif";
        public const string MicrosoftYaHei = "Microsoft YaHei";
        public const string MicrosoftYiBaiti = "Microsoft Yi Baiti";
        public const string MingLiUExtB = "MingLiU-ExtB";
        public const string MongolianBaiti = "Mongolian Baiti";
        public const string MSGothic = "MS Gothic";
        public const string MSPGothic = "MS PGothic";
        public const string MSUIGothic = "MS UI Gothic";
        public const string MVBoli = "MV Boli";
        public const string MyanmarText = "Myanmar Text";
        public const string NirmalaUI = "Nirmala UI";
        public const string NSimSun = "NSimSun";
        public const string OpenSans = "Open Sans";
        public const string PalatinoLinotype = "Palatino Linotype";
        public const string PMingLiUExtB = "PMingLiU-ExtB";
        public const string SegoeMDL2Assets = "Segoe MDL2 Assets";
        public const string SegoePrint = "Segoe Print";
        public const string SegoeScript = "Segoe Script";
        public const string SegoeUI = "Segoe UI";
        public const string SimSun = "SimSun";
        public const string SimSunExtB = "SimSun-ExtB";
        /// <summary>
        /// Sitka appears here as a plain family and again as the six Sitka families below, Banner
        /// through Text, each a separate constant and a separate choice.
        /// </summary>
        public const string Sitka = "Sitka";
        public const string SitkaBanner = "Sitka Banner";
        public const string SitkaDisplay = "Sitka Display";
        public const string SitkaHeading = "Sitka Heading";
        public const string SitkaSmall = "Sitka Small";
        public const string SitkaSubheading = "Sitka Subheading";
        public const string SitkaText = "Sitka Text";
        public const string Sylfaen = "Sylfaen";
        public const string Symbol = "Symbol";
        public const string Tahoma = "Tahoma";
        public const string TimesNewRoman = "Times New Roman";
        public const string TrebuchetMS = "Trebuchet MS";
        public const string Verdana = "Verdana";
        /// <summary>
        /// The class holds no list or lookup of these names, so any code that offers them as
        /// choices has to name each constant it wants.
        /// </summary>
        public const string YuGothic = "Yu Gothic";
    }
}
