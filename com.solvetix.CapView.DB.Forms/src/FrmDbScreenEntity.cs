/*
 * Edits one saved screen view record. The constructor creates a DbScreenEntity table for the given
 * name, opens that record and sets a static flag. AddFields maps the projection type, scale,
 * distance and the display switches to editable fields with no unit conversion.
 */
using System;

using com.solvetix.CapView.Objects;
using com.solvetix.CapView.DB.Objects;

namespace com.solvetix.CapView.DB.Forms
{
    /// <summary>
    /// Saved screen views table form: the view's scale, distance and what it shows.
    /// </summary>
    public class FrmDbScreenEntity : FrmDbFields
    {
        /// <summary>
        /// True while a screen view form is open.
        /// </summary>
        public static bool IsOpened = false;

        /// <summary>
        /// With no name, passes null on to the named constructor.
        /// </summary>
        public FrmDbScreenEntity() : this(null)
        {
        }

        public FrmDbScreenEntity(string name)
        {
            Text = "Screen View";
            DB = new DbScreenEntity(name);
            Open(name);
            // The flag is static and shared by every instance: each new form sets it, and closing
            // any one of them clears it.
            IsOpened = true;
            Closed += delegate { IsOpened = false; };
        }

        protected override void AddFields()
        {
            Fields.AddInt<ScreenEntity>("Projection Type", s => s.ProjectType, (s, v) => s.ProjectType = v);
            // Null converters mean scale and distance are shown and saved as the same number.
            Fields.AddDouble<ScreenEntity>("Scale", s => s.Scale, (s, v) => s.Scale = v, null, null);
            Fields.AddDouble<ScreenEntity>("Distance", s => s.Distance, (s, v) => s.Distance = v, null, null);
            Fields.AddBool<ScreenEntity>("Show Joint Names", s => s.ShowJointName, (s, v) => s.ShowJointName = v);
            Fields.AddBool<ScreenEntity>("Show Member Names", s => s.ShowMemberName, (s, v) => s.ShowMemberName = v);
            Fields.AddBool<ScreenEntity>("Show Nodal Loads", s => s.ShowNodalLoads, (s, v) => s.ShowNodalLoads = v);
            Fields.AddBool<ScreenEntity>("Show Member Directions", s => s.ShowMemberDirection, (s, v) => s.ShowMemberDirection = v);
            Fields.AddBool<ScreenEntity>("Hidden Line Removal", s => s.HiddenLineRemoval, (s, v) => s.HiddenLineRemoval = v);
        }
    }
}
