namespace paypal
{
    // The first-run setup of the same settings as the configuration window.
    public class fSetupWizard : fConfiguration
    {
    }
}
