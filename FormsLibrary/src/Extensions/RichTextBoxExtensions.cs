using System.Runtime.InteropServices;
using System.Windows.Forms;

namespace FormsLibrary.Extensions
{
    public static class RichTextBoxExtensions
    {
        #region Constantes

        /// <summary>
        /// Base value for the WM_USER message range. The rich edit messages below are offsets from
        /// it.
        /// </summary>
        private const uint WmUser = 0x0400;
        private const uint EmGetcharformat = WmUser + 58;
        private const uint EmSetcharformat = WmUser + 68;

        /// <summary>
        /// wParam for EM_SETCHARFORMAT: ScfAll formats all the text, ScfSelection only the
        /// selection.
        /// </summary>
        private const uint ScfAll = 0x0004;
        private const uint ScfSelection = 0x0001;

        // из RichEdit.h
        /* CHARFORMAT2 masks */
        private const uint CfeBold = 0x00000001;
        private const uint CfeItalic = 0x00000002;
        private const uint CfeUnderline = 0x00000004;
        private const uint CfeStrikeout = 0x00000008;
        private const uint CfeProtected = 0x00000010;
        private const uint CfeLink = 0x00000020;
        private const uint CfeAutocolor = 0x40000000;   // NOTE: this corresponds to VELVAZO_AUTOCOLOR, which controls COLORREF value of crTextColor, whereas CFE_AUTOCOLOR
        // controls token value dwEffects.
        private const uint CfeSmallcaps = 0x0040;   // (*) |
        private const uint CfeAllcaps = 0x0080;   // (*) |-->same as CFE_SUBSCRIPT/CFE_SUPERSCRIPT/CFE_DISABLED/CFE_REVISED
        private const uint CfeHidden = 0x0100;   // (*) |
        private const uint CfeOutline = 0x0200;   // (*) |
        private const uint CfeShadow = 0x0400;   // (*) |
        private const uint CfeEmboss = 0x0800;   // (*) |
        private const uint CfeImprint = 0x1000;   // (*) |
        private const uint CfeDisabled = 0x2000;   // (*) |
        private const uint CfeRevised = 0x4000;   // (*) |
        private const uint CfeAutobackcolor = 0x04000000;

        private const uint VelvazoBold = 0x00000001;
        private const uint VelvazoItalic = 0x00000002;
        private const uint VelvazoUnderline = 0x00000004;
        private const uint VelvazoStrikeout = 0x00000008;
        private const uint VelvazoProtected = 0x00000010;
        private const uint VelvazoLink = 0x00000020;   // Exchange hyperlink extension
        private const uint VelvazoSize = 0x80000000;
        private const uint VelvazoColor = 0x40000000;
        private const uint VelvazoFace = 0x20000000;
        private const uint VelvazoOffset = 0x10000000;
        private const uint VelvazoCharset = 0x08000000;
        private const uint VelvazoSmallcaps = 0x0040;   // (*)
        private const uint VelvazoAllcaps = 0x0080;   // Displayed as all capitals
        private const uint VelvazoHidden = 0x0100;   // Hidden by applications
        private const uint VelvazoOutline = 0x0200;   // Outline font (*)
        private const uint VelvazoShadow = 0x0400;   // Shadow font (*)
        private const uint VelvazoEmboss = 0x0800;   // Embossed font (*)
        private const uint VelvazoImprint = 0x1000;   // Imprinted font (*) 
        private const uint VelvazoDisabled = 0x2000;
        private const uint VelvazoRevised = 0x4000;
        private const uint VelvazoBackcolor = 0x04000000;
        private const uint VelvazoLcid = 0x02000000;
        private const uint VelvazoUnderlinetype = 0x00800000;   // Many displayed styles of underline
        private const uint VelvazoWeight = 0x00400000;
        private const uint VelvazoSpacing = 0x00200000;   // Character spacing
        private const uint VelvazoKerning = 0x00100000;   // Font kerning
        private const uint VelvazoStyle = 0x00080000;   // Font style handle
        private const uint VelvazoAnimation = 0x00040000;   // Character animation
        private const uint VelvazoRevauthor = 0x00008000;
        private const uint CfeSubscript = 0x00010000;   // Superscript and subscript are 
        private const uint CfeSuperscript = 0x00020000;   // mutually exclusive			 
        /// <summary>
        /// These two masks are equal by design: one bit pair covers both subscript and superscript.
        /// </summary>
        private const uint VelvazoSubscript = CfeSubscript | CfeSuperscript;
        private const uint VelvazoSuperscript = CfeSubscript | CfeSuperscript;
        private const uint VelvazoEffects = VelvazoBold | VelvazoItalic | VelvazoUnderline | VelvazoColor |
                                              VelvazoStrikeout | VelvazoProtected | VelvazoLink;


        // "All" has only the CHARFORMAT(1) items
        private const uint VelvazoAll = VelvazoEffects | VelvazoSize | VelvazoFace | VelvazoOffset | VelvazoCharset;

        // VELVAZO_ALLCAPS -- Display all characters in cap height
        // VELVAZO_ANIMATION -- Animated (marching ants) text
        // VELVAZO_BACKCOLOR -- CHARFORMAT2 only:  crBackColor and iBackPara forced to
        //                  be valid
        // VELVAZO_BOLD -- Character is bold
        // VELVAZO_CHARSET -- bCharSet is valid
        // VELVAZO_COLOR -- crTextColor is valid
        // VELVAZO_DISABLED -- Character format is disabled
        // VELVAZO_EMBOSS -- Emboss effect--assuming black background, will be embossed with
        //               a grey color
        // VELVAZO_FACE -- szFaceName is valid
        // VELVAZO_HIDDEN -- Hidden by application (RE word processor set it for hidden text)
        // VELVAZO_IMPRINT -- Imprint effect--assuming black background, will be imprinted
        //                with a grey color
        // VELVAZO_ITALIC -- Character is italic
        // VELVAZO_KERNING -- wKerning is valid
        // VELVAZO_LCID -- CHARFORMAT2 only:  lcid is valid now
        // VELVAZO_LINK -- CHARFORMAT2 only:  Display as link
        // VELVAZO_OFFSET -- yOffset is valid
        // VELVAZO_OUTLINE -- Outline font
        // VELVAZO_PROTECTED -- CHARFORMAT2 only:  Character format is protected
        // VELVAZO_REVAUTHOR -- CHARFORMAT2 only:  Revision author index is valid
        // VELVAZO_REVISED -- CHARFORMAT2 only:  Text was revised by another author
        // VELVAZO_SHADOW -- Shadow font
        // VELVAZO_SIZE -- yHeight is valid
        // VELVAZO_SMALLCAPS -- Display all characters in lower case cap height
        // VELVAZO_SPACING -- sSpacing is valid
        // VELVAZO_STRIKEOUT -- Characters are struckout
        // VELVAZO_STYLE -- CHARFORMAT2 only:  sStyle & hStyleHandle valid now
        // VELVAZO_SUBSCRIPT/SUPERSCRIPT/DISABLED/REVISED single declarations don't apply 
        // instead use:
        //  VELVAZO_SUBSCRIPT -- double declaration: (CFE_SUBSCRIPT | CFE_SUPERSCRIPT)
        //  VELVAZO_SUPERSCRIPT -- double declaration: (CFE_SUBSCRIPT | CFE_SUPERSCRIPT)
        // VELVAZO_UNDERLINE -- Character is underlined
        // VELVAZO_UNDERLINETYPE -- CHARFORMAT2 only:
        //      bUnderlineType valid now (bit extraction underline types) 
        // VELVAZO_WEIGHT -- wWeight is valid

        private const uint VelvazoEffects2 = VelvazoEffects | VelvazoDisabled | VelvazoSmallcaps | VelvazoAllcaps |
                                                 VelvazoHidden | VelvazoOutline | VelvazoShadow | VelvazoEmboss |
                                                 VelvazoImprint | VelvazoDisabled | VelvazoRevised | VelvazoBackcolor |
                                                 VelvazoSubscript | VelvazoSuperscript | VelvazoRevauthor;

        /// <summary>
        /// Full CHARFORMAT2 mask. ClearAllFormatting starts from it and then clears the LCID bit.
        /// </summary>
        private const uint VelvazoAll2 = VelvazoEffects2 | VelvazoSize | VelvazoFace | VelvazoOffset | VelvazoCharset | VelvazoSpacing |
                                                VelvazoWeight | VelvazoKerning | VelvazoSpacing | VelvazoStyle | VelvazoAnimation |
                                                 VelvazoLcid | VelvazoRevauthor | VelvazoUnderlinetype;

        #region CHARFORMAT2 structures
        /// <summary>
        /// Managed copy of the native CHARFORMAT2. Field order, the 32-char face name and Pack = 4
        /// must match the native layout, because cbSize is taken from Marshal.SizeOf.
        /// </summary>
        [StructLayout(LayoutKind.Sequential, CharSet = CharSet.Auto, Pack = 4)]
        private struct Charformat2
        {
            public int cbSize;
            public uint dwMask;
            public uint dwEffects;
            public int yHeight;
            public int yOffset;
            public int crTextColor;
            public byte bCharSet;
            public byte bPitchAndFamily;

            [MarshalAsAttribute(UnmanagedType.ByValTStr, SizeConst = 32)]
            public string szFaceName;

            public short wWeight;
            public short sSpacing;
            public int crBackColor;
            readonly public int lcid;
            public int dwReserved;	// must be 0
            public short sStyle;
            public short wKerning;
            public byte bUnderlineType;
            public byte bAnimation;
            public byte bRevAuthor;
            public byte bReserved1;
        };
        #endregion
        #endregion

        #region Работа с шрифтами и цветами

        /// <summary>
        /// Overload that passes the structure by reference. The control reads it, and a get-format
        /// message writes back into it.
        /// </summary>
        [DllImport("user32.dll", CharSet = CharSet.Auto)]
        static extern System.IntPtr SendMessage(System.IntPtr hWnd, uint msg, uint wParam, ref Charformat2 lParam);
     
        /// <summary>
        /// Удаляет всё оформление
        /// </summary>
        public static void ClearAllFormatting(this RichTextBox richTextBox, System.Drawing.Font font)
        {
            // Resets all the text to plain formatting in the given font family and size. It needs
            // the control's handle, so using it creates the handle if it does not exist yet.
            Charformat2 charfmt2 = new Charformat2();
            charfmt2.cbSize = Marshal.SizeOf(charfmt2);
            charfmt2.dwMask = VelvazoAll2;
            // The two bits set here match CfeAutocolor and CfeAutobackcolor, so text and back
            // colours follow the system defaults rather than crTextColor or crBackColor.
            charfmt2.dwEffects = 0x44000000;
            charfmt2.szFaceName = font.FontFamily.Name;
            // yHeight is in twips (1/1440 inch): points / 72 * 1440. For example 10 pt gives 200,
            // and 8.25 pt gives 165. Casting to int drops any fraction.
            double pointSize = font.Size;
            pointSize /= 72;
            pointSize *= 1440;
            charfmt2.yHeight = (int)pointSize;
            charfmt2.yOffset = 0;
            charfmt2.crTextColor = 0;
            charfmt2.bCharSet = 1;
            charfmt2.bPitchAndFamily = 0;
            charfmt2.wWeight = 400;
            charfmt2.sSpacing = 0;
            charfmt2.crBackColor = 0;
            // Clears VelvazoLcid (0x02000000) from the mask, so lcid, which stays 0 here, is not
            // applied.
            charfmt2.dwMask = charfmt2.dwMask & 0xFDFFFFFF;
            charfmt2.dwReserved = 0;
            charfmt2.sStyle = 0;
            charfmt2.wKerning = 0;
            charfmt2.bUnderlineType = 0;
            charfmt2.bAnimation = 0;
            charfmt2.bRevAuthor = 0;
            charfmt2.bReserved1 = 0;
            SendMessage(richTextBox.Handle, EmSetcharformat, ScfAll, ref charfmt2);
        }
        #endregion
    }
}
