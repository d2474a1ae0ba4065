/*
 * Lets the user pick a time of day on a 0-to-24-hour slider that snaps to five-minute ticks, while
 * the XAML converter shows the chosen time as clock text. OnValueChanged is raised both by the
 * slider's change event and by the Value setter. Assigning a new Value in code therefore notifies
 * listeners twice: first with the snapped slider value, then with the value as passed in.
 */
using System.Windows;
using System.Windows.Controls;

namespace Privoza.TEKNOsim.Common.UI
{
    public partial class TimeSliderControl : UserControl
    {
        #region Constants

        private const double _TickFrequency = 1.0 / 12.0;

        #endregion

        #region Delegates

        #region ValueChangedHandler

        public event ValueChangedHandler OnValueChanged;
        public delegate void ValueChangedHandler(object sender, double value);

        #endregion

        #endregion

        #region TimeSliderControl()

        public TimeSliderControl()
        {
            this.InitializeComponent();

            // Set after InitializeComponent, which creates SldValue. It must equal
            // TimeSliderConverter's tick constant, or the displayed times will not match the
            // slider positions.
            this.SldValue.TickFrequency = _TickFrequency;
        }

        #endregion

        #region Prompt(Get,Set)

        public string Prompt
        {
            get { return System.Convert.ToString(this.LblPrompt.Content); }
            set { this.LblPrompt.Content = value; }
        }

        #endregion

        #region Value(Get,Set)

        public double Value
        {
            get { return this.SldValue.Value; }
            set
            {
                this.SldValue.Value = value.ToString().ToDouble();

                if (this.OnValueChanged != null)
                    this.OnValueChanged(this, value);
            }
        }

        #endregion

        #region SldValue_ValueChanged()

        private void SldValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            if (this.OnValueChanged != null)
                this.OnValueChanged(this, this.SldValue.Value);
        }

        #endregion
    }
}
