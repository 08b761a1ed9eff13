// Stand-in for DevExpress (commercial WinForms suite): DevExpress.LookAndFeel, DevExpress.UserSkins and
// DevExpress.Utils as the forms use them. Skins are not drawn; plain WinForms look is kept.
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.LookAndFeel
{
    public enum LookAndFeelStyle { Flat, Skin }

    public class UserLookAndFeel
    {
        public string SkinName { get; set; }
        public LookAndFeelStyle Style { get; set; }
        public bool UseDefaultLookAndFeel { get; set; } = true;
    }

    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel(IContainer container) { container?.Add(this); }
        public UserLookAndFeel LookAndFeel { get; } = new UserLookAndFeel();
    }
}

namespace DevExpress.UserSkins
{
    /// <summary>
    /// Register does nothing here; in DevExpress it registers that skin library so that its skins
    /// can be named in SkinName.
    /// </summary>
    public static class OfficeSkins { public static void Register() { } }
    public static class BonusSkins { public static void Register() { } }
}

namespace DevExpress.Utils
{
    public enum DefaultBoolean { Default, True, False }
    public enum FormatType { None }
    public enum HorzAlignment { Default, Near, Center, Far }
    public enum Locations { Default, Left, Top, Right, Bottom }

    public class AppearanceOptions
    {
        public bool UseBackColor { get; set; }
        public bool UseFont { get; set; }
    }

    public class AppearanceObject
    {
        public Color BackColor { get; set; }
        public Font Font { get; set; }
        public AppearanceOptions Options { get; } = new AppearanceOptions();
    }

    // Tool tips of the editors (their ToolTip properties).
    internal static class Tips
    {
        static readonly ToolTip tip = new ToolTip();
        internal static string Get(Control c) => tip.GetToolTip(c);
        internal static void Set(Control c, string text) => tip.SetToolTip(c, text);
    }
}
