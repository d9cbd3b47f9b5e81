/*
 * Exposes a creatable COM object holding the display settings of a document profile: background
 * and foreground colors, a position and a font. Each member is extern with InternalCall, so the
 * runtime forwards the call to the COM object instead of running managed code. Settings are read
 * and written in Get and Set pairs.
 */
namespace AdvAlchemy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Document Properties
    ///</summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("FB51DD38-6876-4AAF-A9C4-A36CC2257401")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class DocumentProfileTemplateClass : IProfileTemplate, DocumentProfileTemplate
    {
        
        /// <summary>
        /// Each color channel comes back as its own int out parameter, so callers must declare
        /// three variables instead of receiving a packed color.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(2)]
        public virtual extern void GetBackgrouund([Out] out int RedByte, [Out] out int GreenByte, [Out] out int BlueByte);

        /// <summary>
        /// Takes the channels in red, green, blue order, the same order GetBackgrouund returns
        /// them.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(3)]
        public virtual extern void SetBackgrouund([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetForeground([Out] out int RedByte, [Out] out int GreenByte, [Out] out int BlueByte);

        [DispId(5)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        /// <summary>
        /// Edges come in the order Left, Right, Top, Bottom, not the Left, Top, Right, Bottom of a
        /// rectangle, so positional arguments copied from a rectangle swap Right and Top.
        /// </summary>
        [DispId(6)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetPosition([Out] out int Left, [Out] out int Right, [Out] out int Top, [Out] out int Bottom);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);

        /// <summary>
        /// Returns the font as a name plus separate style flags and five byte-valued settings. The
        /// out parameter uPointSize holds the point size, as in SetFont.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetFont([Out, MarshalAs(UnmanagedType.BStr)] out string Name, [Out] out int uPointSize, [Out] out bool bBold, [Out] out bool bItalic, [Out] out bool bUnderline, [Out] out bool bStrikeout, [Out] out int PitchAndFamilyByte, [Out] out int CharSetByte, [Out] out int OutPrecisionByte, [Out] out int ClipPrecisionByte, [Out] out int QualityByte);

        /// <summary>
        /// Takes the same eleven values, in the same order, that GetFont returns, so a font can be
        /// read, altered and written back field by field.
        /// </summary>
        [DispId(9)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetFont(
                        [In, MarshalAs(UnmanagedType.BStr)] string Name, 
                        [In] int uPointSize, 
                        [In] bool bBold, 
                        [In] bool bItalic, 
                        [In] bool bUnderline, 
                        [In] bool bStrikeout, 
                        [In] int PitchAndFamilyByte, 
                        [In] int CharSetByte, 
                        [In] int OutPrecisionByte, 
                        [In] int ClipPrecisionByte, 
                        [In] int QualityByte);
    }
}
