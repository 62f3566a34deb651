// Stand-in for the two DevExpress.XtraEditors controls that MainForm's designer uses (the
// DevExpress library is not available here): a Label and a Button whose Appearance.Font is used
// once Appearance.Options.UseFont is set.
using System.Drawing;
using System.Windows.Forms;

namespace DevExpress.XtraEditors
{
    /// <summary>
    /// Font set on an appearance reaches its control only once Options.UseFont is also true, and
    /// whichever of the two setters runs last calls Apply; while unset, Font reads the control's
    /// font.
    /// </summary>
    public class AppearanceObject
    {
        private readonly Control owner;
        private Font font;

        public AppearanceObject(Control owner)
        {
            this.owner = owner;
            Options = new AppearanceOptions(this);
        }

        public AppearanceOptions Options { get; private set; }

        public Font Font
        {
            get { return font ?? owner.Font; }
            set { font = value; Apply(); }
        }

        internal void Apply()
        {
            if (Options.UseFont && font != null)
                owner.Font = font;
        }
    }

    public class AppearanceOptions
    {
        private readonly AppearanceObject appearance;
        private bool useFont;

        public AppearanceOptions(AppearanceObject appearance)
        {
            this.appearance = appearance;
        }

        public bool UseFont
        {
            get { return useFont; }
            set { useFont = value; appearance.Apply(); }
        }
    }

    public class LabelControl : Label
    {
        public LabelControl()
        {
            AutoSize = true;
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }

    public class SimpleButton : Button
    {
        public SimpleButton()
        {
            Appearance = new AppearanceObject(this);
        }

        public AppearanceObject Appearance { get; private set; }
    }
}
