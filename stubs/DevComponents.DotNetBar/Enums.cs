// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the enumerations the suite's files use, with the values they spell (and, first, the default of a
// property the files leave unset). Appearance only, except eProgressItemType (ProgressBarX) and
// eWizardButtonState (Wizard).

namespace DevComponents.DotNetBar
{
    public enum eBorderType { None, SingleLine, Etched, RaisedInner }

    public enum eButtonColor { BlueWithBackground, OrangeWithBackground }

    public enum eButtonStyle { Default, ImageAndText, TextOnlyAlways }

    public enum eColorSchemePart
    {
        None, BarDockedBorder, ItemPressedBorder, ItemText, PanelBackground, PanelBackground2, PanelBorder, PanelText
    }

    public enum eCornerType { Inherit, Square, Rounded }

    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Office2016 }

    public enum eHorizontalItemsAlignment { Left, Right }

    public enum eHotTrackingStyle { Default, Underline }

    public enum eImagePosition { Left, Top }

    public enum eItemAlignment { Near, Far }

    public enum eOrientation { Horizontal, Vertical }

    public enum ePopupAnimation { SystemDefault, None }

    public enum eProgressItemType { Standard, Marquee }

    public enum eStyle { Metro, Office2016, VisualStudio2010Blue }

    public enum eStyleBackgroundImage { TopLeft }

    public enum eStyleBorderType { None, Solid, Etched }

    public enum eStyleTextAlignment { Near, Center }

    /// <summary>Default: the wizard decides (Back off on the first page, Next off on the last).</summary>
    public enum eWizardButtonState { Auto, True, False }
}
