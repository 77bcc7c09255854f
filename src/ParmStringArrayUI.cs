/*
 * Shows a string-list parameter as a fixed drop-down, whose selected index is the parameter's
 * Value. Items are added in the order of the parameter's Strings, so index i shows Strings[i].
 * Picking an item writes its index into the parameter, and parameter changes move the selection
 * back.
 */
using System;
using System.Linq;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI
{
	/// <summary>
	/// UI control for a list of strings
	/// </summary>
	public class ParmStringArrayUI : ParmBase, IDisposable
	{
		private readonly ParmStringArray _parm;
		private readonly ComboBox _comboBox;

		/// <summary>
		/// Constructor
		/// </summary>
		public ParmStringArrayUI(TableLayoutPanel tableLayoutPanel, ParmStringArray parm)
		{
			_parm = parm;
			AddLabel(tableLayoutPanel, _parm.Label);
			// DropDownList stops free text, so only indexes of listed strings reach the parameter.
			_comboBox = new ComboBox { DropDownStyle = ComboBoxStyle.DropDownList, Enabled = _parm.IsEnabled};
			_comboBox.Items.AddRange(_parm.Strings.OfType<object>().ToArray());
			SetDropDownWidth(_comboBox);
			tableLayoutPanel.Controls.Add(_comboBox);

			// Selects the stored index before the handler is attached, so this initial selection
			// is not written back to the parameter.
			UpdateControlFromObject();

			_comboBox.SelectedValueChanged += _comboBox_SelectedValueChanged;
			_parm.ValueChanged += _parm_ValueChanged;
			_parm.IsEnabledChanged += _parm_IsEnabledChanged;
		}

		private void UpdateControlFromObject()
		{
			// WinForms rejects an index outside -1..Items.Count-1 with
			// ArgumentOutOfRangeException, and -1 clears the selection.
			_comboBox.SelectedIndex = _parm.Value;
		}

		/// <summary>
		/// Disconnect events
		/// </summary>
		public override void DisconnectEvents()
		{
			_comboBox.SelectedValueChanged -= _comboBox_SelectedValueChanged;
			_parm.ValueChanged -= _parm_ValueChanged;
			_parm.IsEnabledChanged -= _parm_IsEnabledChanged;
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
				_comboBox.Dispose();
			}
		}

		private void _comboBox_SelectedValueChanged(object sender, EventArgs e)
		{
			// With no item selected this writes -1.
			_parm.Value = _comboBox.SelectedIndex;
		}

		private void _parm_IsEnabledChanged(object sender, EventArgs e)
		{
			_comboBox.Enabled = _parm.IsEnabled;
		}


		/// <summary>
		/// Setting SelectedIndex here raises SelectedValueChanged, which writes the same index back
		/// to the parameter.
		/// </summary>
		private void _parm_ValueChanged(object sender, EventArgs e)
		{
			UpdateControlFromObject();
		}
	}
}
