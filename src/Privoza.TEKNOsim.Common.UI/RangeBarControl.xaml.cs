/*
 * Pairs two sliders into a time range picker. Each slider move is copied into LowerValue or
 * UpperValue, which keep a backing field, the slider position and a formatted label in step.
 * Slider values are hours, with ticks every sixth of an hour.
 */
namespace Privoza.TEKNOsim.Common.UI
{
    using System.Windows;
    using System.Windows.Controls;
    using System.Windows.Media.Imaging;

    /// <summary>
    /// Interaction logic for RangeBarControl.xaml
    /// </summary>
    public partial class RangeBarControl : UserControl
    {
        /// <summary>
        /// One tick is a sixth of an hour, or ten minutes; ToTimeStr depends on this value.
        /// </summary>
        public const double _TickFrequency = 1d / 6d;

        public static readonly DependencyProperty LowerPromptProperty = DependencyProperty.Register(
            "LowerPrompt", typeof(string), typeof(RangeBarControl), new PropertyMetadata(""));

        public static readonly DependencyProperty UpperPromptProperty = DependencyProperty.Register(
            "UpperPrompt", typeof(string), typeof(RangeBarControl), new PropertyMetadata(""));

        /// <summary>
        /// Backing values in hours; they are separate from the sliders' own Value properties.
        /// </summary>
        double _Lower;
        double _Upper;

        public RangeBarControl()
        {
            InitializeComponent();
            LowerSlider.TickFrequency = _TickFrequency;
            UpperSlider.TickFrequency = _TickFrequency;
        }

        /// <summary>
        /// Routes a slider move through LowerValue so the label text is refreshed as well.
        /// </summary>
        void LowerSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            LowerValue = LowerSlider.Value;
        }

        void UpperSlider_ValueChanged(object sender, RoutedPropertyChangedEventArgs<double> e)
        {
            UpperValue = UpperSlider.Value;
        }

        public string LowerPrompt
        {
            set
            {
                SetValue(LowerPromptProperty, value);
            }
            get
            {
                return (string)GetValue(LowerPromptProperty);
            }
        }

        public string UpperPrompt
        {
            set
            {
                SetValue(UpperPromptProperty, value);
            }
            get
            {
                return (string)GetValue(UpperPromptProperty);
            }
        }

        /// <summary>
        /// Setting the slider raises ValueChanged, which sets this property again. A slider raises
        /// that event only when its value actually changes, so the second pass ends there.
        /// </summary>
        public double LowerValue
        {
            set
            {
                _Lower = value;
                LowerSlider.Value = _Lower;
                TxtLowerValue.Content = LowerStr;
            }
            get
            {
                return _Lower;
            }
        }

        public string LowerStr
        {
            get
            {
                return ToTimeStr(_Lower);
            }
        }

        public double UpperValue
        {
            set
            {
                _Upper = value;
                UpperSlider.Value = _Upper;
                TxtUpperValue.Content = UpperStr;
            }
            get
            {
                return _Upper;
            }
        }

        public string UpperStr
        {
            get
            {
                return ToTimeStr(_Upper);
            }
        }

        /// <summary>
        /// Swaps the background image so the control looks different when disabled.
        /// </summary>
        void RangeBarControl_IsEnabledChanged(object sender, DependencyPropertyChangedEventArgs e)
        {
            if (IsEnabled)
                ImgBackground.Source = new BitmapImage(new System.Uri("/Privoza.TEKNOsim.Common.UI;component/Resources/WEIGHT.png", System.UriKind.Relative));
            else
                ImgBackground.Source = new BitmapImage(new System.Uri("/Privoza.TEKNOsim.Common.UI;component/Resources/DISTIMES.png", System.UriKind.Relative));
        }

        /// <summary>
        /// The whole part of val is the hours. The fraction, divided by the tick size, gives a tick
        /// count, and each tick is ten minutes. For example, 2.5 gives hrs 2 and mins 10 * 0.5 /
        /// (1/6) = 30, so "02:30". The cast truncates toward zero, and the minute format rounds the
        /// double.
        /// </summary>
        public static string ToTimeStr(double val)
        {
            int hrs = (int)val;
            double mins = 10 * (val - hrs) / _TickFrequency;
            return string.Format("{0:00}:{1:00}", hrs, mins);
        }
    }
}
