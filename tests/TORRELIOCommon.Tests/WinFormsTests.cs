/*
 * Drives real Windows Forms controls: error message boxes shown by BasicDisplayToUser and cue text
 * drawn by CueTextExtender. Modal boxes block the calling code, so a timer running in their
 * message loop records each open form other than the owner and closes it. The cue text test pumps
 * messages with Application.DoEvents after focus changes, then checks whether the cue label is
 * visible.
 */
using System;
using System.Linq;
using System.Reflection;
using System.Windows.Forms;
using TORRELIO.Common.WinForms;
using Xunit;

namespace TORRELIOCommon.Tests
{
    public class WinFormsTests
    {
        [Fact]
        public void BasicDisplayToUserShowsAModalErrorMessage()
        {
            var shown = new System.Collections.Generic.List<(string Caption, string Text, bool Modal)>();
            using (var owner = new Form())
            using (var timer = new Timer { Interval = 200 })
            {
                timer.Tick += (sender, e) =>
                {
                    // ToList takes a snapshot first because closing a form changes
                    // Application.OpenForms.
                    foreach (var form in Application.OpenForms.Cast<Form>().Where(item => item != owner).ToList())
                    {
                        // Reads the box text from a private field by reflection; the ?. gives null
                        // if the field is not there.
                        var text = (string)form.GetType().GetField("msgbox_text", BindingFlags.Instance | BindingFlags.NonPublic)?.GetValue(form);
                        shown.Add((form.Text, text, form.Modal));
                        form.Close();
                    }
                };
                owner.Show();
                timer.Start();

                // This call blocks until the timer closes the box.
                new InvalidOperationException("What went wrong").BasicDisplayToUser(owner);
                // The given text replaces the exception message in the box.
                new InvalidOperationException("Not shown").BasicDisplayToUser(owner, "Told instead");
            }

            Assert.Equal(new[] { ("What went wrong", true), ("Told instead", true) }, shown.Select(item => (item.Text, item.Modal)));
            Assert.All(shown, item => Assert.NotEmpty(item.Caption));
        }

        [Fact]
        public void CueTextShowsInAnEmptyTextBoxOnly()
        {
            using (var form = new Form())
            using (var extender = new CueTextExtender(new System.ComponentModel.Container()))
            {
                var textBox = new TextBox();
                var other = new TextBox();
                form.Controls.Add(textBox);
                form.Controls.Add(other);
                ((System.ComponentModel.ISupportInitialize)extender).BeginInit();
                extender.SetCueText(textBox, "Username");
                ((System.ComponentModel.ISupportInitialize)extender).EndInit();
                form.Show();
                // Focus goes to the other box first so that the cue box starts unfocused and shows
                // its cue.
                other.Focus();
                Application.DoEvents();
                // The cue is drawn by a Label added as a child of the text box.
                var cue = textBox.Controls.OfType<Label>().Single();

                Assert.True(extender.CanExtend(textBox));
                Assert.Equal("Username", extender.GetCueText(textBox));
                Assert.Equal("Username", cue.Text);
                Assert.True(cue.Visible);
                Assert.Equal(string.Empty, textBox.Text);

                textBox.Focus();
                Application.DoEvents();
                Assert.False(cue.Visible);
                // With ShowCueWhenFocused the cue shows again at once, even though the box keeps
                // the focus.
                extender.ShowCueWhenFocused = true;
                Assert.True(cue.Visible);

                // Any text hides the cue; it is not stored in the text box, so Text stays exactly
                // what was set.
                textBox.Text = "admin";
                Assert.False(cue.Visible);
                Assert.Equal("admin", textBox.Text);
                textBox.Text = string.Empty;
                Assert.True(cue.Visible);
                // A text box with no cue text set gives an empty string.
                Assert.Equal(string.Empty, extender.GetCueText(other));
            }
        }
    }
}
