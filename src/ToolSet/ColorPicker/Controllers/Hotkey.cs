using System;
using System.Windows.Forms;

namespace ToolSet.ColorPicker.Controllers
{
    /// <summary>
    /// Sampling runs while Ctrl and Shift are both held. While enabled, a timer polls the modifier
    /// keys and ChangeStatus is raised each time the held state changes.
    /// </summary>
    public class Hotkey
    {
        private const Keys SampleKeys = Keys.Control | Keys.Shift;

        private readonly Timer _timer = new Timer { Interval = 50 };
        private bool _held;

        public event EventHandler<HotkeyChangeStatusEventArgs> ChangeStatus;

        public Hotkey(bool enabled)
        {
            _timer.Tick += (sender, e) => SetHeld((Control.ModifierKeys & SampleKeys) == SampleKeys);
            Enabled = enabled;
        }

        /// <summary>
        /// Disabling while held ends the sampling.
        /// </summary>
        public bool Enabled
        {
            get => _timer.Enabled;
            set
            {
                _timer.Enabled = value;
                if (!value)
                    SetHeld(false);
            }
        }

        private void SetHeld(bool held)
        {
            if (held == _held)
                return;

            _held = held;
            ChangeStatus?.Invoke(this, new HotkeyChangeStatusEventArgs(held));
        }
    }

    public class HotkeyChangeStatusEventArgs : EventArgs
    {
        public bool Sample { get; }

        public HotkeyChangeStatusEventArgs(bool sample)
        {
            Sample = sample;
        }
    }
}
