using System;
using System.Reflection;
using System.Windows.Forms;
using ZenriVel.Sequence.MotionEffects;

namespace ZenriVel.MotionEffectUI
{
	/// <summary>
	/// UI for selecting sides.
	/// </summary>
	[Obfuscation(Exclude = false, Feature = "preset(maximum)")]
	public class ParmSidesUI : ParmBase, IDisposable
	{

		/// <summary>
		/// Each instance binds one parameter to one side control and keeps the two in sync in both
		/// directions.
		/// </summary>
		private readonly ParmSides _parm;
		private readonly SideControl _sideControl;

		/// <summary>
		/// Constructor
		/// </summary>
		public ParmSidesUI(TableLayoutPanel tableLayoutPanel, ParmSides parm)
		{
			_parm = parm;
			AddLabel(tableLayoutPanel, _parm.Label);
			_sideControl = new SideControl { Enabled = _parm.IsEnabled };
			tableLayoutPanel.Controls.Add(_sideControl);
			// The control is filled before any handler is attached, so this initial load never
			// writes back to the parameter.
			SetValues();

			_sideControl.SideChanged += _sideControl_SideChanged;
			_parm.ValueChanged += _parm_ValueChanged;
			_parm.IsEnabledChanged += _parm_IsEnabledChanged;
		}

		private void SetValues()
		{
			_sideControl.LeftSelected = _parm.Left;
			_sideControl.RightSelected = _parm.Right;
			_sideControl.TopSelected = _parm.Top;
			_sideControl.BottomSelected = _parm.Bottom;
		}

		/// <summary>
		/// Disconnect events
		/// </summary>
		public override void DisconnectEvents()
		{
			_sideControl.SideChanged -= _sideControl_SideChanged;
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
				_sideControl.Dispose();
			}
		}

		private void _sideControl_SideChanged(object sender, EventArgs e)
		{
			// The parameter is updated in left, top, right, bottom order, unlike the order used to
			// read it in SetValues.
			_parm.Update(_sideControl.LeftSelected, _sideControl.TopSelected, _sideControl.RightSelected, _sideControl.BottomSelected);
		}

		private void _parm_IsEnabledChanged(object sender, EventArgs e)
		{
			_sideControl.Enabled = _parm.IsEnabled;
		}

		private void _parm_ValueChanged(object sender, EventArgs e)
		{
			// UpdateControl raises no SideChanged, so a box loaded first does not write the other
			// boxes' old state back to the parameter.
			_sideControl.UpdateControl(_parm);
		}
	}
}
