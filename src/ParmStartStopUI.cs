/*
 * Connects a start/stop parameter to a StartStopSlider. The table constructor also adds a text box
 * and optional preset buttons. Moving the slider or clicking a preset writes the slider's values
 * into the parameter and refreshes the text. Typed text is parsed and pushed into the parameter,
 * and parameter changes redraw the slider and the text. Two flags, _ignoreTextBox and
 * _ignoreSliderChanges, keep the text box and the parameter from feeding each other in a loop.
 * DisconnectEvents or Dispose detaches the handlers hooked onto the parameter.
 */
using System;
using System.Collections.Generic;
using System.Drawing;
using System.Globalization;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;
using ZenriVel.CommonControls;

namespace ZenriVel.MotionEffectUI
{
	/// <summary>
	/// UI for Start and stop values
	/// </summary>
	public class ParmStartStopUI : ParmBase, IDisposable
	{
		/// <summary>
		/// Default frequency
		/// </summary>
		public const double DefaultFrequency = 2;
		/// <summary>
		/// UI Color
		/// </summary>
		public static readonly Color DefaultValueColor = Color.Blue;

		private readonly ParmStartStop _parm;
		private TextBox _textBox;
		private readonly StartStopSlider _sliderControl;
		/// <summary>
		/// True only for the table constructor, which creates the slider and text box itself, so
		/// Dispose disposes them; a slider passed to the other constructor is left to whoever
		/// supplied it.
		/// </summary>
		private readonly bool _weOwnSlider;
		private readonly List<Button> _presetButtons = new List<Button>();
		/// <summary>
		/// Set while typed text is written into the parameter. If the parameter raises ValueChanged
		/// during that write, UpdateControlFromObject then leaves the text box alone instead of
		/// reformatting what the user is typing.
		/// </summary>
		private bool _ignoreTextBox;
		/// <summary>
		/// Set while code assigns the text box, so the TextChanged raised by that assignment is not
		/// parsed back into the parameter.
		/// </summary>
		private bool _ignoreSliderChanges;

		/// <summary>
		/// Constructor
		/// </summary>
		public ParmStartStopUI(TableLayoutPanel tableLayoutPanel, ParmStartStop parm)
		{
			_parm = parm;
			AddLabel(tableLayoutPanel, _parm.Label);

			// The base height of 38 pixels is scaled for DPI; at a scale factor of 1.5 the slider
			// is 57 pixels high.
			_sliderControl = new StartStopSlider {Height = Convert.ToInt32(38*tableLayoutPanel.GetScaleFactorDpi()), Enabled = _parm.IsEnabled };

			_sliderControl.Init(_parm);

			// The initial text comes from the slider's own formatting after Init, so it matches
			// the format the text handler parses.
			_textBox = new TextBox
						   {
							   ForeColor = DefaultValueColor,
							   Text = _sliderControl.ToString(),
							   Margin = new Padding(8, 0, 0, 3),
							   AutoSize = true,
							   Enabled = _parm.IsEnabled
						   };
			tableLayoutPanel.Controls.Add(_sliderControl);
			tableLayoutPanel.Controls.Add(_textBox);

			// The slider spans two rows of the panel, beside the label and the text box cells that
			// follow it.
			tableLayoutPanel.SetRowSpan(_sliderControl, 2);

			// The preset row is only built when the parameter has presets; with none,
			// _presetButtons stays empty and the loops over it do nothing.
			if (parm.Presets.Length > 0)
			{
				AddLabel(tableLayoutPanel, String.Empty);

				var presetPanel = new TableLayoutPanel
									{
										ColumnCount = parm.Presets.Length,
										Dock = DockStyle.Top,
										AutoSize = true
									};
				foreach (var preset in parm.Presets)
				{
					var presetButton = new Button
								 {
									 Text = preset.Label,
									 TextAlign = System.Drawing.ContentAlignment.MiddleCenter,
									 Tag = preset,
									 Enabled = _parm.IsEnabled,
									 AutoSize = true,
									 AutoSizeMode = AutoSizeMode.GrowAndShrink
								 };
					// Each button carries its preset in Tag, which PresetButton_Click reads back.
					presetButton.Click += PresetButton_Click;

					_presetButtons.Add(presetButton);
					presetPanel.Controls.Add(presetButton);
				}
				tableLayoutPanel.Controls.Add(presetPanel);
			}

			_sliderControl.Dock = DockStyle.Top;
			_weOwnSlider = true;

			// The slider and text are loaded before any handler is attached, so this first load
			// writes nothing back to the parameter.
			UpdateControlFromObject();

			_sliderControl.ValueChanged += _sliderControl_ValueChanged;
			_parm.ValueChanged += _parm_ValueChanged;
			_parm.IsEnabledChanged += _parm_IsEnabledChanged;
			_textBox.TextChanged += _textBox_TextChanged;
			_textBox.KeyPress += _textBox_KeyPress;
		}

		/// <summary>
		/// Alternate Constructor - only creates slider
		/// </summary>
		public ParmStartStopUI(StartStopSlider sliderControl, ParmStartStop parm)
		{
			// This constructor only drives a slider that already exists. _textBox stays null and
			// _weOwnSlider false, so every text-box path is skipped and Dispose leaves the slider
			// alive.
			_parm = parm;
			_sliderControl = sliderControl;
			UpdateControlFromObject();
			_sliderControl.ValueChanged += _sliderControl_ValueChanged;
			_parm.ValueChanged += _parm_ValueChanged;
		}

		#region TextBox

		private static void _textBox_KeyPress(object sender, KeyPressEventArgs e)
		{
			// Typed characters other than control keys, digits, space and '-' are swallowed.
			if (!Char.IsControl(e.KeyChar) && !Char.IsDigit(e.KeyChar) && e.KeyChar != ' ' && e.KeyChar != '-')
			{
				e.Handled = true;
			}
		}

		private void _textBox_TextChanged(object sender, EventArgs e)
		{
			// Skips the text that UpdateControlFromObject writes itself, and any event arriving
			// after Dispose has cleared _textBox.
			if (_textBox == null || _ignoreSliderChanges)
			{
				return;
			}

			var value = _textBox.Text;

			switch (_parm.Mode)
			{
				case IntRangeMode.FixedValue:
					// NumberStyles.Any in the current culture accepts surrounding spaces and a
					// sign, so " 7 " becomes 7 and is stored if it lies within Minimum..Maximum.
					if (int.TryParse(value, NumberStyles.Any, CultureInfo.CurrentCulture, out var fixedValue))
					{
						if (IsValueValid(fixedValue))
						{
							_ignoreTextBox = true;
							_parm.SetLockedValue(fixedValue);
							_textBox.ForeColor = DefaultValueColor;
							_ignoreTextBox = false;
							return;
						}
					}
					break;

				case IntRangeMode.ConstantRange:
				case IntRangeMode.RandomRange:
					// Expects three dash-separated numbers, each in range, with the first equal to
					// the third; "5-3-5" passes, while "-5" splits into an empty first part that
					// fails to parse.
					var constantSplits = value.Split(new[] { '-' }, StringSplitOptions.None);
					if (constantSplits.Length == 3)
					{
						if (int.TryParse(constantSplits[0], NumberStyles.Any, CultureInfo.CurrentCulture, out var startValue))
						{
							if (int.TryParse(constantSplits[1], NumberStyles.Any, CultureInfo.CurrentCulture, out var transitionValue))
							{
								if (int.TryParse(constantSplits[2], NumberStyles.Any, CultureInfo.CurrentCulture, out var endValue))
								{
									if (IsValueValid(startValue) && IsValueValid(transitionValue) && IsValueValid(endValue) &&
										startValue == endValue)
									{
										_ignoreTextBox = true;
										_parm.Update(startValue, transitionValue, _parm.TransitionPoint, _parm.OscillationFrequency);
										_textBox.ForeColor = DefaultValueColor;
										_ignoreTextBox = false;
										return;
									}
								}
							}
						}
					}
					break;

				default:
					// Expects exactly two numbers around an arrow; "10→20" sets start 10 and end
					// 20, keeping the current transition point and frequency, while "10→20→30" is
					// rejected.
					var stringSplits = value.Split('→');
					if (stringSplits.Length == 2)
					{
						if (int.TryParse(stringSplits[0], NumberStyles.Any, CultureInfo.CurrentCulture, out var startValue))
						{
							if (int.TryParse(stringSplits[1], NumberStyles.Any, CultureInfo.CurrentCulture, out var endValue))
							{
								if (IsValueValid(startValue) && IsValueValid(endValue))
								{
									_ignoreTextBox = true;
									_parm.Update(startValue, endValue, _parm.TransitionPoint, _parm.OscillationFrequency);
									_textBox.ForeColor = DefaultValueColor;
									_ignoreTextBox = false;
									return;
								}
							}
						}
					}
					break;
			}
			// Any text that fails a check turns red and leaves the parameter unchanged.
			_textBox.ForeColor = Color.Red;
		}

		private bool IsValueValid(int value)
		{
			// Both bounds are inclusive.
			return value >= _parm.Minimum && value <= _parm.Maximum;
		}

		#endregion

		/// <summary>
		/// Update the object from the control.
		/// </summary>
		public void UpdateObjectFromControl()
		{
			// Copies every slider setting into the parameter in one Update call: mode, start, end,
			// transition point and oscillation frequency.
			_sliderControl.GetValues(out var start, out var end);
			_parm.Update(_sliderControl.Mode, start, end, _sliderControl.TransitionPoint, _sliderControl.OscillationFrequency);
		}

		private void UpdateControlFromObject()
		{
			_sliderControl.Update(_parm);
			if (_textBox != null && !_ignoreTextBox)
			{
				_ignoreSliderChanges = true;
				_textBox.Text = _sliderControl.ToString();
				_textBox.ForeColor = DefaultValueColor;
				_ignoreSliderChanges = false;
			}
		}

		/// <summary>
		/// Disconnect events
		/// </summary>
		public override void DisconnectEvents()
		{
			_sliderControl.ValueChanged -= _sliderControl_ValueChanged;
			_parm.ValueChanged -= _parm_ValueChanged;
			_parm.IsEnabledChanged -= _parm_IsEnabledChanged;
			if (_textBox != null)
			{
				_textBox.TextChanged -= _textBox_TextChanged;
				_textBox.KeyPress -= _textBox_KeyPress;
			}

			foreach (var presetButton in _presetButtons)
			{
				presetButton.Click -= PresetButton_Click;
			}
		}

		/// <summary>
		/// On Dispose
		/// </summary>
		public void Dispose()
		{
			Dispose(true);
			GC.SuppressFinalize(this);
		}

		/// <summary>
		/// Dispose
		/// </summary>
		protected virtual void Dispose(bool disposing)
		{
			if (disposing)
			{
				DisconnectEvents();
				if (_weOwnSlider)
				{
					if (!_sliderControl.IsDisposed)
					{
						_sliderControl.Dispose();
					}
					if (_textBox != null && (!_textBox.IsDisposed))
					{
						_textBox.Dispose();
					}
				}
				// Clearing the reference in either ownership case makes the null checks in the
				// handlers skip the text box from now on.
				_textBox = null;
			}
		}

		private void PresetButton_Click(object sender, EventArgs e)
		{
			if (!(sender is Button button))
			{
				return;
			}

			if(!(button.Tag is ParmPreset preset))
			{
				return;
			}

			// A preset pins start and end to the same value, then goes down the same path as a
			// slider move.
			_sliderControl.SetValues(preset.Value, preset.Value);

			UpdatePreviewFromVariable();
		}

		private void UpdatePreviewFromVariable()
		{
			UpdateObjectFromControl();
			if (_textBox != null)
			{
				_textBox.Text = _sliderControl.ToString();
			}
		}

		private void _sliderControl_ValueChanged(object sender, EventArgs e)
		{
			UpdatePreviewFromVariable();
		}

		private void _parm_IsEnabledChanged(object sender, EventArgs e)
		{
			_sliderControl.Enabled = _parm.IsEnabled;
			if (_textBox != null)
			{
				_textBox.Enabled = _parm.IsEnabled;
			}

			foreach (var presetButton in _presetButtons)
			{
				presetButton.Enabled = _parm.IsEnabled;
			}
		}


		/// <summary>
		/// Redraws the slider and text from the parameter, subject to the _ignoreTextBox guard.
		/// </summary>
		private void _parm_ValueChanged(object sender, EventArgs e)
		{
			UpdateControlFromObject();
		}
	}
}
