// Stand-in for the DevExpress WinForms suite, which no package registry serves.
// Only the members that the program calls are here; the forms keep Windows Forms' own look.
using System.ComponentModel;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    public enum FormBorderEffect { None, Shadow }

    /// <summary>A plain Form with the two members of XtraForm that the program sets.</summary>
    public class XtraForm : Form
    {
        readonly DevExpress.Utils.AppearanceObject appearance = new DevExpress.Utils.AppearanceObject();

        [Browsable(false)]
        public FormBorderEffect FormBorderEffect { get; set; }

        [Browsable(false)]
        public DevExpress.Utils.AppearanceObject Appearance { get { return appearance; } }
    }
}

namespace DevExpress.Utils
{
    public class AppearanceObject
    {
        readonly AppearanceOptions options = new AppearanceOptions();
        public AppearanceOptions Options { get { return options; } }
    }

    public class AppearanceOptions
    {
        public bool UseFont { get; set; }
    }
}

namespace DevExpress.LookAndFeel
{
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel() { }
        public DefaultLookAndFeel(IContainer container) { container.Add(this); }
    }
}

namespace DevExpress.Skins
{
    public static class SkinManager
    {
        public static void EnableFormSkins() { }
    }
}

namespace DevExpress.Skins.XtraForm
{
    internal static class Namespace { }
}

namespace DevExpress.UserSkins
{
    public static class BonusSkins
    {
        public static void Register() { }
    }
}

// Namespaces the program only imports.
namespace DevExpress.XtraEditors.Repository { internal static class Namespace { } }
namespace DevExpress.XtraEditors.DXErrorProvider { internal static class Namespace { } }
namespace DevExpress.XtraRichEdit { internal static class Namespace { } }
namespace DevExpress.XtraRichEdit.Export.Rtf { internal static class Namespace { } }
namespace DevExpress.XtraRichEdit.Export.OpenDocument { internal static class Namespace { } }
namespace DevExpress.XtraRichEdit.API.Native { internal static class Namespace { } }
namespace DevExpress.XtraSplashScreen { internal static class Namespace { } }
namespace DevExpress.XtraSpellChecker { internal static class Namespace { } }
