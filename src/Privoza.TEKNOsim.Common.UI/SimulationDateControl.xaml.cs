/*
 * A WPF user control that pairs a radio button prompt with a slider whose value is shown as a
 * formatted date in a text box. IsChecked and Prompt are bindable dependency properties, while the
 * range and step properties pass straight through to the slider. Slider changes refresh the text
 * before raising OnValueChanged, and checking the radio raises OnCheckChanged.
 */
using System.Windows;
using System.Windows.Controls;

namespace Privoza.TEKNOsim.Common.UI
{
    public partial class SimulationDateControl : UserControl
    {
        /// <summary>
        /// Properties
        /// </summary>
        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(SimulationDateControl), new PropertyMetadata(false));
        /// <summary>
        /// Registered with defaults of false and an empty string, so the casts in the getters below
        /// never meet an unset value.
        /// </summary>
        public static readonly DependencyProperty PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(SimulationDateControl), new PropertyMetadata(string.Empty));

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        public string Prompt
        {
            get { return (string)GetValue(PromptProperty); }
            set { SetValue(PromptProperty, value); }
        }

        /// <summary>
        /// These are plain CLR wrappers over the slider, not dependency properties, so XAML
        /// bindings cannot target them.
        /// </summary>
        public double Minimum
        {
            get { return SldValue.Minimum; }
            set { SldValue.Minimum = value; }
        }
        public double Maximum
        {
            get { return SldValue.Maximum; }
            set { SldValue.Maximum = value; }
        }
        public double Value
        {
            get { return SldValue.Value; }
            // Raises OnValueChanged directly with the assigned value, besides whatever the
            // slider's own change handler reports.
            set { SldValue.Value = value; if (OnValueChanged != null) OnValueChanged(this, value); }
        }
        public double SmallChange
        {
            get { return SldValue.SmallChange; }
            set { SldValue.SmallChange = value; }
        }
        public double LargeChange
        {
            get { return SldValue.LargeChange; }
            set { SldValue.LargeChange = value; }
        }
        public double TickFrequency
        {
            get { return SldValue.TickFrequency; }
            set { SldValue.TickFrequency = value; }
        }
        /// <summary>
        /// Passed to the radio button, so several of these controls given the same name act as one
        /// exclusive choice.
        /// </summary>
        public string GroupName
        {
            get { return RadPrompt.GroupName; }
            set { RadPrompt.GroupName = value; }
        }

        /// <summary>
        /// Constructor
        /// </summary>
        public SimulationDateControl()
        {
            InitializeComponent();
        }

        /// <summary>
        /// Interfaces
        /// </summary>
        public delegate void RadioChangedHandler(object sender, bool isChecked);
        public delegate void ValueChangedHandler(object sender, double value);

        public event RadioChangedHandler OnCheckChanged;
        public event ValueChangedHandler OnValueChanged;
		
        /// <summary>
        /// Events
        /// </summary>
        private void RadPrompt_Checked(object sender, RoutedEventArgs e)
        {
            // IsChecked on the radio button is a nullable bool, read here through Value.
            if (OnCheckChanged != null)
                OnCheckChanged(this, RadPrompt.IsChecked.Value);
        }
        private void SldValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // The text is refreshed before subscribers run, so any handler that reads it sees the
            // new date.
            TxtValue.Text = SimulationDate;

            if (OnValueChanged != null)
                OnValueChanged(this, SldValue.Value);
        }

        /// <summary>
        /// Property methods
        /// </summary>
        private string SimulationDate
        {
            // Formats the slider's current value through the FormatDate extension on double.
            get { return Value.FormatDate(); }
        }
    }
}
