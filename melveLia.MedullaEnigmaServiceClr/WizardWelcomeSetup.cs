/*
 * The first-start wizard: a welcome step, then WizPageOwnContact (the user's own contact, which
 * becomes the active account) and WizPageImportContact (friends' contact files). Back and Next
 * move between the steps; Next leaves the own-contact step only while that page's ApplyPossible
 * holds, and applies it. The own-contact page is set up on the first visit only, so going back
 * and forth edits one entry. Finish, on the last step, applies the import page and closes the wizard.
 * The buttons follow the pages on every idle pass, because the own-contact editor writes typed
 * text into its entry only then.
 */
using System;
using System.Drawing;
using System.Windows.Forms;
using ComponentFactory.Krypton.Toolkit;
using melveLia.MedullaClr;
using melveLia.MedullaClr.MediaClr.Krypton;

namespace melveLia.MedullaEnigmaServiceClr {
   public class WizardWelcomeSetup : KryptonForm
   {
      MedullaEnigmaClr mEnigma;
      /// <summary>
      /// 0 is the welcome text, 1 the own-contact page and 2 the import page. Only PrvShowStep
      /// writes it.
      /// </summary>
      int mStep = 0;
      /// <summary>
      /// Idle is reached through the type name, so it is a static event, and its handler keeps this
      /// form reachable while subscribed. The flag lets Dispose unsubscribe only when OnLoad
      /// subscribed, and only once.
      /// </summary>
      bool mIdleHooked = false;
      /// <summary>
      /// Set on the first visit to step 1. Going back and forth then keeps editing the same entry
      /// instead of setting up a new one.
      /// </summary>
      bool mOwnContactSetup = false;
      private KryptonHeader kryptonHeader;
      private Label welcomeLabel;
      private WizPageOwnContact ownContactPage;
      private WizPageImportContact importContactPage;
      private Panel pagePanel;
      private FlowLayoutPanel buttonPanel;
      private KryptonButton backButton;
      private KryptonButton nextButton;
      private KryptonButton finishButton;

      public WizardWelcomeSetup(MedullaEnigmaClr enigma)
      {
         mEnigma = enigma;
         InitializeComponent();
         kryptonHeader.Values.Heading = Localize.Title_Welcome_B733022F6DD1459DBE0964C30EE6D9F6;
         kryptonHeader.Values.Description = Localize.Title_BeforeYouCanStart_57AEDA9FAC784E5FB3129F0AE4281B40;
         welcomeLabel.Text = Localize.Dialog_WizWelcome_B458EC5A8321494E9701C1B318E7040B;
         nextButton.Values.Text = Localize.Button_NavNext_A3BB3409A2574681AF259E0D63428757;
         finishButton.Values.Text = Localize.Button_Close_A6147AC3B6234B66BF0F35F26B0AB304;
      }

      /// <summary>
      /// Shows the wizard modally; the gear gives the pages the application's dialogs and the
      /// wizard its title.
      /// </summary>
      public DialogResult ShowDialog(IWin32Window owner, RibbonMediaTranscodeUIGrearComponent gear)
      {
         // Enigma and UIGear are assigned inside BeginInit/EndInit. This happens before the dialog
         // opens, so both are in place before any step calls a page's Setup.
         ownContactPage.BeginInit();
         ownContactPage.Enigma = mEnigma;
         ownContactPage.UIGear = gear;
         ownContactPage.EndInit();
         importContactPage.BeginInit();
         importContactPage.Enigma = mEnigma;
         importContactPage.UIGear = gear;
         importContactPage.EndInit();
         // With a null gear the title stays unchanged and the pages get a null UIGear.
         if (gear != null)
            Text = gear.PublicAppName;
         // Each call starts again at the welcome step.
         PrvShowStep(0);
         return ShowDialog(owner);
      }

      protected override void OnLoad(EventArgs e)
      {
         base.OnLoad(e);
         // Hooked in OnLoad rather than the constructor, so a wizard that is never shown never
         // subscribes.
         MedullaSingletonComponentClr.Idle += Medulla_Idle;
         mIdleHooked = true;
      }

      protected override void Dispose(bool disposing)
      {
         if (mIdleHooked) {
            MedullaSingletonComponentClr.Idle -= Medulla_Idle;
            mIdleHooked = false;
         }
         // the pages are disposed with their panel; the own-contact page then removes an entry
         // left empty
         base.Dispose(disposing);
      }

      private void PrvShowStep(int step)
      {
         mStep = step;
         welcomeLabel.Visible = step == 0;
         ownContactPage.Visible = step == 1;
         importContactPage.Visible = step == 2;
         // The import page is set up again on every visit, so contacts that change along the way
         // are picked up. The own-contact page is set up only once.
         if (step == 1 && !mOwnContactSetup) {
            mOwnContactSetup = true;
            ownContactPage.Setup();
         }
         if (step == 2)
            importContactPage.Setup();
         PrvUpdateButtons();
      }

      private void PrvUpdateButtons()
      {
         backButton.Enabled = mStep > 0;
         // Next is always enabled on step 0. On step 1 it is enabled only while the page's
         // ApplyPossible holds, and it is never enabled on step 2. The last step moves on through
         // Finish instead.
         nextButton.Enabled = mStep == 0 || (mStep == 1 && ownContactPage.ApplyPossible);
         finishButton.Enabled = mStep == 2;
         // Enter presses Finish on the last step and Next everywhere else.
         AcceptButton = mStep == 2 ? finishButton : nextButton;
      }

      private void Medulla_Idle(object sender, EventArgs e)
      {
         // Idle fires while the form is hidden too, for example after it closes, so the buttons
         // are refreshed only while it is shown.
         if (Visible)
            PrvUpdateButtons();
      }

      private void backButton_Click(object sender, EventArgs e)
      {
         if (mStep > 0)
            PrvShowStep(mStep - 1);
      }

      private void nextButton_Click(object sender, EventArgs e)
      {
         if (mStep == 0) {
            PrvShowStep(1);
         } else if (mStep == 1 && ownContactPage.ApplyPossible) {
            ownContactPage.Apply();
            PrvShowStep(2);
         }
      }

      private void finishButton_Click(object sender, EventArgs e)
      {
         // Setting DialogResult on a modal form closes it, so the import page must be applied
         // before this.
         importContactPage.Apply();
         DialogResult = DialogResult.OK;
      }

      #region Designer generated Code
      /// <summary>
      /// The page panel is added first so it fills what the header at the top and the buttons at
      /// the bottom leave. With RightToLeft flow, Finish, added first, ends up rightmost.
      /// </summary>
      private void InitializeComponent()
      {
         this.kryptonHeader = new ComponentFactory.Krypton.Toolkit.KryptonHeader();
         this.welcomeLabel = new System.Windows.Forms.Label();
         this.ownContactPage = new WizPageOwnContact();
         this.importContactPage = new WizPageImportContact();
         this.pagePanel = new System.Windows.Forms.Panel();
         this.buttonPanel = new System.Windows.Forms.FlowLayoutPanel();
         this.backButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
         this.nextButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
         this.finishButton = new ComponentFactory.Krypton.Toolkit.KryptonButton();
         this.pagePanel.SuspendLayout();
         this.buttonPanel.SuspendLayout();
         this.SuspendLayout();
         this.kryptonHeader.Dock = System.Windows.Forms.DockStyle.Top;
         this.kryptonHeader.Name = "kryptonHeader";
         this.kryptonHeader.Size = new System.Drawing.Size(580, 50);
         this.welcomeLabel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.welcomeLabel.Name = "welcomeLabel";
         this.welcomeLabel.Padding = new System.Windows.Forms.Padding(12);
         this.ownContactPage.Dock = System.Windows.Forms.DockStyle.Fill;
         this.ownContactPage.Name = "ownContactPage";
         this.importContactPage.Dock = System.Windows.Forms.DockStyle.Fill;
         this.importContactPage.Name = "importContactPage";
         this.pagePanel.Controls.Add(this.welcomeLabel);
         this.pagePanel.Controls.Add(this.ownContactPage);
         this.pagePanel.Controls.Add(this.importContactPage);
         this.pagePanel.Dock = System.Windows.Forms.DockStyle.Fill;
         this.pagePanel.Name = "pagePanel";
         this.backButton.Name = "backButton";
         this.backButton.Values.Text = "« Back";
         this.backButton.Click += new System.EventHandler(this.backButton_Click);
         this.nextButton.Name = "nextButton";
         this.nextButton.Click += new System.EventHandler(this.nextButton_Click);
         this.finishButton.Name = "finishButton";
         this.finishButton.Click += new System.EventHandler(this.finishButton_Click);
         this.buttonPanel.AutoSize = true;
         this.buttonPanel.Controls.Add(this.finishButton);
         this.buttonPanel.Controls.Add(this.nextButton);
         this.buttonPanel.Controls.Add(this.backButton);
         this.buttonPanel.Dock = System.Windows.Forms.DockStyle.Bottom;
         this.buttonPanel.FlowDirection = System.Windows.Forms.FlowDirection.RightToLeft;
         this.buttonPanel.Name = "buttonPanel";
         this.buttonPanel.Padding = new System.Windows.Forms.Padding(6);
         this.ClientSize = new System.Drawing.Size(580, 420);
         this.Controls.Add(this.pagePanel);
         this.Controls.Add(this.buttonPanel);
         this.Controls.Add(this.kryptonHeader);
         this.MaximizeBox = false;
         this.MinimizeBox = false;
         this.Name = "WizardWelcomeSetup";
         this.StartPosition = System.Windows.Forms.FormStartPosition.CenterScreen;
         this.pagePanel.ResumeLayout(false);
         this.buttonPanel.ResumeLayout(false);
         this.ResumeLayout(false);
         this.PerformLayout();
      }
      #endregion
   }
}
