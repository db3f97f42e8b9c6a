// Stand-in for the DotNetBar control library (DevComponents), written from the callers:
// the enums with the values the screens use. Appearance values are accepted and ignored.
namespace DevComponents.DotNetBar
{
    public enum eCornerType { Square }

    public enum eShortcut { AltDown, F2 }

    public enum eColorSchemePart
    {
        BarBackground, BarBackground2, BarDockedBorder, PanelBackground, PanelBackground2, PanelBorder,
        TabItemSelectedBackground, TabItemSelectedBackground2, ItemPressedBackground, ItemPressedBackground2
    }

    public enum eStyleBorderType { Solid }

    public enum eDotNetBarStyle { StyleManagerControlled, Office2007, Office2013, Windows7 }

    public enum eButtonColor { OrangeWithBackground, Flat }
}

namespace DevComponents.Editors
{
    public enum eDateTimePickerFormat { Short, Long, Custom }
}
