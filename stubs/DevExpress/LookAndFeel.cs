// Stand-in for DevExpress 10.1 (DevExpress.LookAndFeel: skins) written for this project.
// Skins are not drawn: the names are only kept, and the forms use the plain WinForms look.

using System.ComponentModel;

namespace DevExpress.LookAndFeel
{
    /// <summary>
    /// The skin a form or the application asks for.
    /// </summary>
    public class UserLookAndFeel
    {
        public UserLookAndFeel()
        {
            SkinName = "";
            UseDefaultLookAndFeel = true;
        }

        public string SkinName { get; set; }

        public bool UseDefaultLookAndFeel { get; set; }
    }

    /// <summary>
    /// The component that sets the application's skin.
    /// </summary>
    public class DefaultLookAndFeel : Component
    {
        public DefaultLookAndFeel()
        {
            LookAndFeel = new UserLookAndFeel();
        }

        public DefaultLookAndFeel(IContainer container)
            : this()
        {
            if (container != null)
            {
                container.Add(this);
            }
        }

        public UserLookAndFeel LookAndFeel { get; private set; }
    }
}
