namespace LiLA
{
    /// <summary>
    /// Shows what LiLA is and its licence state; every locked feature opens it.
    /// </summary>
    internal partial class AboutDialog : LocalizationForm
    {
        public AboutDialog()
        {
            InitializeComponent();
            Localization.ApplyLocalization(this);
        }
    }
}
