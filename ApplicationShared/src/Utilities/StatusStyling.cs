/*
 * Maps status names to foreground and background colour pairs and paints one WinForms control with
 * them. The constructor records the control's current colours as a style named "default". AddStyle
 * registers more names, and Update looks a status up without regard to case, falling back to the
 * default when the name is unknown.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Windows.Forms;

namespace ApplicationShared.Utilities
{
    public class StatusStyling
    {
        Control theControl;
        /// <summary>
        /// Searched linearly. Names are compared lower-cased, so "Error" and "ERROR" are the same
        /// entry.
        /// </summary>
        List<StatusStyle> styles;

        public StatusStyling(Control theControl)
        {
            this.theControl = theControl;
            this.styles = new List<StatusStyle>();
            SetDefaultStyle(theControl.ForeColor, theControl.BackColor);
        }

        /// <summary>
        /// First registration wins: if AddStyle("Error", red, white) is followed by
        /// AddStyle("ERROR", blue, white), the second call is ignored and the colours stay red on
        /// white.
        /// </summary>
        public void AddStyle(string status, Color foreColor, Color backColor)
        {
            bool alreadyThere = false;
            for (int i = 0; i < styles.Count && !alreadyThere; i++)
            {
                if (styles[i].StatusName.ToLower() == status.ToLower())
                {
                    alreadyThere = true;
                }
            }

            if (!alreadyThere)
            {
                styles.Add(new StatusStyle(status, foreColor, backColor));
            }
        }

        /// <summary>
        /// The constructor always adds "default", so later calls recolour that entry instead of
        /// adding another.
        /// </summary>
        public void SetDefaultStyle(Color foreColor, Color backColor)
        {
            StatusStyle defaultStyle = GetDefaultStyle();

            if (defaultStyle == null)
            {
                AddStyle("default", foreColor, backColor);
            } else
            {
                defaultStyle.SetStyle(foreColor, backColor);
            }
        }

        /// <summary>
        /// An unknown status falls back to the default style. Refresh repaints the control
        /// immediately after the new colours are applied.
        /// </summary>
        public void Update(string status)
        {
            StatusStyle style = null;
            for (int i = 0; i < styles.Count && style == null; i++)
            {
                if (styles[i].StatusName.ToLower() == status.ToLower())
                {
                    style = styles[i];
                }
            }

            if (style == null)
            {
                style = GetDefaultStyle();
            }

            if (style != null)
            {
                style.ApplyStyle(theControl);
                theControl.Refresh();
            }
        }

        /// <summary>
        /// The constructor guarantees a default entry exists; unlike Update(status), this overload
        /// does not call Refresh.
        /// </summary>
        public void Update()
        {
            GetDefaultStyle().ApplyStyle(theControl);
        }

        private StatusStyle GetDefaultStyle()
        {
            StatusStyle style = null;
            for (int i = 0; i < styles.Count && style == null; i++)
            {
                if (styles[i].StatusName.ToLower() == "default")
                {
                    style = styles[i];
                }
            }

            return style;
        }
    }

    /// <summary>
    /// The name is fixed at creation, while the colours stay mutable so SetDefaultStyle can replace
    /// them.
    /// </summary>
    class StatusStyle
    {
        public string StatusName { get; private set; }
        public Color BackColor { get; private set; }
        public Color ForeColor { get; private set; }

        public StatusStyle(string statusName, Color foreColor, Color backColor)
        {
            this.StatusName = statusName;
            this.BackColor = backColor;
            this.ForeColor = foreColor;
        }

        public void SetStyle(Color foreColor, Color backColor)
        {
            this.ForeColor = foreColor;
            this.BackColor = backColor;
        }

        public void ApplyStyle(Control c)
        {
            c.ForeColor = ForeColor;
            c.BackColor = BackColor;
        }
    }

}
