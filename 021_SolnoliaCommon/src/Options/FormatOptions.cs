/*
 * Reads and writes the editor font and syntax colour settings through RegistryHelper, and each
 * getter passes a default for when nothing is stored. Colour groups are addressed by the names in
 * ColorGroupNames, and DefaultColors supplies a 24-bit background and foreground value for each
 * name. GetColorGroup and SetColorGroup swap byte 0 and byte 2 when moving a colour between its
 * stored and in-memory forms. On the way in they add an opaque alpha byte, and on the way out they
 * strip it. FormatReset only ever writes a marker.
 */
using System.Collections.Generic;
using Solnolia.Common.Options.Interfaces;

namespace Solnolia.Common.Options
{
    public class FormatOptions : IFormatOptions
    {
        #region Project Format Font
        public string FontName
        {
            // Nothing is cached here; every get and set goes straight to RegistryHelper under the
            // font key.
            get => RegistryHelper.GetTypedValue<string>("SYMPASST\\Font",
                "Facename", "Lucida Console");
            set => RegistryHelper.SetValue("SYMPASST\\Font", "Facename", value);
        }
        public int Bold
        {
            get => RegistryHelper.GetTypedValue<int>("SYMPASST\\Font",
                "Bold", 0);
            set => RegistryHelper.SetValue("SYMPASST\\Font", "Bold", value);
        }
        public int Italic
        {
            get => RegistryHelper.GetTypedValue<int>("SYMPASST\\Font",
                "Italic", 0);
            set => RegistryHelper.SetValue("SYMPASST\\Font", "Italic",
                value);
        }
        public int Size
        {
            get => RegistryHelper.GetTypedValue<int>("SYMPASST\\Font",
                "Size", 10);
            set => RegistryHelper.SetValue("SYMPASST\\Font", "Size", value);
        }

        // DefaultColors does not take ARGB
        public uint DefaultColors(string colorGroupName, bool bBackground)
        {
            // The bBackground flag picks which value of each pair is returned. Names not listed
            // fall to the default branch, which gives white background and black foreground.
            uint rgb;
            switch (colorGroupName)
            {
                case "Comment":
                    rgb = bBackground ? 0xffffffu : 0x008000u;
                    break;
                case "Current Error/Tag":
                    rgb = bBackground ? 0x556787u : 0xffffffu;
                    break;
                case "Current Statement":
                    rgb = bBackground ? 0x51d8ffu : 0x000000u;
                    break;
                case "Directives":
                    rgb = bBackground ? 0xffffffu : 0x0000ffu;
                    break;
                case "Find Selection":
                    rgb = bBackground ? 0xfff096u : 0x000000u;
                    break;
                case "Keyword":
                    rgb = bBackground ? 0xffffffu : 0x0000ffu;
                    break;
                case "Line Numbers":
                    rgb = bBackground ? 0xffffffu : 0x008000u;
                    break;
                case "Mark Begin and End Tokens":
                    rgb = bBackground ? 0xe0e0e0u : 0x000000u;
                    break;
                case "Mark Selection":
                    rgb = bBackground ? 0xf0caa6u : 0x000000u;
                    break;
                case "Number":
                    rgb = bBackground ? 0xffffffu : 0xff0000u;
                    break;
                case "Operator":
                    rgb = bBackground ? 0xffffffu : 0x000000u;
                    break;
                case "String":
                    rgb = bBackground ? 0xffffffu : 0xff0000u;
                    break;
                case "Text":
                    rgb = bBackground ? 0xffffffu : 0x000000u;
                    break;
                case "Text Selection":
                    rgb = bBackground ? 0x000000u : 0xffffffu;
                    break;
                case "Undefined Code":
                    rgb = bBackground ? 0xffffffu : 0x808080u;
                    break;
                case "Errors":
                    rgb = bBackground ? 0xffffffu : 0xff0000u;
                    break;
                case "Warnings":
                    rgb = bBackground ? 0xffffffu : 0xff9f00u;
                    break;
                case "Breakpoints":
                    rgb = bBackground ? 0xb75969u : 0xffffffu;
                    break;
                default:
                    rgb = bBackground ? 0xffffffu : 0x000000u;
                    break;
            }
            return rgb;
        }

        /// <summary>
        /// Each of these eighteen names has its own case in DefaultColors. A name outside the list
        /// still works with GetColorGroup but gets the default-branch colours.
        /// </summary>
        private readonly List<string> _colorGroupNamesEn = new List<string> { "Text", "Text Selection", "Number",
            "Operator", "Comment", "Keyword", "String", "Current Statement", "Line Numbers", "Undefined Code",
            "Mark Selection", "Directives", "Find Selection", "Mark Begin and End Tokens", "Current Error/Tag",
            "Errors", "Warnings", "Breakpoints" };

        public IEnumerable<string> ColorGroupNames => _colorGroupNamesEn;

        /// <summary>
        /// The swap undoes itself, so one helper serves both directions. For example, 0xFF112233
        /// becomes 0xFF332211, with the alpha byte left where it is.
        /// </summary>
        private uint RgbToStingRayRgbAndViceVersa(uint rgb)
        {
            //Swap byte 0 and byte 2
            return ((rgb << 16) & 0x00ff0000) | (rgb & 0x0000ff00) | ((rgb >> 16) & 0x000000ff) | (rgb & 0xff000000);
        }

        public IColorGroup GetColorGroup(string colorGroupName)
        {
            // Each colour is read as an int, with DefaultColors as the default, then OR-ed with
            // 0xff000000 and byte-swapped. For example, a stored 0x000080 becomes 0xFF800000. The
            // Default properties get alpha added but no swap.
            var colorGroup = new ColorGroup
            {
                Configurable =
                    RegistryHelper.GetTypedValue<bool>("SYMPASST\\Color Groups\\" + colorGroupName,
                        "Configurable", true),
                BackgroundAutomatic =
                    RegistryHelper.GetTypedValue<bool>("SYMPASST\\Color Groups\\" + colorGroupName,
                        "BackColorAutomatic", true),
                BackGround =
                    RgbToStingRayRgbAndViceVersa(
                        (uint)(RegistryHelper.GetTypedValue<int>("SYMPASST\\Color Groups\\" + colorGroupName,
                                   "Background", (int)DefaultColors(colorGroupName, true)) | 0xff000000)),
                BackGroundDefault = DefaultColors(colorGroupName, true) | 0xff000000,
                ForegroundAutomatic =
                    RegistryHelper.GetTypedValue<bool>("SYMPASST\\Color Groups\\" + colorGroupName,
                        "ForeColorAutomatic", true),
                ForeGround =
                    RgbToStingRayRgbAndViceVersa(
                        (uint)(RegistryHelper.GetTypedValue<int>("SYMPASST\\Color Groups\\" + colorGroupName,
                                   "Foreground", (int)DefaultColors(colorGroupName, false)) |0xff000000)),
                ForeGroundDefault = DefaultColors(colorGroupName, false) | 0xff000000,
            };
            return colorGroup;
        }
        public void SetColorGroup(string colorGroupName, IColorGroup colorGroup)
        {
            // Booleans are written as 1 or 0. Colours lose their alpha under the 0x00ffffff mask
            // before the swap, so GetColorGroup reads back the same colour with alpha forced to
            // 0xFF.
            RegistryHelper.SetValue("SYMPASST\\Color Groups\\" + colorGroupName,
                "Configurable", colorGroup.Configurable ? 1 : 0);
            RegistryHelper.SetValue("SYMPASST\\Color Groups\\" + colorGroupName,
                "BackColorAutomatic",
                colorGroup.BackgroundAutomatic ? 1 : 0);
            RegistryHelper.SetValue("SYMPASST\\Color Groups\\" + colorGroupName,
                "Background",
                (int)(RgbToStingRayRgbAndViceVersa(colorGroup.BackGround & 0x00ffffff)));
            RegistryHelper.SetValue("SYMPASST\\Color Groups\\" + colorGroupName,
                "ForeColorAutomatic",
                colorGroup.ForegroundAutomatic ? 1 : 0);
            RegistryHelper.SetValue("SYMPASST\\Color Groups\\" + colorGroupName,
                "Foreground",
                (int)(RgbToStingRayRgbAndViceVersa(colorGroup.ForeGround & 0x00ffffff)));
        }
        #endregion Project Format Font

        public bool FormatReset
        {
            set
            {
                // A write-only trigger: true writes a dummy marker under CmdResetFormat, and false
                // writes nothing, so it cannot withdraw an earlier request.
                if (value)
                {
                    RegistryHelper.SetValue("CmdResetFormat", "dummy", true);
                }
            }
        }
    }
}
