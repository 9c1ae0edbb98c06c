// Stand-in for the commercial DevComponents DotNetBar control suite (not served by any registry):
// the style objects that designer code reaches through Style, BackgroundStyle, TitleStyle, ...
// Plain values, appearance only.

using System.Drawing;

namespace DevComponents.DotNetBar
{
    /// <summary>Box style of controls and items (BackgroundStyle, Style, HeaderStyle, Border, ...).</summary>
    public class BoxStyle
    {
        public Color BackColor { get; set; }
        public Color BackColor2 { get; set; }
        public int BackColorGradientAngle { get; set; }
        public Image BackgroundImage { get; set; }
        public eStyleBackgroundImage BackgroundImagePosition { get; set; }
        public eStyleBorderType BorderBottom { get; set; }
        public int BorderBottomWidth { get; set; }
        public Color BorderColor { get; set; }
        public eColorSchemePart BorderColorSchemePart { get; set; }
        public eStyleBorderType BorderLeft { get; set; }
        public int BorderLeftWidth { get; set; }
        public eStyleBorderType BorderRight { get; set; }
        public int BorderRightWidth { get; set; }
        public eStyleBorderType BorderTop { get; set; }
        public Color BorderTopColor { get; set; }
        public int BorderTopWidth { get; set; }
        public string Class { get; set; }
        public int CornerDiameter { get; set; }
        public eCornerType CornerType { get; set; }
        public eStyleTextAlignment TextAlignment { get; set; }
        public eColorSchemePart TextColorSchemePart { get; set; }
        public eStyleTextAlignment TextLineAlignment { get; set; }
    }

    /// <summary>Style of PanelEx and ExpandablePanel (Style, TitleStyle).</summary>
    public class PanelStyle
    {
        public StringAlignment Alignment { get; set; }
        public ColorSpec BackColor1 { get; } = new ColorSpec();
        public ColorSpec BackColor2 { get; } = new ColorSpec();
        public eBorderType Border { get; set; }
        public ColorSpec BorderColor { get; } = new ColorSpec();
        public int BorderWidth { get; set; } = 1;
        public ColorSpec ForeColor { get; } = new ColorSpec();
        public int GradientAngle { get; set; }
        public int MarginLeft { get; set; }
    }

    /// <summary>A colour given directly or as a part of the colour scheme.</summary>
    public class ColorSpec
    {
        public Color Color { get; set; }
        public eColorSchemePart ColorSchemePart { get; set; }
    }

    /// <summary>Captions of the ribbon's own menus (RibbonControl.SystemText).</summary>
    public class RibbonSystemText
    {
        public string MaximizeRibbonText { get; set; }
        public string MinimizeRibbonText { get; set; }
        public string QatAddItemText { get; set; }
        public string QatCustomizeMenuLabel { get; set; }
        public string QatCustomizeText { get; set; }
        public string QatDialogAddButton { get; set; }
        public string QatDialogCancelButton { get; set; }
        public string QatDialogCaption { get; set; }
        public string QatDialogCategoriesLabel { get; set; }
        public string QatDialogOkButton { get; set; }
        public string QatDialogPlacementCheckbox { get; set; }
        public string QatDialogRemoveButton { get; set; }
        public string QatPlaceAboveRibbonText { get; set; }
        public string QatPlaceBelowRibbonText { get; set; }
        public string QatRemoveItemText { get; set; }
    }

    /// <summary>Margins of an item (SwitchButtonItem.Margin).</summary>
    public class ItemMargin
    {
        public int Top { get; set; }
    }
}
