/*
 * Exposes the folder counterpart of the document profile settings. It has the same members and
 * DispIds, 2 to 9, but its own GUID, so the two classes create objects of different COM classes.
 * Calls run in the COM object, since each method is extern with InternalCall.
 */
namespace AdvAlchemy
{
    using System;
    using System.Runtime.CompilerServices;
    using System.Runtime.InteropServices;
    
    
    /// <summary>
    ///Folder Properties
    ///</summary>
    [TypeLibTypeAttribute(TypeLibTypeFlags.FCanCreate)]
    [GuidAttribute("59345C4F-EF97-485C-8894-0B3C8C14E0B3")]
    [ClassInterfaceAttribute(ClassInterfaceType.None)]
    [ComImportAttribute()]
    public class FolderProfileTemplateClass : IProfileTemplate, FolderProfileTemplate
    {
        
        /// <summary>
        /// Returns background red, green and blue as three separate ints, and SetBackgrouund takes
        /// them back in that order.
        /// </summary>
        [DispId(2)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetBackgrouund([Out] out int RedByte, [Out] out int GreenByte, [Out] out int BlueByte);

        [DispId(3)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void SetBackgrouund([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        /// <summary>
        /// Foreground uses the same three-int channel layout as background.
        /// </summary>
        [DispId(4)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetForeground([Out] out int RedByte, [Out] out int GreenByte, [Out] out int BlueByte);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(5)]
        public virtual extern void SetForeground([In] int RedByte, [In] int GreenByte, [In] int BlueByte);

        /// <summary>
        /// Right precedes Top here too, and SetPosition expects the same order, so values read here
        /// can be passed straight back.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(6)]
        public virtual extern void GetPosition([Out] out int Left, [Out] out int Right, [Out] out int Top, [Out] out int Bottom);

        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(7)]
        public virtual extern void SetPosition([In] int Left, [In] int Right, [In] int Top, [In] int Bottom);

        /// <summary>
        /// Returns the font as a name plus style flags and five byte-valued settings. uPointSize
        /// holds the point size that SetFont takes.
        /// </summary>
        [DispId(8)]
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        public virtual extern void GetFont([Out, MarshalAs(UnmanagedType.BStr)] out string Name, [Out] out int uPointSize, [Out] out bool bBold, [Out] out bool bItalic, [Out] out bool bUnderline, [Out] out bool bStrikeout, [Out] out int PitchAndFamilyByte, [Out] out int CharSetByte, [Out] out int OutPrecisionByte, [Out] out int ClipPrecisionByte, [Out] out int QualityByte);

        /// <summary>
        /// Point size is the second argument and the four style flags follow it. The last five ints
        /// match GetFont's last five outputs position for position.
        /// </summary>
        [MethodImplAttribute(MethodImplOptions.InternalCall)]
        [DispId(9)]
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
