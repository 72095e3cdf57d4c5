// Stand-in for Krypton.Toolkit enums: the values the callers use.
namespace Krypton.Toolkit
{
    public enum PaletteMode { Global, ProfessionalSystem, ProfessionalOffice2003, Office2007Blue, Office2007Silver }
    public enum PaletteBackStyle { ControlClient, FormMain, GridBackgroundList, PanelAlternate, TabOneNote }
    public enum PaletteBorderStyle { ControlClient, InputControlCustom3 }
    public enum PaletteColorStyle { Solid, Switch25 }
    public enum PaletteDrawBorders { None, All }
    public enum PaletteRelativeEdgeAlign { Near, Far }
    public enum ButtonCheckState { NotCheckButton, Unchecked, Checked }
    public enum HeaderStyle { Primary, Secondary, Form }
    public enum LabelStyle { NormalControl, NormalPanel }
    public enum ButtonStyle { Standalone, LowProfile }
    public enum SeparatorStyle { LowProfile }
    public enum KryptonLinkBehavior { AlwaysUnderline, HoverUnderline }
}
