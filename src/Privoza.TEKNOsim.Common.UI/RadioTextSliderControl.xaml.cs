/*
 * Pairs a radio button with a text box and a slider that edit one bounded number, and keeps the
 * two editors in step. Typing parses the text and, if it lies within Minimum and Maximum, moves
 * the slider; moving the slider rewrites the text with Format. Both paths raise OnValueChanged,
 * and each unhooks the two change handlers around its own update so the change does not bounce
 * back through the other editor. The radio's checked state is bound two-way to IsChecked. Set
 * Minimum and Maximum before Value, because the text path rejects numbers outside the limits in
 * force at that moment.
 */
using System.Windows;
using System.Windows.Controls;

namespace Privoza.TEKNOsim.Common.UI
{
    public partial class RadioTextSliderControl : UserControl, IValidate
    {
        #region Constants

        public static readonly DependencyProperty IsCheckedProperty = DependencyProperty.Register("IsChecked", typeof(bool), typeof(RadioTextSliderControl), new PropertyMetadata(false));
        public static readonly DependencyProperty PromptProperty = DependencyProperty.Register("Prompt", typeof(string), typeof(RadioTextSliderControl), new PropertyMetadata(string.Empty));
        public static readonly DependencyProperty UnitsProperty = DependencyProperty.Register("Units", typeof(string), typeof(RadioTextSliderControl), new PropertyMetadata(string.Empty));

        #endregion

        #region Delegates

        #region RadioChangedHandler

        public event RadioChangedHandler OnCheckChanged;
        public delegate void RadioChangedHandler(object sender, bool isChecked);

        #endregion

        #region ValueChangedHandler

        public event ValueChangedHandler OnValueChanged;
        public delegate void ValueChangedHandler(object sender, double value);

        #endregion

        #endregion

        #region Variables

        /// <summary>
        /// True while TxtValue_TextChanged and SldValue_ValueChanged are subscribed; it lets
        /// ResumeEvents and SuspendEvents be called repeatedly without adding or removing a handler
        /// twice.
        /// </summary>
        private bool _HasEvents;

        #endregion

        #region RadioTextSliderControl()

        public RadioTextSliderControl()
        {
            this.InitializeComponent();
            this.SetDefaults();
        }

        private void SetDefaults()
        {
            // The handlers are attached in code rather than in XAML so that SuspendEvents can
            // detach them.
            this.ResumeEvents();
        }

        #endregion

        #region IsChecked(Get,Set)

        public bool IsChecked
        {
            get { return (bool)GetValue(IsCheckedProperty); }
            set { SetValue(IsCheckedProperty, value); }
        }

        #endregion

        #region Prompt(Get,Set)

        public string Prompt
        {
            get { return (string)GetValue(PromptProperty); }
            set { SetValue(PromptProperty, value); }
        }

        #endregion

        #region Units(Get,Set)

        public string Units
        {
            get { return (string)GetValue(UnitsProperty); }
            set { SetValue(UnitsProperty, value); }
        }

        #endregion

        #region Minimum(Get,Set)

        /// <summary>
        /// Passes through to the slider, so until these are set the limits are the WPF Slider
        /// defaults of 0 and 10.
        /// </summary>
        public double Minimum
        {
            get { return this.SldValue.Minimum; }
            set { this.SldValue.Minimum = value; }
        }

        #endregion

        #region Maximum(Get,Set)

        public double Maximum
        {
            get { return this.SldValue.Maximum; }
            set { this.SldValue.Maximum = value; }
        }

        #endregion

        #region Value(Get,Set)

        public double Value
        {
            get { return this.SldValue.Value; }
            // Writes only the text; the slider, and therefore the getter, changes only if
            // TxtValue_TextChanged accepts the number. With limits 0 to 10, setting 12 shows "12"
            // while Value still returns the old slider position.
            set { this.TxtValue.Text = value.ToString(this.Format); }
        }

        #endregion

        #region SmallChange(Get,Set)

        public double SmallChange
        {
            get { return this.SldValue.SmallChange; }
            set { this.SldValue.SmallChange = value; }
        }

        #endregion

        #region LargeChange(Get,Set)

        public double LargeChange
        {
            get { return this.SldValue.LargeChange; }
            set { this.SldValue.LargeChange = value; }
        }

        #endregion

        #region TickFrequency(Get,Set)

        public double TickFrequency
        {
            get { return this.SldValue.TickFrequency; }
            set { this.SldValue.TickFrequency = value; }
        }

        #endregion

        #region GroupName(Get,Set)

        public string GroupName
        {
            get { return this.RadPrompt.GroupName; }
            // Radio buttons that share a group name uncheck each other, even across separate
            // controls.
            set { this.RadPrompt.GroupName = value; }
        }

        #endregion

        #region Format(Get,Set)

        public string Format { get; set; }

        #endregion

        #region RadPrompt_Checked()

        private void RadPrompt_Checked(object sender, RoutedEventArgs e)
        {
            // Wired to both Checked and Unchecked, so listeners hear every change along with the
            // new state.
            if (this.OnCheckChanged != null)
                this.OnCheckChanged(this, this.RadPrompt.IsChecked.Value);
        }

        #endregion

        #region SldValue_ValueChanged()

        private void SldValue_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            // Without the suspension, rewriting the text would re-enter TxtValue_TextChanged, set
            // the slider again and raise OnValueChanged a second time.
            SuspendEvents();
            this.TxtValue.Text = this.SldValue.Value.ToString(this.Format);
            ResumeEvents();

            if (this.OnValueChanged != null)
                this.OnValueChanged(this, this.SldValue.Value);
        }

        #endregion

        #region TxtValue_TextChanged()

        private void TxtValue_TextChanged(object sender, TextChangedEventArgs e)
        {
            double value = 0;
            // Text that does not parse leaves value at 0, so an empty box or a lone minus sign
            // moves the slider to 0 whenever 0 lies within the limits.
            double.TryParse(this.TxtValue.Text, out value);

            // Out-of-range text stays in the box but is not passed on; the slider and
            // OnValueChanged keep the last accepted value.
            if (value < this.Minimum || value > this.Maximum)
                return;

            // Stops SldValue_ValueChanged from replacing the text the user is still typing with
            // its formatted form.
            SuspendEvents();
            this.SldValue.Value = value;
            ResumeEvents();

            if (this.OnValueChanged != null)
                this.OnValueChanged(this, this.SldValue.Value);
        }

        #endregion

        #region Resume/Suspend Events

        private void ResumeEvents()
        {
            if (this._HasEvents)
                return;

            this.TxtValue.TextChanged += new TextChangedEventHandler(TxtValue_TextChanged);
            this.SldValue.ValueChanged += new RoutedPropertyChangedEventHandler<double>(SldValue_ValueChanged);

            this._HasEvents = true;
        }

        private void SuspendEvents()
        {
            if (!this._HasEvents)
                return;

            // Removing a new delegate instance works because delegates compare equal by target and
            // method.
            this.TxtValue.TextChanged -= new TextChangedEventHandler(TxtValue_TextChanged);
            this.SldValue.ValueChanged -= new RoutedPropertyChangedEventHandler<double>(SldValue_ValueChanged);

            this._HasEvents = false;
        }

        #endregion

        #region IsValid

        public string IsValid
        {
            // Checks the typed text rather than the slider value, against the same limits the
            // slider holds.
            get { return TxtValue.IsValidDouble(Minimum, Maximum); }
        }

        #endregion
    }
}
