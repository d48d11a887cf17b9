/*
 * Adapts GenericMemberASCE10 to IXmlRecord by handing copy, comparison and default checks to the
 * base class. It also draws colour legends for member types and special check types.
 */
using System;
using com.solvetix.CapView.Objects;

namespace com.solvetix.CapView.DB.Objects
{
    public class xGenericMemberASCE10 : GenericMemberASCE10, IXmlRecord
    {
        #region constructors
        public xGenericMemberASCE10() { }

        public xGenericMemberASCE10(xGenericMemberASCE10 memCC) : base(memCC) { }

        public xGenericMemberASCE10(String name) : base(name) { }

        public xGenericMemberASCE10(String[] strs) : base(strs) { }
        #endregion constructors

        #region NamedObject methods
        /// <summary>
        /// Copies the basic settings from another record; a record that is not a
        /// GenericMemberASCE10 makes the cast throw.
        /// </summary>
        public void Set(IXmlRecord ixml) { base.SetBasic((GenericMemberASCE10)ixml); }

        /// <summary>
        /// Makes a copy through the copy constructor; obj must be an xGenericMemberASCE10.
        /// </summary>
        public object NewObject(object obj) { return new xGenericMemberASCE10((xGenericMemberASCE10)obj); }

        public bool EqualUnderDisplay(IXmlRecord anotherRecord) {
            return EqualUnderDisplay((GenericMemberASCE10)anotherRecord);
        }
        #endregion NamedObject methods

        /// <summary>
        /// startY moves down one fontHeight before the title, one after it and one per entry, so
        /// the caller can keep drawing below the legend. With 5 names it grows by 7 × fontHeight.
        /// </summary>
        public static void DrawMembeTypeColorCodeLegend(System.Drawing.Graphics g, int startX, ref int startY,
            System.Drawing.Font font, System.Drawing.SolidBrush defaultBrush, int fontHeight)
        {
            startY += fontHeight;
            g.DrawString("ASCE Member Type Colors:", font, defaultBrush, startX, startY);
            startY += fontHeight;
            int n = MemberTypeNames.Length;
            for (int i = 0; i < n; i++)
            {
                var color = GetMemberTypeDisplayColor(i);
                com.solvetix.UtilG.DrawUtil.DrawLegend(g, MemberTypeNames[i], font, defaultBrush, startX, startY, color, fontHeight);
                startY += fontHeight;
            }
        }

        /// <summary>
        /// Uses the same layout as the member type legend, with SpecialCheckNames and their display
        /// colours matched by index.
        /// </summary>
        public static void DrawSpecialCheckTypeColorCodeLegend(System.Drawing.Graphics g, int startX, ref int startY,
            System.Drawing.Font font, System.Drawing.SolidBrush defaultBrush, int fontHeight)
        {
            startY += fontHeight;
            g.DrawString("ASCE Special Check Type Colors:", font, defaultBrush, startX, startY);
            startY += fontHeight;
            int n = SpecialCheckNames.Length;
            for (int i = 0; i < n; i++)
            {
                var color = GetSpecialCheckDisplayColor(i);
                com.solvetix.UtilG.DrawUtil.DrawLegend(g, SpecialCheckNames[i], font, defaultBrush, startX, startY, color, fontHeight);
                startY += fontHeight;
            }
        }

        /// <summary>
        /// Explicit interface implementation, reached only through an IXmlRecord reference.
        /// </summary>
        bool IXmlRecord.IsAllDefault()
        {
            return base.IsAllDefault();
        }
    }
}
