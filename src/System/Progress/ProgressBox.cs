/*
 * Shows one shared progress window: a static form holding a progress bar and either a rich text
 * box or a label. An InitializeBox overload sizes and lays out the form, resets the bar and shows
 * it. The UpdateProgressBox overloads then move the bar and either append a line to the text box
 * or replace the label text, depending on the view chosen last. Closing the window is cancelled
 * and turned into Reset, which only hides it, so every later InitializeBox reuses the same form
 * and controls.
 */
using System;
using System.Windows.Forms;

namespace System.Progress
{
   public class ProgressBox
   {
      /// <summary>
      /// These controls are created once and reused by every call, so settings made by one overload
      /// carry into the next unless they are overwritten.
      /// </summary>
      private static Form _frm = new Form();
      private static ProgressBar _progressBar = new ProgressBar();
      private static RichTextBox _txt = new RichTextBox();
      private static Label _lbl = new Label();
      /// <summary>
      /// Holds the chosen DisplayType as a string, and the update methods compare against it. Until
      /// InitializeBox has run, it stays null and updates go to the text box.
      /// </summary>
      private static string _displaySelected;

      static ProgressBox()
      {
         // Subscribing in the static constructor attaches the closing handler once, however many
         // times the box is initialized.
         _frm.FormClosing += _frm_FormClosing;
      }

      public static void UpdateProgressBox(int Progress, string Text)
      {
         // Progress must lie between the bar's Minimum and Maximum, or the ProgressBar throws
         // ArgumentOutOfRangeException.
         _progressBar.Value = Progress;
         _progressBar.Refresh();
         if (DisplayType.LABELVIEW.ToString() == _displaySelected)
         {
            _lbl.Text = Text;
            _lbl.Refresh();
            return;
         }
         // The whole text is reassigned each call with one line per update, and nothing in this
         // class clears it.
         _txt.Text = _txt.Text  + Text +"\n";
         _txt.Update();
      }

      public static void UpdateProgressBox(string Text)
      {
         // Each call advances the bar by one. PerformStep stops at Maximum rather than throwing,
         // so extra calls leave the bar full.
         _progressBar.Step = 1;
         _progressBar.PerformStep();
         _progressBar.Refresh();
         if (DisplayType.LABELVIEW.ToString() == _displaySelected)
         {
            _lbl.Text = Text;
            _lbl.Refresh();
            return;
         }
         _txt.Text = _txt.Text  + Text +"\n";
         _txt.Update();         
      }

      /// <summary>
      /// Every InitializeBox overload sets this to its MaxValue.
      /// </summary>
      public static int ProgressBarMaxValue { get; set; }


      public enum ProgressBarStyle
      {
         BLOCKS,
         CONTINOUS,
         MARQUE
      }

      public enum DisplayType
      {

         RICHTEXTBOXVIEW,
         LABELVIEW

      }

      /// <summary>
      /// Only the two longest overloads map this to a FormBorderStyle; the others keep whatever
      /// border was set before.
      /// </summary>
      public enum Border
      {
         FIXEDSINGLE,
         FIXEDTOOL,
         FIXEDDIALOG
      }

      /// <summary>
      /// Always shows the text box view.
      /// </summary>
      public static void InitializeBox(string Title, int MaxValue, int MinValue)
      {
         _progressBar.Maximum = MaxValue;
         _progressBar.Width = 227;
         _progressBar.Minimum = MinValue;
         // Value is set after Minimum and Maximum so it falls in the new range, and the bar
         // restarts at MinValue each time.
         _progressBar.Value = MinValue;

         //Text box
         _txt.Top = _progressBar.Height + 3;
         _txt.Width = 227;
         _displaySelected = DisplayType.RICHTEXTBOXVIEW.ToString();




         ProgressBarMaxValue = MaxValue;

         //Form
         _frm.Width = 245;
         _frm.Height = 300;
         // With the form 300 high, the text box becomes 270 high and starts 3 pixels below the
         // bar.
         _txt.Height = _frm.Height - 30;
         _frm.StartPosition = FormStartPosition.CenterScreen;
         _frm.TopMost = true;
         _frm.Text = Title;
         // Clearing first removes a label left by an earlier label-view call before the bar and
         // text box are added back.
         _frm.Controls.Clear();
         _frm.Controls.Add(_progressBar);
         _frm.Controls.Add(_txt);
         _frm.Show();
      }

      private static void _frm_FormClosing(object sender, FormClosingEventArgs e)
      {
         Reset();
         // Cancelling keeps the static form from being disposed, so later InitializeBox calls can
         // show it again.
         e.Cancel = true;
      }

      /// <summary>
      /// Each call leaves on the form only the bar and the view that it shows.
      /// </summary>
      public static void InitializeBox(string Title, int MaxValue, int MinValue, DisplayType ProgressBox_DisplayType)
      {
         ProgressBarMaxValue = MaxValue;
         _progressBar.Minimum = MinValue;
         _progressBar.Maximum = MaxValue;
         _progressBar.Width = 227;
         _progressBar.Value = MinValue;

         _txt.Width = 227;
         // This uses the previous text box height: a 300-high form with a 270 text box gives 20.
         // The text box case below overwrites it.
         _txt.Height = _frm.Height - _txt.Height - 10;

         _frm.Width = 245;

         _frm.StartPosition = FormStartPosition.CenterScreen;
         _frm.TopMost = true;
         _frm.Text = Title;
         _frm.Controls.Clear();
         _frm.Controls.Add(_progressBar);
         switch (ProgressBox_DisplayType)
         {
            case DisplayType.RICHTEXTBOXVIEW:
               _txt.Width = 227;
               _txt.Top = _progressBar.Height + 3;
               _frm.Height = 300;
               _txt.Height = _frm.Height - 30;
               _frm.Controls.Add(_txt);
               _displaySelected = DisplayType.RICHTEXTBOXVIEW.ToString();

               break;

            case DisplayType.LABELVIEW:
               _lbl.Width = 227;
               _lbl.Top = _progressBar.Height + 3;
               // The label view uses a 150-high form, while the text box view uses 300 with a 270
               // text box.
               _frm.Height = 150;
               _frm.Controls.Add(_lbl);
               _displaySelected = DisplayType.LABELVIEW.ToString();
               break;

         }

         _frm.Show();

      }

      public static void InitializeBox(string Title, int MaxValue, int MinValue, DisplayType ProgressBox_DisplayType,   Border ProgressBox_Border, int boxHeight, int boxWidth)
      {
         ProgressBarMaxValue = MaxValue;
         _progressBar.Minimum = MinValue;
         _progressBar.Maximum = MaxValue;
         _progressBar.Width = 227;
         _progressBar.Value = MinValue;

         _txt.Width = 227;
         _txt.Height = _frm.Height - _txt.Height - 10;

         //Form
         _frm.Width = boxWidth;

         _frm.StartPosition = FormStartPosition.CenterScreen;
         _frm.TopMost = true;
         _frm.Text = Title;
         _frm.Controls.Clear();
         _frm.Controls.Add(_progressBar);
         // Height is applied before the switch because the text box height is derived from it, so
         // boxHeight 400 gives 370. The bar and view stay 227 wide whatever boxWidth is.
         _frm.Height = boxHeight;

         switch (ProgressBox_DisplayType)
         {
            case DisplayType.RICHTEXTBOXVIEW:
               _txt.Width = 227;
               _txt.Top = _progressBar.Height + 3;
               _txt.Height = _frm.Height  - 30;
               _frm.Controls.Add(_txt);
               _displaySelected = DisplayType.RICHTEXTBOXVIEW.ToString();
               break;

            case DisplayType.LABELVIEW:
               _lbl.Width = 227;
               _lbl.Top = _progressBar.Height + 3;
               _frm.Controls.Add(_lbl);
               _displaySelected = DisplayType.LABELVIEW.ToString();
               break;

         }

         // The chosen border stays on the form for later calls through the shorter overloads,
         // which never set it.
         switch (ProgressBox_Border)
         {
            case Border.FIXEDDIALOG:
               _frm.FormBorderStyle = FormBorderStyle.FixedDialog;
               break;

            case Border.FIXEDTOOL:
               _frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
               break;

            case Border.FIXEDSINGLE:
               _frm.FormBorderStyle = FormBorderStyle.FixedSingle;
               break;

         }
         _frm.Show();

      }
      /// <summary>
      /// ProgressBox_Style is the border style of the text box or label that it shows.
      /// </summary>
      public static void InitializeBox(string Title, int MaxValue, int MinValue, DisplayType ProgressBox_DisplayType, Border ProgressBox_Border, BorderStyle ProgressBox_Style, int boxHeight, int boxWidth)
      {
         ProgressBarMaxValue = MaxValue;
         _progressBar.Minimum = MinValue;
         _progressBar.Maximum = MaxValue;
         _progressBar.Width = 227;
         _progressBar.Value = MinValue;
         _txt.Width = 227;
         _txt.Height = _frm.Height - _txt.Height - 10;
         _frm.Width = boxWidth;
         _frm.StartPosition = FormStartPosition.CenterScreen;
         _frm.TopMost = true;
         _frm.Text = Title;
         _frm.Controls.Clear();
         _frm.Controls.Add(_progressBar);

         //Form
         _frm.Height = boxHeight;

         switch (ProgressBox_DisplayType)
         {
            case DisplayType.RICHTEXTBOXVIEW:
               _txt.Width = 227;
               _txt.Top = _progressBar.Height + 3;
               _txt.Height = _frm.Height - 30;
               // This style stays on the text box for later calls that do not set it.
               _txt.BorderStyle = ProgressBox_Style;
               _frm.Controls.Add(_txt);
               _displaySelected = DisplayType.RICHTEXTBOXVIEW.ToString();

               break;

            case DisplayType.LABELVIEW:
               _lbl.Width = 227;
               _lbl.Top = _progressBar.Height + 3;
               // This style stays on the label for later calls that do not set it.
               _lbl.BorderStyle = ProgressBox_Style;
               _frm.Controls.Add(_lbl);
               _displaySelected = DisplayType.LABELVIEW.ToString();
               break;

         }
         switch (ProgressBox_Border)
         {
            case Border.FIXEDDIALOG:
               _frm.FormBorderStyle = FormBorderStyle.FixedDialog;
               break;

            case Border.FIXEDTOOL:
               _frm.FormBorderStyle = FormBorderStyle.FixedToolWindow;
               break;

            case Border.FIXEDSINGLE:
               _frm.FormBorderStyle = FormBorderStyle.FixedSingle;
               break;

         }
         _frm.Show();

      }

      /// <summary>
      /// Hides the window and sets the bar back to its minimum. Text already in the text box stays.
      /// </summary>
      public static void Reset()
      {
         // Minimum here is the one set by the last InitializeBox.
         _progressBar.Value = _progressBar.Minimum;
         _frm.Hide();
      }
   }
}
