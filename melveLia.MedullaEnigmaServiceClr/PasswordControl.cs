/*
 * Validates a password typed into a text box and reports whether it meets a minimum length. Each
 * edit or assignment runs UpdatePassState, which sets PasswordValid, turns the border green or
 * red, and raises PasswordValidChanged only when validity flips. BeginInit and EndInit toggle
 * Initialized, which holds back state updates and events during initialization; EndInit then
 * applies the localized texts and checks the password. A suggestion button fills the box with a
 * random password drawn from a fixed alphabet, and the button is shown only while masking is off.
 */
namespace melveLia.MedullaEnigmaServiceClr
{
    using System;
    using System.ComponentModel;
    using System.Drawing;
    using System.Security.Cryptography;
    using System.Windows.Forms;

    public partial class PasswordControl : UserControl, ISupportInitialize
    {
        public PasswordControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Drops every subscriber to PasswordValidChanged; Dispose calls this before releasing
        /// components.
        /// </summary>
        private void PrvDispose()
        {
            PasswordValidChanged = null;
        }

        /// <summary>
        /// Starts true, so a control created without BeginInit validates and raises events at once.
        /// </summary>
        bool Initialized = true;

        public void BeginInit()
        {
            Initialized = false;
        }

        public void EndInit()
        {
            Initialized = true;

            if (!DesignMode)
            {
                SetLocalizeText();
                UpdatePassState();
            }
        }

        public event EventHandler PasswordValidChanged;

        public void OnPasswordValidChanged(EventArgs e)
        {
            if (PasswordValidChanged != null)
            {
                PasswordValidChanged(this, e);
            }
        }

        /// <summary>
        /// Nesting depth of passTextBox_TextChanged; while it is above zero, further text changes
        /// do not start another update.
        /// </summary>
        int DisableNotifyCount;

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string Password
        {
            get
            {
                // Trimmed, so surrounding spaces never count toward the minimum; "  abc  " counts
                // as 3 characters.
                return passTextBox.Text.Trim();
            }
            set
            {
                passTextBox.Text = value;

                // The Initialized flag protects the code if this method is called during
                // the initialization of the control. In that case it is not allowed to
                // update the state because some other controls are not initialized in turn,
                // and it does not make sense anyway because all values are updated again
                // when the initizialization has finished.
                if (Initialized)
                {
                    UpdatePassState();
                }
            }
        }

        bool mPasswordValid;

        [Browsable(false)]
        public bool PasswordValid
        {
            get
            {
                return mPasswordValid;
            }
            private set
            {
                // Raising only on an actual change keeps repeated checks with the same result
                // silent.
                if (mPasswordValid != value)
                {
                    mPasswordValid = value;

                    // Suppress event until control has been completely initialized.
                    if (Initialized)
                    {
                        OnPasswordValidChanged(EventArgs.Empty);
                    }
                }
            }
        }

        /// <summary>
        /// Also fixes the length of suggested passwords; changing it does not re-check the current
        /// text.
        /// </summary>
        int mMinimumChars = 16;

        [DefaultValue(16)]
        public int MinimumChars
        {
            get
            {
                return mMinimumChars;
            }
            set
            {
                mMinimumChars = value;
            }
        }

        [DefaultValue(false)]
        public bool UsePasswordChar
        {
            get
            {
                return passTextBox.PasswordChar != '\0';
            }
            set
            {
                passTextBox.PasswordChar = value ? '●' : '\0';
                // Masking hides the suggestion button, so a password is only proposed while the
                // text is readable.
                suggestionSpecAny.Visible = !value;
            }
        }

        [DesignerSerializationVisibility(DesignerSerializationVisibility.Hidden)]
        [Browsable(false)]
        public string InfoText
        {
            get
            {
                return infoLabel.Text;
            }
            set
            {
                infoLabel.Text = value;
            }
        }

        void SetLocalizeText()
	    {
		    infoLabel.Text = "";
		    kryptonGroupBox.Values.Heading = Localize.Standard_Password_35DE914E45E8420E8F89FE6FBD4EFA5E;
		    suggestionSpecAny.ToolTipTitle = Localize.Tooltips_MakeASuggestion_652703F37AAF4EDDAB506D1FE82F9BFF;
	    }

        public new void Focus()
        {
            passTextBox.Focus();
        }

        void UpdatePassState()
        {
            bool passValid = true;

            // With the default of 16, a trimmed password of 15 characters is invalid and one of 16
            // is valid.
            if (Password.Length < MinimumChars)
            {
                passValid = false;
            }

            PasswordValid = passValid;

            passTextBox.StateCommon.Border.Color1 = passValid ? Color.LightGreen : Color.Red;
            // Reapplies the button visibility on every update so it stays consistent with the
            // masking setting.
            suggestionSpecAny.Visible = !UsePasswordChar;
        }

        void MakeSuggestion()
        {
            // 31 characters; I, O, 0, 1 and 8 are left out.
            string abc = "ABCDEFGHJKLNMPQRSTUVWXYZ2345679";

            string pass = "";
            using (RNGCryptoServiceProvider r = new RNGCryptoServiceProvider())
            {
                byte[] buffer = new byte[4];

                for (int i = 0; i < MinimumChars; ++i)
                {
                    r.GetBytes(buffer);
                    uint value = BitConverter.ToUInt32(buffer, 0);
                    // Four random bytes form a uint, reduced modulo 31 to pick a character; a
                    // value of 100 gives index 7, which is 'H'.
                    pass += abc[(int)(value % (uint)abc.Length)];
                }
            }

            // Assigning through the property runs validation, so the suggestion, exactly
            // MinimumChars long, turns the border green.
            this.Password = pass;
        }

        private void passTextBox_TextChanged(object sender, EventArgs e)
        {
            // Ignores text changes during initialization and those made while an update is already
            // running.
            if (Initialized && DisableNotifyCount == 0)
            {
                try
                {
                    ++DisableNotifyCount;
                    UpdatePassState();
                }
                finally
                {
                    // The finally block restores the counter even if the update throws, so later
                    // edits are not blocked.
                    --DisableNotifyCount;
                }
            }
        }

        private void suggestionSpecAny_Click(object sender, EventArgs e)
        {
            MakeSuggestion();
        }

        /// <summary>
        /// Overridden Dispose method.
        /// </summary>
        protected override void Dispose(bool disposing)
        {
            if (disposing && (components != null))
            {
                PrvDispose();
				components.Dispose();
            }
            
            base.Dispose(disposing);
        }
    }
}
