/*
 * Drives the static ProgressBox and inspects the one form it opens, found through
 * Application.OpenForms, along with that form's controls. xUnit makes a new instance for each test
 * and disposes it afterwards, so Reset runs after every test. The tests show that the box reuses a
 * single form and keeps only the bar and one view control. Closing hides the form instead of
 * disposing it, and the bar returns to its minimum rather than to zero.
 */
using System;
using System.Linq;
using System.Progress;
using System.Windows.Forms;
using Xunit;

namespace Program.Tests
{
   public class ProgressBoxTests : IDisposable
   {
      private static Form Window
      {
         // Single throws when no form or more than one is open, so each check also asserts that
         // repeated calls reuse one window.
         get { return Application.OpenForms.Cast<Form>().Single(); }
      }

      private static ProgressBar Bar
      {
         get { return Window.Controls.OfType<ProgressBar>().Single(); }
      }

      public void Dispose()
      {
         ProgressBox.Reset();
      }

      [Theory]
      [InlineData(ProgressBox.DisplayType.RICHTEXTBOXVIEW, typeof(RichTextBox))]
      [InlineData(ProgressBox.DisplayType.LABELVIEW, typeof(Label))]
      public void ShowsProgressInTheChosenView(ProgressBox.DisplayType view, Type viewType)
      {
         ProgressBox.InitializeBox("Import", 10, 0, view);
         ProgressBox.UpdateProgressBox(3, "first");
         ProgressBox.UpdateProgressBox("second");

         // The bar was set to 3, then the message-only update stepped it by one, giving 4.
         Assert.Equal(4, Bar.Value);
         Control shown = Window.Controls.OfType<Control>().Single(control => !(control is ProgressBar));
         Assert.IsType(viewType, shown);
         Assert.EndsWith("second", shown.Text.TrimEnd());
      }

      [Fact]
      public void ClosingHidesTheWindowSoThatItCanBeShownAgain()
      {
         ProgressBox.InitializeBox("Import", 10, 0, ProgressBox.DisplayType.LABELVIEW);
         ProgressBox.UpdateProgressBox(5, "half");
         Form window = Window;

         window.Close();
         Assert.False(window.Visible);
         // The hidden form is the same object that the next InitializeBox shows again, with its
         // bar back at 0.
         Assert.Equal(0, window.Controls.OfType<ProgressBar>().Single().Value);

         ProgressBox.InitializeBox("Import", 10, 0, ProgressBox.DisplayType.LABELVIEW);
         Assert.True(window.Visible);
      }

      [Fact]
      public void TheBarStartsAndResetsAtAMinimumAboveZero()
      {
         ProgressBox.InitializeBox("Import", 10, 1, ProgressBox.DisplayType.LABELVIEW);
         Assert.Equal(1, Bar.Value);

         ProgressBox.InitializeBox("Import", 10, 1);
         ProgressBox.InitializeBox("Import", 10, 1);
         ProgressBox.UpdateProgressBox(5, "half");
         ProgressBox.Reset();
         Assert.Equal(1, Bar.Value);
      }

      [Fact]
      public void EachCallLeavesOnlyTheBarAndItsView()
      {
         ProgressBox.InitializeBox("Import", 10, 0, ProgressBox.DisplayType.RICHTEXTBOXVIEW);
         ProgressBox.InitializeBox("Import", 10, 0, ProgressBox.DisplayType.LABELVIEW);
         Assert.IsType<Label>(Window.Controls[1]);
         Assert.Equal(2, Window.Controls.Count);

         // With no display type the view falls back to the rich text box, even after a label was
         // shown.
         ProgressBox.InitializeBox("Import", 10, 0);
         ProgressBox.UpdateProgressBox("into the text box");
         var text = Assert.IsType<RichTextBox>(Window.Controls[1]);
         Assert.Equal(2, Window.Controls.Count);
         Assert.EndsWith("into the text box", text.Text.TrimEnd());
         Assert.Equal(270, text.Height);
      }

      [Fact]
      public void TheSizeAndStyleOptionsApply()
      {
         // The last argument becomes the window width, 300 here and 260 below; the form and view
         // border arguments map to FormBorderStyle and BorderStyle.
         ProgressBox.InitializeBox("Import", 10, 0, ProgressBox.DisplayType.RICHTEXTBOXVIEW, ProgressBox.Border.FIXEDSINGLE, BorderStyle.FixedSingle, 320, 300);
         Assert.Equal(300, Window.Width);
         Assert.Equal(FormBorderStyle.FixedSingle, Window.FormBorderStyle);
         Assert.Equal(BorderStyle.FixedSingle, ((RichTextBox)Window.Controls[1]).BorderStyle);

         ProgressBox.InitializeBox("Import", 10, 0, ProgressBox.DisplayType.LABELVIEW, ProgressBox.Border.FIXEDTOOL, BorderStyle.Fixed3D, 200, 260);
         Assert.Equal(260, Window.Width);
         Assert.Equal(BorderStyle.Fixed3D, ((Label)Window.Controls[1]).BorderStyle);
      }
   }
}
