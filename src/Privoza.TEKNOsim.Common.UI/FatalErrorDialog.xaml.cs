/*
 * Shows an error message in a modal window, and its OK button closes the dialog by setting
 * DialogResult to true.
 */
namespace Privoza.TEKNOsim.Common.UI
{
    using System.Windows;

    /// <summary>
    /// Interaction logic for FatalErrorDialog.xaml
    /// </summary>
    public partial class FatalErrorDialog : Window
    {
        public FatalErrorDialog(string error)
        {
            InitializeComponent();
            this.TxtError.Text = error;
        }

        void BtnOK_Click(object sender, RoutedEventArgs e)
        {
            this.DialogResult = true;
        }
    }
}
