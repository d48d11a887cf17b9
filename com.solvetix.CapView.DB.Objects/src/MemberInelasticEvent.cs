/*
 * Holds the colour palette and marker sizes used to show inelastic member events. It maps a joint
 * code and a raw event code to a palette index and draws a colour legend with either Direct3D text
 * or GDI+. EventColors and EventColorArgbs are parallel arrays of the same length, and
 * UpdateEventColorArgbs copies the first into the second after any change. SetEventColorsToScreen
 * loads the palette and sizes from the stored settings, and SetEventColorsToProperties writes them
 * back.
 */
using System.Drawing;

using com.solvetix.UtilG;
using com.solvetix.CapView.Util;

namespace com.solvetix.CapView.DB.Objects
{
    public class MemberInelasticEvent: com.solvetix.SpecialFiles.MemberEventData
    {        
        public MemberInelasticEvent()
        { }

        public MemberInelasticEvent(com.solvetix.SpecialFiles.MemberEventData e)
            : base(e)
        { }
        /// <summary>
        /// Index order matches the legend: 0 Elastic, 1 Strut Buckling, 2 Strut Residual, 3 Strut
        /// Reloading, 4 Strut Plastic, 5 BC Initial Yield, 6 BC Plastic, 7 Fracture.
        /// </summary>
        public static Color[] EventColors = new Color[] { Color.Black, Color.Magenta, Color.Pink, Color.Lime, Color.Yellow, Color.Aqua, Color.Blue, Color.Red };

        /// <summary>
        /// Cached ARGB values of EventColors, used where an int colour is needed. They must be
        /// refreshed after EventColors changes.
        /// </summary>
        public static int[] EventColorArgbs = new int[] { Color.Black.ToArgb(), Color.Magenta.ToArgb(), Color.Pink.ToArgb(), Color.Lime.ToArgb(), Color.Yellow.ToArgb(), Color.Aqua.ToArgb(), Color.Blue.ToArgb(), Color.Red.ToArgb() };

        /// <summary>
        /// One marker size per palette index. The elastic entry is 0.
        /// </summary>
        public static int[] EventSizes = new int[] { 0, 1, 2, 3, 4, 3, 3, 3 };

        public static Color GetInelasticEventColor(int jointCode, int eventCodeOrig)
        {
            int eventCode = GetInelasticEventCode(jointCode, eventCodeOrig);
            return EventColors[eventCode];
        }

        public static int GetInelasticEventColorArgb(int jointCode, int eventCodeOrig)
        {
            int eventCode = GetInelasticEventCode(jointCode, eventCodeOrig);
            return EventColorArgbs[eventCode];            
        }

        /// <summary>
        /// Loops over the cache's length, so EventColors must have at least as many entries.
        /// </summary>
        public static void UpdateEventColorArgbs()
        {
            for (int i = 0; i < EventColorArgbs.Length; i++)
            {
                EventColorArgbs[i] = EventColors[i].ToArgb();
            }
        }

        /// <summary>
        /// Raw codes 0 to 4 pass through unchanged. Above 4 the joint code picks the index: 0 gives
        /// 0, 1 gives 5, 2 and 3 give 6, and above 3 gives 7.
        /// </summary>
        public static int GetInelasticEventCode(int jointCode, int eventCodeOrig)
        {
            if (eventCodeOrig > 4)
            {
                if (jointCode == 0)
                {
                    return 0;
                }
                if (jointCode == 3)
                {
                    return 6;
                }
                if (jointCode > 3)
                {
                    return 7;
                }
                // Reached only for joint codes 1 and 2 or below 0. For example, 1 + 4 = 5 and 2 +
                // 4 = 6.
                return jointCode + 4;
            }
            return eventCodeOrig;
        }

        public static void DrawInelastic(Microsoft.DirectX.Direct3D.Font text, int startX, ref int startY, Color defaultColor, int fontHeight)
        {            
            // startY is advanced before each of the nine lines and once more at the end, ten steps
            // of fontHeight in all. The caller continues below the legend.
            startY = startY + fontHeight;
            text.DrawText(null, "Event Colors:", startX, startY, defaultColor);
            startY = startY + fontHeight;
            text.DrawText(null, "Elastic", startX, startY, MemberInelasticEvent.EventColors[0]);
            startY = startY + fontHeight;
            text.DrawText(null, "Strut Buckling", startX, startY, MemberInelasticEvent.EventColors[1]);
            startY = startY + fontHeight;
            text.DrawText(null, "Strut Residual", startX, startY, MemberInelasticEvent.EventColors[2]);
            startY = startY + fontHeight;
            text.DrawText(null, "Strut Reloading", startX, startY, MemberInelasticEvent.EventColors[3]);
            startY = startY + fontHeight;
            text.DrawText(null, "Strut Plastic", startX, startY, MemberInelasticEvent.EventColors[4]);
            startY = startY + fontHeight;
            text.DrawText(null, "BC Initial Yield", startX, startY, MemberInelasticEvent.EventColors[5]);
            startY = startY + fontHeight;
            text.DrawText(null, "BC Plastic", startX, startY, MemberInelasticEvent.EventColors[6]);
            startY = startY + fontHeight;
            text.DrawText(null, "Fracture", startX, startY, MemberInelasticEvent.EventColors[7]);
            startY = startY + fontHeight;
        }

        /// <summary>
        /// Same layout for GDI+. The heading is drawn in black rather than in the default colour.
        /// </summary>
        public static void DrawInelastic(System.Drawing.Graphics g, int startX, ref int startY, Font font, SolidBrush defaultBrush, int fontHeight)
        {            
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "Event Colors:", font, defaultBrush, startX, startY, Color.Black, fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "Elastic", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[0], fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "Strut Buckling", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[1], fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "Strut Residual", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[2], fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "Strut Reloading", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[3], fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "Strut Plastic", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[4], fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "BC Initial Yield", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[5], fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "BC Plastic", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[6], fontHeight);
            startY = startY + fontHeight;
            DrawUtil.DrawLegend(g, "Fracture", font, defaultBrush, startX, startY, MemberInelasticEvent.EventColors[7], fontHeight);
            startY = startY + fontHeight;
        }

        public static void SetEventColorsToScreen()
        {
            // Without a stored setting the current palette is kept. A loaded palette replaces the
            // array, and the ARGB cache is then rebuilt to match it.
            string strEvColors = GS.GetString(CapPropList.INELASTIC_EVENT_COLORS);
            if (strEvColors != null)
            {
                EventColors = VectorUtil.ToColors(strEvColors);
                MemberInelasticEvent.UpdateEventColorArgbs();
            }

            string strEvSizes = GS.GetString(CapPropList.INELASTIC_EVENT_SIZES);
            if (strEvSizes != null)
            {
                // The stored sizes replace the array as read, with no check that there are eight
                // of them.
                EventSizes = VectorUtil.ToInts(strEvSizes);
            }
        }

        /// <summary>
        /// Saves the current palette and sizes, then refreshes the ARGB cache so that colours
        /// edited in EventColors also show through the int lookup.
        /// </summary>
        public static void SetEventColorsToProperties(Properties prop)
        {
            prop.Put(CapPropList.INELASTIC_EVENT_COLORS, VectorUtil.ToString(MemberInelasticEvent.EventColors));
            prop.Put(CapPropList.INELASTIC_EVENT_SIZES, VectorUtil.ToString(MemberInelasticEvent.EventSizes));

            MemberInelasticEvent.UpdateEventColorArgbs();
        }
    }
}
