/*
 * Shows a grey cue text in an empty text box. The cue is a label laid over the text box rather than
 * the Windows cue-banner message, so it shows wherever Windows Forms runs and is never part of the
 * text box's Text. Clicking the cue focuses the text box.
 */
using System;
using System.Collections.Generic;
using System.ComponentModel;
using System.Drawing;
using System.Windows.Forms;

namespace TORRELIO.Common.WinForms
{
	/// <summary>
	/// Provides a grey cue text for text boxes that is shown while they are empty.
	/// </summary>
	[ProvideProperty("CueText", typeof(Control))]
	public class CueTextExtender : Component, IExtenderProvider, ISupportInitialize
	{
		private readonly Dictionary<Control, Label> cueLabels = new Dictionary<Control, Label>();
		private bool showCueWhenFocused;
		private bool initializing;

		/// <summary>
		/// Initializes a new instance of the <see cref="CueTextExtender"/> class.
		/// </summary>
		public CueTextExtender()
		{
		}

		/// <summary>
		/// Initializes a new instance of the <see cref="CueTextExtender"/> class and adds it to the container.
		/// </summary>
		public CueTextExtender(IContainer container)
		{
			container?.Add(this);
		}

		/// <summary>
		/// Gets or sets a value indicating whether the cue text stays while an empty text box has the focus.
		/// </summary>
		[DefaultValue(false)]
		public bool ShowCueWhenFocused
		{
			get => showCueWhenFocused;
			set
			{
				showCueWhenFocused = value;
				UpdateAll();
			}
		}

		/// <inheritdoc/>
		public bool CanExtend(object extendee)
		{
			return extendee is TextBoxBase;
		}

		/// <summary>
		/// Gets the cue text of the control.
		/// </summary>
		[DefaultValue("")]
		public string GetCueText(Control control)
		{
			return control != null && cueLabels.TryGetValue(control, out var label) ? label.Text : string.Empty;
		}

		/// <summary>
		/// Sets the cue text of the control.
		/// </summary>
		public void SetCueText(Control control, string cueText)
		{
			if (control == null)
			{
				throw new ArgumentNullException(nameof(control));
			}

			if (!cueLabels.TryGetValue(control, out var label))
			{
				label = new Label
				{
					AutoSize = true,
					Location = new Point(1, 1),
					ForeColor = SystemColors.GrayText,
					BackColor = control.BackColor,
					Font = control.Font,
					Cursor = Cursors.IBeam
				};
				label.Click += (sender, e) => control.Focus();
				control.Controls.Add(label);
				control.TextChanged += (sender, e) => Update(control);
				control.GotFocus += (sender, e) => Update(control);
				control.LostFocus += (sender, e) => Update(control);
				control.FontChanged += (sender, e) => label.Font = control.Font;
				control.BackColorChanged += (sender, e) => label.BackColor = control.BackColor;
				cueLabels[control] = label;
			}

			label.Text = cueText ?? string.Empty;
			Update(control);
		}

		/// <inheritdoc/>
		public void BeginInit()
		{
			initializing = true;
		}

		/// <inheritdoc/>
		public void EndInit()
		{
			initializing = false;
			UpdateAll();
		}

		/// <inheritdoc/>
		protected override void Dispose(bool disposing)
		{
			if (disposing)
			{
				foreach (var label in cueLabels.Values)
				{
					label.Dispose();
				}
				cueLabels.Clear();
			}
			base.Dispose(disposing);
		}

		private void UpdateAll()
		{
			foreach (var control in cueLabels.Keys)
			{
				Update(control);
			}
		}

		private void Update(Control control)
		{
			if (initializing || !cueLabels.TryGetValue(control, out var label))
			{
				return;
			}

			label.Visible = label.Text.Length > 0 && control.Text.Length == 0 && (showCueWhenFocused || !control.Focused);
		}
	}
}
