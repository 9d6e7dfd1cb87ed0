/*
 * Holds shared, static lookup tables and a current language code ("sc", "tc" or "en") that the
 * rest of the program reads to localize text. InitializeToolLabels fills both tables: the per-tool
 * caption arrays, and then the Chinese-to-English term map. Translate and PickByLanguage both read
 * Language on every call, so changing that field takes effect on the next lookup. Traditional
 * Chinese is either taken from a prepared array slot or produced by converting Simplified text
 * through the Visual Basic runtime.
 */
using Microsoft.VisualBasic;
using System.Collections;
using System.Runtime.CompilerServices;
using System.Windows.Forms;

namespace Obvaza
{
    /// <summary>
    /// All members are static, so every form shares one table set and one Language value.
    /// </summary>
    internal class Localizer
    {
        /// <summary>
        /// This must run before Translate is used in English, because it is the only caller of
        /// InitializeEnglishTerms.
        /// </summary>
        public static void InitializeToolLabels()
        {
            // Each array is ordered English, Simplified, Traditional, matching the index order
            // PickByLanguage uses for arrays of three or more entries.
            ToolLabels["tool_OpenVideo"] = new string[] { "Open Video", "打开设备", "開啟設備" };
            ToolLabels["tool_CapPic"] = new string[] { "Capture Picture", "采图", "采圖" };
            ToolLabels["tool_FilePic"] = new string[] { "Open Image", "打开图片", "打開圖片" };
            ToolLabels["tool_FileVideo"] = new string[] { "Open Video", "打开视频", "打開視頻" };
            ToolLabels["tool_OutWord"] = new string[] { "Export Word", "导出Word", "匯出Word" };
            ToolLabels["tool_OutExcel"] = new string[] { "Export Excel", "导出Excel", "匯出Excel" };
            ToolLabels["tool_Play"] = new string[] { "Play", "播放", "播放" };
            ToolLabels["tool_Pause"] = new string[] { "Pause", "暂停", "暫停" };
            ToolLabels["tool_Stop"] = new string[] { "Stop", "停止", "停止" };
            ToolLabels["tool_CapVideo"] = new string[] { "capture video", "录像", "錄像" };
            ToolLabels["tool_FullScreen"] = new string[] { "Full Screen", "全屏", "全屏" };
            ToolLabels["tool_Setting"] = new string[] { "Setting", "设置", "設置" };
            ToolLabels["tool_PicFilter"] = new string[] { "Picture Filter", "图片滤镜", "圖片濾鏡" };
            ToolLabels["tool_Undo"] = new string[] { "Undo", "撤销", "撤銷" };
            ToolLabels["tool_Redo"] = new string[] { "Redo", "重做", "重做" };
            ToolLabels["tool_Big"] = new string[] { "Zoom In", "放大", "放大" };
            ToolLabels["tool_Small"] = new string[] { "Zoom Out", "缩小", "縮小" };
            ToolLabels["tool_Ruler"] = new string[] { "Ruler", "标尺", "標尺" };
            ToolLabels["tool_Calibrate"] = new string[] { "Calibration", "标定", "標定" };
            ToolLabels["tool_Magnifier"] = new string[] { "Magnifying Glass", "放大镜", "放大鏡" };
            ToolLabels["tool_Magnifier"] = new string[] { "Magnifier", "放大镜", "放大鏡" };
            ToolLabels["tool_Line"] = new string[] { "Straight Line", "直线", "直線" };
            ToolLabels["tool_BreakLine"] = new string[] { "Polyline", "折线", "折線" };
            ToolLabels["tool_Rectangle"] = new string[] { "Rectangle", "矩形", "矩形" };
            ToolLabels["tool_Polygon"] = new string[] { "Polygon", "多边形", "多邊形" };
            ToolLabels["tool_Cricle"] = new string[] { "Cyclometry", "圆", "圓" };
            ToolLabels["tool_Ellipse"] = new string[] { "Ellipse", "椭圆", "橢圓" };
            ToolLabels["tool_Arc"] = new string[] { "Arcuate Detection", "圆弧", "圓弧" };
            ToolLabels["tool_Distance"] = new string[] { "Distance Measurement", "点距", "點距" };
            ToolLabels["tool_PointLine"] = new string[] { "Dot-Line Distance", "点线距离", "點線距離" };
            ToolLabels["tool_Parallel"] = new string[] { "Parallel", "平行线距离", "平行線距離" };
            ToolLabels["tool_Angle"] = new string[] { "Angle Measurement", "角度", "角度" };
            ToolLabels["tool_PointAngle"] = new string[] { "Four-Point Angle Measurement", "四点测角", "四點測角" };
            ToolLabels["tool_Text"] = new string[] { "Text", "文字", "文字" };
            ToolLabels["tool_CricleLabel"] = new string[] { "Cricle Label", "圆形标注", "圓形標注" };
            ToolLabels["tool_SquareLabel"] = new string[] { "Square Label", "方形标注", "方形標注" };
            ToolLabels["tool_RhombusLabel"] = new string[] { "Diamond Label", "菱形标注", "菱形標注" };
            ToolLabels["tool_Color"] = new string[] { "Color Setting", "颜色设定", "顏色設定" };
            // The English map is filled last, so it is only populated once the tool captions are
            // already in place.
            InitializeEnglishTerms();
        }

        /// <summary>
        /// Keys must match the full text passed to Translate, including any unit suffix such as
        /// "(mm)".
        /// </summary>
        private static void InitializeEnglishTerms()
        {
            AddEnglishTerm("直线", "Straight Line");
            AddEnglishTerm("模式", "Mode");
            AddEnglishTerm("单位", "Unit");
            AddEnglishTerm("mm(mm)", "mm");
            AddEnglishTerm("像素(pix)", "pixel");
            AddEnglishTerm("距离", "Line Length");
            AddEnglishTerm("长度", "Length");
            AddEnglishTerm("椭圆", "Ellipse");
            AddEnglishTerm("长直径", "Longer Diameter");
            AddEnglishTerm("短直径", "Shorter Diameter");
            AddEnglishTerm("周长", "Perimeter");
            AddEnglishTerm("面积", "Area");
            AddEnglishTerm("矩形", "Rectangle");
            AddEnglishTerm("宽度", "Width");
            AddEnglishTerm("高度", "Height");
            AddEnglishTerm("圆", "Cyclometry");
            AddEnglishTerm("半径", "Radius");
            AddEnglishTerm("直径", "Diameter");
            AddEnglishTerm("折线", "Polyline");
            AddEnglishTerm("多边形", "Polygon");
            AddEnglishTerm("角度", "Angle");
            AddEnglishTerm("度(°)", "Degree");
            AddEnglishTerm("圆弧", "Arc");
            AddEnglishTerm("弧度", "Arcuate");
            AddEnglishTerm("弧长", "Radian");
            AddEnglishTerm("点距", "Distance");
            AddEnglishTerm("圆形标注", "Cricle Label");
            AddEnglishTerm("方形标注", "Square Label");
            AddEnglishTerm("菱形标注", "Diamond Label");
            AddEnglishTerm("标注", "Label");
            AddEnglishTerm("文字", "Text");
            AddEnglishTerm("内容", "Content");
            AddEnglishTerm("点线距离", "Dot-Line Distance");
            AddEnglishTerm("平行线距离", "parallel");
        }

        /// <summary>
        /// The indexer assignment replaces an existing key instead of throwing, so a repeated term
        /// or a second initialization keeps the latest value.
        /// </summary>
        static void AddEnglishTerm(string chinese, string english)
        {
            EnglishTerms[chinese] = english;
        }

        /// <summary>
        /// Simplified text passes through unchanged, Traditional is converted, and English is found
        /// by exact-key lookup. For example, with Language "en", "面积" returns "Area", while "面积2"
        /// has no entry and comes back as is.
        /// </summary>
        public static string Translate(string text)
        {
            if (Language != "sc")
            {
                if (Language != "tc")
                {
                    if ((Language == "en") && EnglishTerms.ContainsKey(text))
                    {
                        return (string)EnglishTerms[text];
                    }
                    // This branch covers English text with no entry and any language code other
                    // than the three known ones.
                    return text;
                }
                return ToTraditionalChinese(text);
            }
            return text;
        }

        /// <summary>
        /// The key is ignored, so callers always get an empty string.
        /// </summary>
        public static string GetEmptyLabel(string key)
        {
            return "";
        }

        public static string GetEmptyTooltip(string key)
        {
            return "";
        }

        /// <summary>
        /// The array length decides the strategy: three or more entries index directly, two entries
        /// derive Traditional from the Simplified slot, one entry is language-neutral, and an empty
        /// array yields "". A null array throws when Length is read.
        /// </summary>
        public static string PickByLanguage(string[] texts)
        {
            if (texts.Length > 2)
            {
                if (Language == "sc")
                {
                    return texts[1];
                }
                if (Language == "tc")
                {
                    return texts[2];
                }
                if (Language == "en")
                {
                    return texts[0];
                }
                // An unrecognised Language code yields an empty string here, not a fallback.
                return "";
            }
            if (texts.Length > 1)
            {
                if (Language == "sc")
                {
                    return texts[1];
                }
                if (Language == "tc")
                {
                    // With only two entries there is no Traditional slot, so the Simplified text
                    // is converted. For example, {"Stop","停止"} under "tc" returns the converted
                    // form of "停止".
                    return ToTraditionalChinese(texts[1]);
                }
                if (Language == "en")
                {
                    return texts[0];
                }
                return "";
            }
            // A single entry is returned for every language, including unknown codes.
            if (texts.Length == 1)
            {
                return texts[0];
            }
            return "";
        }

        /// <summary>
        /// Because this builds a two-entry array, its Traditional result always comes from
        /// conversion.
        /// </summary>
        public static string PickTwoLanguages(string english, string chinese)
        {
            return PickByLanguage(new string[] { english, chinese });
        }

        public static string PickThreeLanguages(string english, string simplified, string traditional)
        {
            return PickByLanguage(new string[] { english, simplified, traditional });
        }

        /// <summary>
        /// The conversion maps characters one by one and does not translate vocabulary, which is
        /// why the tool arrays carry their own Traditional slot.
        /// </summary>
        public static string ToTraditionalChinese(string text)
        {
            return Strings.StrConv(text, VbStrConv.TraditionalChinese, 0);
        }

        /// <summary>
        /// Keys are "tool_" names and values are string arrays, so readers must cast each value
        /// back to string[].
        /// </summary>
        public static SortedList ToolLabels = new SortedList();
        /// <summary>
        /// This maps Simplified Chinese keys to English strings and is only consulted when Language
        /// is "en".
        /// </summary>
        public static SortedList EnglishTerms = new SortedList();
        /// <summary>
        /// The comparisons are exact and case-sensitive, so "SC" or "Sc" counts as an unknown code.
        /// </summary>
        public static string Language = "sc";
    }
}
