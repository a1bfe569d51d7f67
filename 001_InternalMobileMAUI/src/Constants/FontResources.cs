/*
 * Glyph constants for an icon font: each name maps to one character in the Unicode Private Use
 * Area, from U+E000 through U+E0BA. Those code points have no standard glyph, so what appears on
 * screen depends entirely on the font used to draw the string. The class holds only these strings,
 * with no state or methods. The values run consecutively with no gaps or repeats, giving 187
 * distinct code points for 187 names.
 */
namespace InternalMobileMAUI.Constants
{
    /// <summary>
    /// Static and holding only const members, so it can't be instantiated and every value is fixed
    /// at compile time; because C# copies a const value into each place that uses it, changing a
    /// code point here only reaches another assembly after that assembly is rebuilt.
    /// </summary>
    public static class FontResources
    {
        /// <summary>
        /// Each value is a single UTF-16 char inside the Basic Multilingual Plane, so its string
        /// Length is 1 and no surrogate pair is involved; drawn in a font that lacks this mapping,
        /// the character shows no meaningful icon.
        /// </summary>
        public const string ICON_DRAFT_COMPLETE = "\ue000";
        public const string ICON_PASSWORD = "\ue001";
        public const string ICON_USER = "\ue002";
        public const string ICON_TECHNICALSUPPORT = "\ue003";
        public const string ICON_ARROW_UP = "\ue004";
        public const string ICON_ARROW_DOWN = "\ue005";
        public const string ICON_URL = "\ue006";
        public const string ICON_FINGERPRINT = "\ue007";
        public const string ICON_ANALYSIS = "\ue008";
        public const string ICON_CHAT = "\ue009";
        public const string ICON_NETWORK = "\ue00A";
        public const string ICON_GROPUP = "\ue00B";
        public const string ICON_PUBLISH = "\ue00C";
        public const string ICON_LAP = "\ue00D";
        public const string ICON_LETTER = "\ue00E";
        public const string ICON_TRAINING = "\ue00F";
        public const string ICON_USERS = "\ue010";
        public const string ICON_CERTIFIED = "\ue011";
        public const string ICON_MOBILE = "\ue012";
        public const string ICON_SETTINGS = "\ue013";
        public const string ICON_TRAVEL = "\ue014";
        public const string ICON_FORM = "\ue015";
        public const string ICON_TASK = "\ue016";
        public const string ICON_PLUS_BOLD = "\ue017";
        public const string ICON_KAABA = "\ue018";
        public const string ICON_NOTIFY = "\ue019";
        public const string ICON_CLOCK = "\ue01A";
        public const string ICON_SERVICE_GUIDE = "\ue01B";
        public const string ICON_USERPOINTS = "\ue01C";
        public const string ICON_CHART = "\ue01D";
        public const string ICON_VACATION = "\ue01E";
        public const string ICON_SERVICE = "\ue01F";
        public const string ICON_BOX = "\ue020";
        public const string ICON_VOTE = "\ue021";
        public const string ICON_PC = "\ue022";
        public const string ICON_PERMITION = "\ue023";
        public const string ICON_REDIRECT = "\ue024";
        public const string ICON_ZENTELIN = "\ue025";
        public const string ICON_INFO = "\ue026";
        public const string ICON_CALENDER_DELETE = "\ue027";
        public const string ICON_CALENDER = "\ue028";
        public const string ICON_CALENDER_ADD = "\ue029";
        public const string ICON_PLAY_UP = "\ue02A";
        public const string ICON_PLAY_UP_SQUARE = "\ue02B";
        public const string ICON_PLAY_RIGHT_SQUARE = "\ue02C";
        public const string ICON_ARROW_LEFT_BOLD = "\ue02D";
        public const string ICON_ARROW_RIGHT_BOLD = "\ue02E";
        public const string ICON_ARROW_LEFT = "\ue02F";
        public const string ICON_ARROW_RIGHT = "\ue030";
        public const string ICON_COMMENT = "\ue031";
        public const string ICON_VIDEO = "\ue032";
        public const string ICON_EXPAND = "\ue033";
        public const string ICON_NAVIGATE = "\ue034";
        public const string ICON_DIRECT_OUT = "\ue035";
        public const string ICON_LIKE_OUTLINE = "\ue036";
        public const string ICON_LIKE_FILL = "\ue037";
        public const string ICON_EDIT = "\ue038";
        public const string ICON_CLOSE = "\ue039";
        public const string ICON_ACCEPTED_BOLD_CIRCLE = "\ue03A";
        public const string ICON_ACCEPTED_CIRCLE = "\ue03B";
        public const string ICON_REJECTED_BOLD_CIRCLE = "\ue03C";
        public const string ICON_REJECTED_CIRCLE = "\ue03D";
        /// <summary>
        /// Related names are not grouped by code point: ICON_PLUS_BOLD sits at U+E017, while
        /// ICON_PLUS and its circle variants fill U+E03E to U+E041.
        /// </summary>
        public const string ICON_PLUS = "\ue03E";
        public const string ICON_PLUS_CIRCLE = "\ue03F";
        public const string ICON_PLUS_BOLD_CIRCLE = "\ue040";
        public const string ICON_PLUS_LIGHT_CIRCLE = "\ue041";
        public const string ICON_MINUS_FILL = "\ue042";
        public const string ICON_MINUS_OUTLINE = "\ue043";
        public const string ICON_TRASH_BOLD = "\ue044";
        public const string ICON_TRASH = "\ue045";
        public const string ICON_SPEAKER = "\ue046";
        public const string ICON_BILL = "\ue047";
        public const string ICON_LIGHT = "\ue048";
        public const string ICON_LIGHT_IDEA = "\ue049";
        public const string ICON_LOGOUT = "\ue04A";
        public const string ICON_CIRCLE_FILL = "\ue04B";
        public const string ICON_CIRCLE_OUTLINE = "\ue04C";
        public const string ICON_CIRCLE_OUTLINE_BOLD = "\ue04D";
        public const string ICON_MENU = "\ue04E";
        public const string ICON_PROGRESS = "\ue04F";
        public const string ICON_USERNAME_FILL = "\ue050";
        public const string ICON_DRAFT = "\ue051";
        /// <summary>
        /// ICON_REFRESH_2 (U+E052) comes before ICON_REFRESH (U+E053), so a suffix says nothing
        /// about order.
        /// </summary>
        public const string ICON_REFRESH_2 = "\ue052";
        public const string ICON_REFRESH = "\ue053";
        public const string ICON_ACCEPTED = "\ue054";
        public const string ICON_ANGRY = "\ue055";
        public const string ICON_HAPPY = "\ue056";
        public const string ICON_SATISFY = "\ue057";
        public const string ICON_HAND = "\ue058";
        public const string ICON_MSGSEND_SOLID = "\ue059";
        public const string ICON_MSGSRECEIVE_SOLID = "\ue05A";
        public const string ICON_MSGSEND_OUTLINE = "\ue05B";
        public const string ICON_MSGSRECEIVE_OUTLINE = "\ue05C";
        /// <summary>
        /// Numeric suffixes don't track code points: ICON_FINGERPRINT is U+E007, 1 and 2 are U+E05D
        /// to U+E05E, 3 and 4 are U+E07A to U+E07B, 5 and 6 are U+E087 to U+E088, 7 to 12 are
        /// U+E0A5 to U+E0AA, and 13 is U+E0AD, so a suffix can't be turned into a code point by
        /// arithmetic.
        /// </summary>
        public const string ICON_FINGERPRINT1 = "\ue05D";
        public const string ICON_FINGERPRINT2 = "\ue05E";
        public const string ICON_EYE_HIDE = "\ue05F";
        public const string ICON_EYE_SHOW = "\ue060";
        public const string ICON_CLOSE2 = "\ue061";
        public const string ICON_ACCEPTED2 = "\ue062";
        public const string ICON_LOADING = "\ue063";
        public const string ICON_DOWNLOAD = "\ue064";
        public const string ICON_MAP_PIN = "\ue065";
        public const string ICON_DOT_HORIZONTAL = "\ue066";
        public const string ICON_DOT_VERTICAL = "\ue067";
        public const string ICON_DOT_VERTICAL_SMALL = "\ue068";
        public const string ICON_DOT_HORIZONTAL_SMALL = "\ue069";
        public const string ICON_MENU2 = "\ue06A";
        public const string ICON_LINK = "\ue06B";
        public const string ICON_COMPASS = "\ue06C";
        public const string ICON_CAMERA_SOLID = "\ue06D";
        public const string ICON_CAMERA = "\ue06E";
        public const string ICON_SETTING_SOLID = "\ue06F";
        public const string ICON_SETTING = "\ue070";
        public const string ICON_ATTACH_ADD = "\ue071";
        public const string ICON_ATTACH = "\ue072";
        public const string ICON_USER_BOOK = "\ue073";
        public const string ICON_SEND = "\ue074";
        public const string ICON_SEND_SOLID = "\ue075";
        public const string ICON_SEND_SMALL = "\ue076";
        public const string ICON_SEND_SOLID_SMALL = "\ue077";
        public const string ICON_PDF = "\ue078";
        public const string ICON_PDF1 = "\ue079";
        public const string ICON_FINGERPRINT3 = "\ue07A";
        public const string ICON_FINGERPRINT4 = "\ue07B";
        public const string ICON_VACATION2 = "\ue07C";
        public const string ICON_WARED = "\ue07D";
        public const string ICON_SADER = "\ue07E";
        /// <summary>
        /// The bold and plain navigate arrows list directions in different orders, so no fixed
        /// offset links a pair: bold down U+E07F to plain down U+E084 is +5, while bold left U+E080
        /// to plain left U+E083 is +3.
        /// </summary>
        public const string ICON_ARROW_NAVIGATE_DOWN_BOLD = "\ue07F";
        public const string ICON_ARROW_NAVIGATE_LEFT_BOLD = "\ue080";
        public const string ICON_ARROW_NAVIGATE_RIGHT_BOLD = "\ue081";
        public const string ICON_ARROW_NAVIGATE_UP_BOLD = "\ue082";
        public const string ICON_ARROW_NAVIGATE_LEFT = "\ue083";
        public const string ICON_ARROW_NAVIGATE_DOWN = "\ue084";
        public const string ICON_ARROW_NAVIGATE_UP = "\ue085";
        public const string ICON_ARROW_NAVIGATE_RIGHT = "\ue086";
        public const string ICON_FINGERPRINT5 = "\ue087";
        public const string ICON_FINGERPRINT6 = "\ue088";
        public const string ICON_SMS_Code = "\ue089";
        public const string ICON_TYPING = "\ue08A";
        public const string ICON_PRINT_SOLID = "\ue08B";
        public const string ICON_PRINT = "\ue08C";
        public const string ICON_NOTEBOOK_SOLID = "\ue08D";
        public const string ICON_NOTEBOOK = "\ue08E";
        public const string ICON_EXCEL = "\ue08F";
        /// <summary>
        /// From U+E08F the first three full-size glyphs are each followed directly by their small
        /// variant (+1), but ICON_PDF_SMALL (U+E095) and ICON_TYPING_SMALL (U+E096) sit far from
        /// ICON_PDF (U+E078) and ICON_TYPING (U+E08A), and ICON_COPY separates the two empty-file
        /// glyphs, so the +1 pairing holds only for those three pairs.
        /// </summary>
        public const string ICON_EXCELL_SMALL = "\ue090";
        public const string ICON_WORD = "\ue091";
        public const string ICON_WORD_SMALL = "\ue092";
        public const string ICON_POWERPOINT = "\ue093";
        public const string ICON_POWERPOINT_SMALL = "\ue094";
        public const string ICON_PDF_SMALL = "\ue095";
        public const string ICON_TYPING_SMALL = "\ue096";
        public const string ICON_EMPTYFILE = "\ue097";
        public const string ICON_COPY = "\ue098";
        public const string ICON_EMPTYFILE_SMALL = "\ue099";
        public const string ICON_TEXTFILE = "\ue09A";
        public const string ICON_TEXTFILE_SMALL = "\ue09B";
        public const string ICON_BARCODE = "\ue09C";
        public const string ICON_QRCODE = "\ue09D";
        public const string ICON_TICKET = "\ue09E";
        public const string ICON_BANKCARD = "\ue09F";
        public const string ICON_PRINT1_SOLID = "\ue0A0";
        public const string ICON_POWER_KEY = "\ue0A1";
        public const string ICON_DOWNLOAD1 = "\ue0A2";
        public const string ICON_UPLOAD = "\ue0A3";
        public const string ICON_WORDDOCUMENT = "\ue0A4";
        public const string ICON_FINGERPRINT7 = "\ue0A5";
        public const string ICON_FINGERPRINT8 = "\ue0A6";
        public const string ICON_FINGERPRINT9 = "\ue0A7";
        public const string ICON_FINGERPRINT10 = "\ue0A8";
        public const string ICON_FINGERPRINT11 = "\ue0A9";
        public const string ICON_FINGERPRINT12 = "\ue0AA";
        public const string ICON_USERMAN = "\ue0AB";
        public const string ICON_USERWOMEN = "\ue0AC";
        public const string ICON_FINGERPRINT13 = "\ue0AD";
        public const string ICON_SALARYCERTIFICATION = "\ue0AE";
        public const string ICON_MAINTAINANCE = "\ue0AF";
        public const string ICON_VACATION_ADD = "\ue0B0";
        public const string ICON_VACATION_CANCEL = "\ue0B1";
        public const string ICON_TRASH1 = "\ue0B2";
        public const string ICON_SEARCH_BIG = "\ue0B3";
        public const string ICON_SEARCH_PAGE = "\ue0B4";
        public const string ICON_SEARCH_SMALL = "\ue0B5";
        public const string ICON_SEARCH_MEDIUM = "\ue0B6";
        /// <summary>
        /// Eight search glyphs occupy U+E0B3 to U+E0BA, with ICON_SEARCH itself in the middle at
        /// U+E0B7; ICON_SEARCH2, at U+E0BA, is the highest value in the class.
        /// </summary>
        public const string ICON_SEARCH = "\ue0B7";
        public const string ICON_SEARCH_CIRCLE = "\ue0B8";
        public const string ICON_SEARCH1 = "\ue0B9";
        public const string ICON_SEARCH2 = "\ue0BA";
    }
}
